using System.ComponentModel;
using System.Windows.Forms;
using TGMTcontrols;
namespace TrackingANPR
{
    partial class FormHistorySingle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHistorySingle));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.menu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_copyImage = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_copyImgPath = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_openImage = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_openInFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.timerClear = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.workerExport = new System.ComponentModel.BackgroundWorker();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.cb_group = new TGMTcontrols.Controls.SelectBox();
            this.btn_delete = new TGMTcontrols.DangerButton();
            this.rd_desc = new TGMTcontrols.Radio();
            this.rd_asc = new TGMTcontrols.Radio();
            this.colorGroupBox1 = new TGMTcontrols.ColorGroupBox();
            this.circle1 = new TGMTcontrols.ProcessingControl();
            this.rd_exportFileName = new System.Windows.Forms.RadioButton();
            this.rd_exportFullPath = new System.Windows.Forms.RadioButton();
            this.btn_export = new TGMTcontrols.DefaultButton();
            this.txt_search = new TGMTcontrols.RoundedTextBox();
            this.txt_fromDate = new System.Windows.Forms.DateTimePicker();
            this.txt_toDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_count = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_camera = new TGMTcontrols.Controls.SelectBox();
            this.Column10 = new DataGridViewCheckBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewImageColumn();
            this.Column8 = new DataGridViewImageColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.menu1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelLogo.SuspendLayout();
            this.colorGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column1,
            this.Column9,
            this.Column8,
            this.Column2,
            this.Column3,
            this.Column11,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dataGridView1.ContextMenuStrip = this.menu1;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 95);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.dataGridView1.RowTemplate.Height = 100;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1107, 428);
            this.dataGridView1.TabIndex = 13;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dataGridView1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValuePushed);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            // 
            // menu1
            // 
            this.menu1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menu1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_copyImage,
            this.btn_copyImgPath,
            this.btn_openImage,
            this.btn_openInFolder});
            this.menu1.Name = "_ctxtMnu";
            this.menu1.Size = new System.Drawing.Size(182, 100);
            this.menu1.Opening += new System.ComponentModel.CancelEventHandler(this.menu1_Opening);
            // 
            // btn_copyImage
            // 
            this.btn_copyImage.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btn_copyImage.Name = "btn_copyImage";
            this.btn_copyImage.Size = new System.Drawing.Size(181, 24);
            this.btn_copyImage.Text = "Copy image";
            this.btn_copyImage.Click += new System.EventHandler(this.btn_copyImage_Click);
            // 
            // btn_copyImgPath
            // 
            this.btn_copyImgPath.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btn_copyImgPath.Name = "btn_copyImgPath";
            this.btn_copyImgPath.Size = new System.Drawing.Size(181, 24);
            this.btn_copyImgPath.Text = "Copy image path";
            this.btn_copyImgPath.Click += new System.EventHandler(this.btn_copyImgPath_Click);
            // 
            // btn_openImage
            // 
            this.btn_openImage.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btn_openImage.Name = "btn_openImage";
            this.btn_openImage.Size = new System.Drawing.Size(181, 24);
            this.btn_openImage.Text = "Open image";
            this.btn_openImage.Click += new System.EventHandler(this.btn_openImage_Click);
            // 
            // btn_openInFolder
            // 
            this.btn_openInFolder.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btn_openInFolder.Name = "btn_openInFolder";
            this.btn_openInFolder.Size = new System.Drawing.Size(181, 24);
            this.btn_openInFolder.Text = "Open in folder";
            this.btn_openInFolder.Click += new System.EventHandler(this.btn_openInFolder_Click);
            // 
            // timerClear
            // 
            this.timerClear.Interval = 2000;
            this.timerClear.Tick += new System.EventHandler(this.timerClear_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 523);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1107, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // workerExport
            // 
            this.workerExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerExport_DoWork);
            this.workerExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerExport_RunWorkerCompleted);
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = System.Drawing.Color.FromArgb(232, 240, 250);
            this.panelLogo.Controls.Add(this.cb_camera);
            this.panelLogo.Controls.Add(this.cb_group);
            this.panelLogo.Controls.Add(this.btn_delete);
            this.panelLogo.Controls.Add(this.rd_desc);
            this.panelLogo.Controls.Add(this.rd_asc);
            this.panelLogo.Controls.Add(this.colorGroupBox1);
            this.panelLogo.Controls.Add(this.txt_search);
            this.panelLogo.Controls.Add(this.txt_fromDate);
            this.panelLogo.Controls.Add(this.txt_toDate);
            this.panelLogo.Controls.Add(this.lbl_count);
            this.panelLogo.Controls.Add(this.label1);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLogo.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.panelLogo.Location = new System.Drawing.Point(0, 0);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(1107, 95);
            this.panelLogo.TabIndex = 20;
            // 
            // cb_group
            // 
            this.cb_group.BackColor = System.Drawing.Color.Transparent;
            this.cb_group.BackgroundColor = System.Drawing.Color.Transparent;
            this.cb_group.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.cb_group.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_group.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_group.Location = new System.Drawing.Point(12, 16);
            this.cb_group.MultiSelect = true;
            this.cb_group.Name = "cb_group";
            this.cb_group.Padding = new System.Windows.Forms.Padding(5);
            this.cb_group.SelectedIndices = ((System.Collections.Generic.List<int>)(resources.GetObject("cb_group.SelectedIndices")));
            this.cb_group.Size = new System.Drawing.Size(193, 30);
            this.cb_group.TabIndex = 100;
            this.cb_group.Text = "Chọn phân nhóm";
            this.cb_group.SelectedIndexChanged += new System.EventHandler(this.cb_group_SelectedIndexChanged);
            // 
            // btn_delete
            // 
            this.btn_delete.Active1 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btn_delete.Active2 = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btn_delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_delete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_delete.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_delete.ForeColor = System.Drawing.Color.White;
            this.btn_delete.Icon = null;
            this.btn_delete.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_delete.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_delete.Inactive1 = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btn_delete.Inactive2 = System.Drawing.Color.Red;
            this.btn_delete.Location = new System.Drawing.Point(127, 55);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Radius = 6;
            this.btn_delete.Size = new System.Drawing.Size(90, 32);
            this.btn_delete.Stroke = 0;
            this.btn_delete.StrokeColor = System.Drawing.Color.Gray;
            this.btn_delete.TabIndex = 99;
            this.btn_delete.Text = "Delete";
            this.btn_delete.Transparency = false;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // rd_desc
            // 
            this.rd_desc.Active1 = System.Drawing.Color.Empty;
            this.rd_desc.Active2 = System.Drawing.Color.Empty;
            this.rd_desc.BackColor = System.Drawing.Color.Transparent;
            this.rd_desc.Checked = true;
            this.rd_desc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.rd_desc.ForeColor = System.Drawing.Color.White;
            this.rd_desc.Icon = global::TrackingANPR.Properties.Resources.sorting_desc_32;
            this.rd_desc.ImageLocation = new System.Drawing.Point(0, 0);
            this.rd_desc.ImageSize = new System.Drawing.Size(24, 24);
            this.rd_desc.Inactive1 = System.Drawing.Color.Empty;
            this.rd_desc.Inactive2 = System.Drawing.Color.Empty;
            this.rd_desc.Location = new System.Drawing.Point(50, 55);
            this.rd_desc.Name = "rd_desc";
            this.rd_desc.Radius = 6;
            this.rd_desc.Size = new System.Drawing.Size(32, 32);
            this.rd_desc.Stroke = 2;
            this.rd_desc.StrokeColor = System.Drawing.Color.DodgerBlue;
            this.rd_desc.TabIndex = 97;
            this.rd_desc.Transparency = false;
            this.rd_desc.CheckedChanged += new System.EventHandler(this.rd_desc_CheckedChanged);
            // 
            // rd_asc
            // 
            this.rd_asc.Active1 = System.Drawing.Color.Empty;
            this.rd_asc.Active2 = System.Drawing.Color.Empty;
            this.rd_asc.BackColor = System.Drawing.Color.Transparent;
            this.rd_asc.Checked = false;
            this.rd_asc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.rd_asc.ForeColor = System.Drawing.Color.White;
            this.rd_asc.Icon = global::TrackingANPR.Properties.Resources.sorting_asc_32;
            this.rd_asc.ImageLocation = new System.Drawing.Point(0, 0);
            this.rd_asc.ImageSize = new System.Drawing.Size(24, 24);
            this.rd_asc.Inactive1 = System.Drawing.Color.Empty;
            this.rd_asc.Inactive2 = System.Drawing.Color.Empty;
            this.rd_asc.Location = new System.Drawing.Point(12, 55);
            this.rd_asc.Name = "rd_asc";
            this.rd_asc.Radius = 6;
            this.rd_asc.Size = new System.Drawing.Size(32, 32);
            this.rd_asc.Stroke = 2;
            this.rd_asc.StrokeColor = System.Drawing.Color.DodgerBlue;
            this.rd_asc.TabIndex = 96;
            this.rd_asc.Transparency = false;
            // 
            // colorGroupBox1
            // 
            this.colorGroupBox1.BackColor = System.Drawing.Color.FromArgb(232, 240, 250);
            this.colorGroupBox1.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.colorGroupBox1.BorderThickness = 1;
            this.colorGroupBox1.Checked = false;
            this.colorGroupBox1.Controls.Add(this.circle1);
            this.colorGroupBox1.Controls.Add(this.rd_exportFileName);
            this.colorGroupBox1.Controls.Add(this.rd_exportFullPath);
            this.colorGroupBox1.Controls.Add(this.btn_export);
            this.colorGroupBox1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.colorGroupBox1.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.colorGroupBox1.InsideColor = System.Drawing.Color.FromArgb(232, 240, 250);
            this.colorGroupBox1.Location = new System.Drawing.Point(823, 7);
            this.colorGroupBox1.Margin = new System.Windows.Forms.Padding(8, 2, 8, 8);
            this.colorGroupBox1.Name = "colorGroupBox1";
            this.colorGroupBox1.Radius = 8;
            this.colorGroupBox1.ShowCheckbox = false;
            this.colorGroupBox1.Size = new System.Drawing.Size(220, 84);
            this.colorGroupBox1.TabIndex = 62;
            this.colorGroupBox1.TabStop = false;
            // 
            // circle1
            // 
            this.circle1.BackColor = System.Drawing.Color.Transparent;
            this.circle1.IndexColor = System.Drawing.Color.DeepSkyBlue;
            this.circle1.Interval = 50;
            this.circle1.Location = new System.Drawing.Point(162, 6);
            this.circle1.Name = "circle1";
            this.circle1.NCircle = 8;
            this.circle1.Others = System.Drawing.Color.LightGray;
            this.circle1.Radius = 4;
            this.circle1.Size = new System.Drawing.Size(40, 40);
            this.circle1.TabIndex = 64;
            this.circle1.Text = "processingControl1";
            this.circle1.Visible = false;
            // 
            // rd_exportFileName
            // 
            this.rd_exportFileName.AutoSize = true;
            this.rd_exportFileName.Checked = true;
            this.rd_exportFileName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.rd_exportFileName.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.rd_exportFileName.Location = new System.Drawing.Point(96, 47);
            this.rd_exportFileName.Name = "rd_exportFileName";
            this.rd_exportFileName.Size = new System.Drawing.Size(115, 23);
            this.rd_exportFileName.TabIndex = 63;
            this.rd_exportFileName.TabStop = true;
            this.rd_exportFileName.Text = "Only file name";
            this.rd_exportFileName.UseVisualStyleBackColor = true;
            // 
            // rd_exportFullPath
            // 
            this.rd_exportFullPath.AutoSize = true;
            this.rd_exportFullPath.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.rd_exportFullPath.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.rd_exportFullPath.Location = new System.Drawing.Point(17, 47);
            this.rd_exportFullPath.Name = "rd_exportFullPath";
            this.rd_exportFullPath.Size = new System.Drawing.Size(80, 23);
            this.rd_exportFullPath.TabIndex = 62;
            this.rd_exportFullPath.Text = "Full path";
            this.rd_exportFullPath.UseVisualStyleBackColor = true;
            this.rd_exportFullPath.CheckedChanged += new System.EventHandler(this.rd_exportFullPath_CheckedChanged);
            // 
            // btn_export
            // 
            this.btn_export.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_export.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_export.BackColor = System.Drawing.Color.Transparent;
            this.btn_export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_export.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_export.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_export.ForeColor = System.Drawing.Color.White;
            this.btn_export.Icon = global::TrackingANPR.Properties.Resources.excel_32;
            this.btn_export.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_export.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_export.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_export.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_export.Location = new System.Drawing.Point(17, 9);
            this.btn_export.Name = "btn_export";
            this.btn_export.Radius = 6;
            this.btn_export.Size = new System.Drawing.Size(139, 33);
            this.btn_export.Stroke = 0;
            this.btn_export.StrokeColor = System.Drawing.Color.Gray;
            this.btn_export.TabIndex = 60;
            this.btn_export.Text = "Xuất excel";
            this.btn_export.Transparency = false;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // txt_search
            // 
            this.txt_search.BackColor = System.Drawing.Color.Transparent;
            this.txt_search.BackgroundColor = System.Drawing.Color.White;
            this.txt_search.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.txt_search.Button.Active1 = System.Drawing.Color.DodgerBlue;
            this.txt_search.Button.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.txt_search.Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.txt_search.Button.Icon = global::TrackingANPR.Properties.Resources.search32;
            this.txt_search.Button.ImageLocation = new System.Drawing.Point(0, 0);
            this.txt_search.Button.ImageSize = new System.Drawing.Size(22, 22);
            this.txt_search.Button.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.txt_search.Button.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.txt_search.Button.Location = new System.Drawing.Point(199, 0);
            this.txt_search.Button.Name = "";
            this.txt_search.Button.Radius = 0;
            this.txt_search.Button.Size = new System.Drawing.Size(34, 30);
            this.txt_search.Button.Stroke = 0;
            this.txt_search.Button.StrokeColor = System.Drawing.Color.Gray;
            this.txt_search.Button.TabIndex = 1;
            this.txt_search.Button.Transparency = false;
            this.txt_search.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txt_search.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_search.Location = new System.Drawing.Point(590, 16);
            this.txt_search.Multiline = false;
            this.txt_search.Name = "txt_search";
            this.txt_search.NumberOnly = false;
            this.txt_search.Padding = new System.Windows.Forms.Padding(5);
            this.txt_search.Radius = 4;
            this.txt_search.ShowButton = true;
            this.txt_search.Size = new System.Drawing.Size(234, 30);
            this.txt_search.TabIndex = 55;
            this.txt_search.TabStop = false;
            this.txt_search.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_search.OnButtonClick += new System.EventHandler(this.txt_search_OnButtonClick);
            this.txt_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_search_KeyDown);
            // 
            // txt_fromDate
            // 
            this.txt_fromDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txt_fromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txt_fromDate.Location = new System.Drawing.Point(347, 18);
            this.txt_fromDate.Name = "txt_fromDate";
            this.txt_fromDate.Size = new System.Drawing.Size(114, 27);
            this.txt_fromDate.TabIndex = 36;
            // 
            // txt_toDate
            // 
            this.txt_toDate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txt_toDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txt_toDate.Location = new System.Drawing.Point(470, 18);
            this.txt_toDate.Name = "txt_toDate";
            this.txt_toDate.Size = new System.Drawing.Size(114, 27);
            this.txt_toDate.TabIndex = 37;
            // 
            // lbl_count
            // 
            this.lbl_count.AutoSize = true;
            this.lbl_count.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lbl_count.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.lbl_count.Location = new System.Drawing.Point(778, 61);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_count.Size = new System.Drawing.Size(18, 20);
            this.lbl_count.TabIndex = 1;
            this.lbl_count.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label1.Location = new System.Drawing.Point(708, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kết quả:";
            // 
            // cb_camera
            // 
            this.cb_camera.BackColor = System.Drawing.Color.Transparent;
            this.cb_camera.BackgroundColor = System.Drawing.Color.Transparent;
            this.cb_camera.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.cb_camera.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_camera.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_camera.Location = new System.Drawing.Point(211, 16);
            this.cb_camera.MultiSelect = true;
            this.cb_camera.Name = "cb_camera";
            this.cb_camera.Padding = new System.Windows.Forms.Padding(5);
            this.cb_camera.SelectedIndices = ((System.Collections.Generic.List<int>)(resources.GetObject("cb_camera.SelectedIndices")));
            this.cb_camera.Size = new System.Drawing.Size(130, 30);
            this.cb_camera.TabIndex = 104;
            this.cb_camera.Text = "Camera";

            // 
            // Column10
            // 
            this.Column10.HeaderText = "#";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 40;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 49;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Hình toàn cảnh vào";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 200;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Hình biển số vào";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column8.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Biển số";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 110;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Alphanumeric";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 126;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Phân nhóm";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 120;
            // 
            // Column4
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column4.HeaderText = "Giờ vào";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 85;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Score";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 71;
            // 
            // Column6
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.HeaderText = "Camera";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 70;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Uploaded";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // FormHistorySingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1107, 545);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormHistorySingle";
            this.Text = "Tìm kiếm lượt xe";
            this.Load += new System.EventHandler(this.FormSession_Load);
            this.Shown += new System.EventHandler(this.FormSession_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.menu1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelLogo.ResumeLayout(false);
            this.panelLogo.PerformLayout();
            this.colorGroupBox1.ResumeLayout(false);
            this.colorGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private Timer timerClear;
        private ToolStripStatusLabel lblMessage;
        private BackgroundWorker workerExport;
        private StatusStrip statusStrip1;
        private ContextMenuStrip menu1;
        private ToolStripMenuItem btn_copyImage;
        private ToolStripMenuItem btn_copyImgPath;
        private ToolStripMenuItem btn_openImage;
        private ToolStripMenuItem btn_openInFolder;
        private Panel panelLogo;
    
        private RoundedTextBox txt_search;
        private DateTimePicker txt_fromDate;
        private DateTimePicker txt_toDate;
        private Label lbl_count;
        private Label label1;
        private ColorGroupBox colorGroupBox1;
        private RadioButton rd_exportFileName;
        private RadioButton rd_exportFullPath;
        private DefaultButton btn_export;
        private Radio rd_desc;
        private Radio rd_asc;
        private ProcessingControl circle1;
        private DangerButton btn_delete;

        private TGMTcontrols.Controls.SelectBox cb_group;
        private TGMTcontrols.Controls.SelectBox cb_camera;
        private DataGridViewCheckBoxColumn Column10;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewImageColumn Column9;
        private DataGridViewImageColumn Column8;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
    }
}
