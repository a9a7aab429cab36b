using System.Drawing;
using System.Windows.Forms;
using TGMTcontrols;

namespace TrackingANPR
{
    partial class FormDiag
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
            this.panelTop = new Panel();
            this.label1 = new Label();
            this.txt_filePath = new BrowseFile();
            this.btn_run = new DefaultButton();
            this.pictureBox1 = new PictureBox();
            this.listView1 = new ColorListview();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.statusStrip1 = new StatusStrip();
            this.lbl_message = new ToolStripStatusLabel();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = Color.FromArgb(232, 240, 250);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.txt_filePath);
            this.panelTop.Controls.Add(this.btn_run);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.ForeColor = Color.FromArgb(21, 66, 139);
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(800, 54);
            this.panelTop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 11F);
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Ảnh";
            // 
            // txt_filePath
            // 
            this.txt_filePath.BackColor = Color.Transparent;
            this.txt_filePath.BackgroundColor = Color.White;
            this.txt_filePath.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_filePath.Font = new Font("Segoe UI", 11F);
            this.txt_filePath.ForeColor = SystemColors.WindowText;
            this.txt_filePath.Location = new Point(60, 12);
            this.txt_filePath.Name = "txt_filePath";
            this.txt_filePath.Padding = new Padding(4);
            this.txt_filePath.Pattern = "Image Files|*.jpg;*.jpeg;*.png;*.bmp";
            this.txt_filePath.Size = new Size(560, 30);
            this.txt_filePath.TabIndex = 0;
            this.txt_filePath.TextChanged += new System.EventHandler(this.txt_filePath_TextChanged);
            // 
            // btn_run
            // 
            this.btn_run.Active1 = Color.DodgerBlue;
            this.btn_run.Active2 = Color.DeepSkyBlue;
            this.btn_run.BackColor = Color.Transparent;
            this.btn_run.DialogResult = DialogResult.None;
            this.btn_run.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_run.ForeColor = Color.White;
            this.btn_run.Icon = null;
            this.btn_run.ImageLocation = new Point(0, 0);
            this.btn_run.ImageSize = new Size(0, 0);
            this.btn_run.Inactive1 = Color.DeepSkyBlue;
            this.btn_run.Inactive2 = Color.DodgerBlue;
            this.btn_run.Location = new Point(635, 9);
            this.btn_run.Name = "btn_run";
            this.btn_run.Radius = 6;
            this.btn_run.Size = new Size(140, 36);
            this.btn_run.Stroke = 0;
            this.btn_run.StrokeColor = Color.Gray;
            this.btn_run.TabIndex = 1;
            this.btn_run.Text = "Nhận diện";
            this.btn_run.Transparency = false;
            this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Black;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 54);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(800, 354);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6});
            this.listView1.Dock = DockStyle.Bottom;
            this.listView1.Font = new Font("Segoe UI", 11.25F);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(0, 408);
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new Size(800, 150);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "STT";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Biển số";
            this.columnHeader2.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Alphanumeric";
            this.columnHeader3.Width = 160;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Điểm chữ";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Điểm khung";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Diện tích";
            this.columnHeader6.Width = 100;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.lbl_message});
            this.statusStrip1.Location = new Point(0, 558);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(800, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // lbl_message
            // 
            this.lbl_message.Font = new Font("Segoe UI", 10F);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new Size(0, 17);
            // 
            // FormDiag
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 580);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FormDiag";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Test ANPR";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Panel panelTop;
        private Label label1;
        private BrowseFile txt_filePath;
        private DefaultButton btn_run;
        private PictureBox pictureBox1;
        private ColorListview listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lbl_message;
    }
}
