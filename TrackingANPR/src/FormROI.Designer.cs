using System.Drawing;
using System.Windows.Forms;
using TGMTcontrols;

namespace TrackingANPR
{
    partial class FormROI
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
            this.panelBottom = new GradientPanel();
            this.lbl_message = new Label();
            this.btn_clear = new DangerButton();
            this.btn_save = new DefaultButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Black;
            this.pictureBox1.Cursor = Cursors.Cross;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(960, 540);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // panelBottom
            // 
            this.panelBottom.BorderColor = Color.DarkGray;
            this.panelBottom.BorderThickness = 1;
            this.panelBottom.Color1 = Color.FromArgb(250, 250, 250);
            this.panelBottom.Color2 = Color.FromArgb(230, 230, 230);
            this.panelBottom.Controls.Add(this.lbl_message);
            this.panelBottom.Controls.Add(this.btn_clear);
            this.panelBottom.Controls.Add(this.btn_save);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelBottom.Location = new Point(0, 540);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(960, 56);
            // 
            // lbl_message
            // 
            this.lbl_message.BackColor = Color.Transparent;
            this.lbl_message.Font = new Font("Segoe UI", 11F);
            this.lbl_message.Location = new Point(12, 16);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new Size(600, 23);
            // 
            // btn_clear
            // 
            this.btn_clear.Active1 = Color.FromArgb(255, 128, 128);
            this.btn_clear.Active2 = Color.FromArgb(192, 0, 0);
            this.btn_clear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_clear.BackColor = Color.Transparent;
            this.btn_clear.DialogResult = DialogResult.None;
            this.btn_clear.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_clear.ForeColor = Color.White;
            this.btn_clear.Icon = null;
            this.btn_clear.ImageLocation = new Point(0, 0);
            this.btn_clear.ImageSize = new Size(0, 0);
            this.btn_clear.Inactive1 = Color.FromArgb(255, 192, 192);
            this.btn_clear.Inactive2 = Color.Red;
            this.btn_clear.Location = new Point(720, 8);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Radius = 6;
            this.btn_clear.Size = new Size(110, 40);
            this.btn_clear.Stroke = 0;
            this.btn_clear.StrokeColor = Color.Gray;
            this.btn_clear.TabIndex = 1;
            this.btn_clear.Text = "Xóa";
            this.btn_clear.Transparency = false;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_save
            // 
            this.btn_save.Active1 = Color.DodgerBlue;
            this.btn_save.Active2 = Color.DeepSkyBlue;
            this.btn_save.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_save.BackColor = Color.Transparent;
            this.btn_save.DialogResult = DialogResult.None;
            this.btn_save.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_save.ForeColor = Color.White;
            this.btn_save.Icon = null;
            this.btn_save.ImageLocation = new Point(0, 0);
            this.btn_save.ImageSize = new Size(0, 0);
            this.btn_save.Inactive1 = Color.DeepSkyBlue;
            this.btn_save.Inactive2 = Color.DodgerBlue;
            this.btn_save.Location = new Point(838, 8);
            this.btn_save.Name = "btn_save";
            this.btn_save.Radius = 6;
            this.btn_save.Size = new Size(110, 40);
            this.btn_save.Stroke = 0;
            this.btn_save.StrokeColor = Color.Gray;
            this.btn_save.TabIndex = 0;
            this.btn_save.Text = "Lưu";
            this.btn_save.Transparency = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // FormROI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(960, 596);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "FormROI";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Vùng nhận diện (ROI)";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private PictureBox pictureBox1;
        private GradientPanel panelBottom;
        private Label lbl_message;
        private DangerButton btn_clear;
        private DefaultButton btn_save;
    }
}
