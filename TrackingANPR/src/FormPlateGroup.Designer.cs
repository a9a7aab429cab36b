using System.Drawing;
using System.Windows.Forms;
using TGMTcontrols;

namespace TrackingANPR
{
    partial class FormPlateGroup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listView1 = new ColorListview();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.panelEdit = new Panel();
            this.label1 = new Label();
            this.txt_name = new RoundedTextBox();
            this.chk_warning = new CheckBox();
            this.txt_soundPath = new BrowseFile();
            this.chk_notify = new CheckBox();
            this.chk_showColor = new CheckBox();
            this.pn_color = new Panel();
            this.btn_color = new DefaultButton();
            this.btn_new = new DefaultButton();
            this.btn_save = new DefaultButton();
            this.btn_delete = new DangerButton();
            this.colorDialog1 = new ColorDialog();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.Font = new Font("Segoe UI", 11.25F);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new Size(500, 400);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên nhóm";
            this.columnHeader2.Width = 180;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Cảnh báo";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Thông báo";
            this.columnHeader4.Width = 85;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Màu";
            this.columnHeader5.Width = 80;
            // 
            // panelEdit
            // 
            this.panelEdit.BackColor = Color.FromArgb(232, 240, 250);
            this.panelEdit.Controls.Add(this.label1);
            this.panelEdit.Controls.Add(this.txt_name);
            this.panelEdit.Controls.Add(this.chk_warning);
            this.panelEdit.Controls.Add(this.txt_soundPath);
            this.panelEdit.Controls.Add(this.chk_notify);
            this.panelEdit.Controls.Add(this.chk_showColor);
            this.panelEdit.Controls.Add(this.pn_color);
            this.panelEdit.Controls.Add(this.btn_color);
            this.panelEdit.Controls.Add(this.btn_new);
            this.panelEdit.Controls.Add(this.btn_save);
            this.panelEdit.Controls.Add(this.btn_delete);
            this.panelEdit.Dock = DockStyle.Right;
            this.panelEdit.ForeColor = Color.FromArgb(21, 66, 139);
            this.panelEdit.Location = new Point(500, 0);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new Size(330, 400);
            this.panelEdit.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 11F);
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Tên nhóm";
            // 
            // txt_name
            // 
            this.txt_name.BackColor = Color.Transparent;
            this.txt_name.BackgroundColor = Color.White;
            this.txt_name.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_name.Font = new Font("Segoe UI", 11F);
            this.txt_name.ForeColor = SystemColors.WindowText;
            this.txt_name.Location = new Point(15, 40);
            this.txt_name.Multiline = false;
            this.txt_name.Name = "txt_name";
            this.txt_name.NumberOnly = false;
            this.txt_name.Padding = new Padding(5);
            this.txt_name.Radius = 4;
            this.txt_name.ShowButton = false;
            this.txt_name.Size = new Size(300, 30);
            this.txt_name.TabIndex = 0;
            this.txt_name.TextAlign = HorizontalAlignment.Left;
            // 
            // chk_warning
            // 
            this.chk_warning.AutoSize = true;
            this.chk_warning.Font = new Font("Segoe UI", 11F);
            this.chk_warning.Location = new Point(15, 85);
            this.chk_warning.Name = "chk_warning";
            this.chk_warning.TabIndex = 1;
            this.chk_warning.Text = "Cảnh báo âm thanh";
            this.chk_warning.UseVisualStyleBackColor = true;
            // 
            // txt_soundPath
            // 
            this.txt_soundPath.BackColor = Color.Transparent;
            this.txt_soundPath.BackgroundColor = Color.White;
            this.txt_soundPath.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_soundPath.Font = new Font("Segoe UI", 11F);
            this.txt_soundPath.ForeColor = SystemColors.WindowText;
            this.txt_soundPath.Location = new Point(15, 115);
            this.txt_soundPath.Name = "txt_soundPath";
            this.txt_soundPath.Padding = new Padding(4);
            this.txt_soundPath.Pattern = "Sound Files|*.mp3;*.wav";
            this.txt_soundPath.Size = new Size(300, 30);
            this.txt_soundPath.TabIndex = 2;
            // 
            // chk_notify
            // 
            this.chk_notify.AutoSize = true;
            this.chk_notify.Font = new Font("Segoe UI", 11F);
            this.chk_notify.Location = new Point(15, 160);
            this.chk_notify.Name = "chk_notify";
            this.chk_notify.TabIndex = 3;
            this.chk_notify.Text = "Thông báo";
            this.chk_notify.UseVisualStyleBackColor = true;
            // 
            // chk_showColor
            // 
            this.chk_showColor.AutoSize = true;
            this.chk_showColor.Font = new Font("Segoe UI", 11F);
            this.chk_showColor.Location = new Point(15, 200);
            this.chk_showColor.Name = "chk_showColor";
            this.chk_showColor.TabIndex = 4;
            this.chk_showColor.Text = "Hiển thị màu";
            this.chk_showColor.UseVisualStyleBackColor = true;
            // 
            // pn_color
            // 
            this.pn_color.BackColor = Color.White;
            this.pn_color.BorderStyle = BorderStyle.FixedSingle;
            this.pn_color.Location = new Point(150, 199);
            this.pn_color.Name = "pn_color";
            this.pn_color.Size = new Size(40, 28);
            // 
            // btn_color
            // 
            this.btn_color.Active1 = Color.DodgerBlue;
            this.btn_color.Active2 = Color.DeepSkyBlue;
            this.btn_color.BackColor = Color.Transparent;
            this.btn_color.DialogResult = DialogResult.None;
            this.btn_color.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_color.ForeColor = Color.White;
            this.btn_color.Icon = null;
            this.btn_color.ImageLocation = new Point(0, 0);
            this.btn_color.ImageSize = new Size(0, 0);
            this.btn_color.Inactive1 = Color.DeepSkyBlue;
            this.btn_color.Inactive2 = Color.DodgerBlue;
            this.btn_color.Location = new Point(205, 195);
            this.btn_color.Name = "btn_color";
            this.btn_color.Radius = 6;
            this.btn_color.Size = new Size(110, 36);
            this.btn_color.Stroke = 0;
            this.btn_color.StrokeColor = Color.Gray;
            this.btn_color.TabIndex = 5;
            this.btn_color.Text = "Chọn màu";
            this.btn_color.Transparency = false;
            this.btn_color.Click += new System.EventHandler(this.btn_color_Click);
            // 
            // btn_new
            // 
            this.btn_new.Active1 = Color.DodgerBlue;
            this.btn_new.Active2 = Color.DeepSkyBlue;
            this.btn_new.BackColor = Color.Transparent;
            this.btn_new.DialogResult = DialogResult.None;
            this.btn_new.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_new.ForeColor = Color.White;
            this.btn_new.Icon = null;
            this.btn_new.ImageLocation = new Point(0, 0);
            this.btn_new.ImageSize = new Size(0, 0);
            this.btn_new.Inactive1 = Color.DeepSkyBlue;
            this.btn_new.Inactive2 = Color.DodgerBlue;
            this.btn_new.Location = new Point(15, 345);
            this.btn_new.Name = "btn_new";
            this.btn_new.Radius = 6;
            this.btn_new.Size = new Size(95, 36);
            this.btn_new.Stroke = 0;
            this.btn_new.StrokeColor = Color.Gray;
            this.btn_new.TabIndex = 6;
            this.btn_new.Text = "Thêm mới";
            this.btn_new.Transparency = false;
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // btn_save
            // 
            this.btn_save.Active1 = Color.DodgerBlue;
            this.btn_save.Active2 = Color.DeepSkyBlue;
            this.btn_save.BackColor = Color.Transparent;
            this.btn_save.DialogResult = DialogResult.None;
            this.btn_save.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_save.ForeColor = Color.White;
            this.btn_save.Icon = null;
            this.btn_save.ImageLocation = new Point(0, 0);
            this.btn_save.ImageSize = new Size(0, 0);
            this.btn_save.Inactive1 = Color.DeepSkyBlue;
            this.btn_save.Inactive2 = Color.DodgerBlue;
            this.btn_save.Location = new Point(118, 345);
            this.btn_save.Name = "btn_save";
            this.btn_save.Radius = 6;
            this.btn_save.Size = new Size(95, 36);
            this.btn_save.Stroke = 0;
            this.btn_save.StrokeColor = Color.Gray;
            this.btn_save.TabIndex = 7;
            this.btn_save.Text = "Lưu";
            this.btn_save.Transparency = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Active1 = Color.FromArgb(255, 128, 128);
            this.btn_delete.Active2 = Color.FromArgb(192, 0, 0);
            this.btn_delete.BackColor = Color.Transparent;
            this.btn_delete.DialogResult = DialogResult.None;
            this.btn_delete.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_delete.ForeColor = Color.White;
            this.btn_delete.Icon = null;
            this.btn_delete.ImageLocation = new Point(0, 0);
            this.btn_delete.ImageSize = new Size(0, 0);
            this.btn_delete.Inactive1 = Color.FromArgb(255, 192, 192);
            this.btn_delete.Inactive2 = Color.Red;
            this.btn_delete.Location = new Point(221, 345);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Radius = 6;
            this.btn_delete.Size = new Size(95, 36);
            this.btn_delete.Stroke = 0;
            this.btn_delete.StrokeColor = Color.Gray;
            this.btn_delete.TabIndex = 8;
            this.btn_delete.Text = "Xóa";
            this.btn_delete.Transparency = false;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // FormPlateGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(830, 400);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panelEdit);
            this.MinimizeBox = false;
            this.Name = "FormPlateGroup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Phân nhóm";
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ColorListview listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private Panel panelEdit;
        private Label label1;
        private RoundedTextBox txt_name;
        private CheckBox chk_warning;
        private BrowseFile txt_soundPath;
        private CheckBox chk_notify;
        private CheckBox chk_showColor;
        private Panel pn_color;
        private DefaultButton btn_color;
        private DefaultButton btn_new;
        private DefaultButton btn_save;
        private DangerButton btn_delete;
        private ColorDialog colorDialog1;
    }
}
