using System.Drawing;
using System.Windows.Forms;
using TGMTcontrols;

namespace TrackingANPR
{
    partial class FormAbout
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
            this.pictureBox1 = new PictureBox();
            this.lbl_name = new Label();
            this.lbl_description = new Label();
            this.lbl_version = new Label();
            this.btn_close = new DefaultButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TrackingANPR.Properties.Resources.Gemini_Generate_car_128;
            this.pictureBox1.Location = new Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(90, 90);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Font = new Font("Segoe UI", 24F, FontStyle.Bold);
            this.lbl_name.ForeColor = Color.FromArgb(46, 79, 109);
            this.lbl_name.Location = new Point(115, 12);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Text = "Tracking ANPR";
            // 
            // lbl_description
            // 
            this.lbl_description.AutoSize = true;
            this.lbl_description.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.lbl_description.ForeColor = Color.FromArgb(36, 82, 125);
            this.lbl_description.Location = new Point(118, 58);
            this.lbl_description.Name = "lbl_description";
            this.lbl_description.Text = "Giải pháp đếm xe và nhận diện biển số tự động";
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Font = new Font("Segoe UI", 11F);
            this.lbl_version.Location = new Point(118, 85);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Text = "Phiên bản:";
            // 
            // btn_close
            // 
            this.btn_close.Active1 = Color.DodgerBlue;
            this.btn_close.Active2 = Color.DeepSkyBlue;
            this.btn_close.BackColor = Color.Transparent;
            this.btn_close.DialogResult = DialogResult.OK;
            this.btn_close.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_close.ForeColor = Color.White;
            this.btn_close.Icon = null;
            this.btn_close.ImageLocation = new Point(0, 0);
            this.btn_close.ImageSize = new Size(0, 0);
            this.btn_close.Inactive1 = Color.DeepSkyBlue;
            this.btn_close.Inactive2 = Color.DodgerBlue;
            this.btn_close.Location = new Point(355, 125);
            this.btn_close.Name = "btn_close";
            this.btn_close.Radius = 6;
            this.btn_close.Size = new Size(110, 40);
            this.btn_close.Stroke = 0;
            this.btn_close.StrokeColor = Color.Gray;
            this.btn_close.TabIndex = 0;
            this.btn_close.Text = "Đóng";
            this.btn_close.Transparency = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(230, 241, 245);
            this.ClientSize = new Size(484, 180);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.lbl_description);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Giới thiệu";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PictureBox pictureBox1;
        private Label lbl_name;
        private Label lbl_description;
        private Label lbl_version;
        private DefaultButton btn_close;
    }
}
