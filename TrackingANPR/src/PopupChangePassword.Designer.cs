using System.Drawing;
using System.Windows.Forms;
using TGMTcontrols;

namespace TrackingANPR
{
    partial class PopupChangePassword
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txt_oldPassword = new TextBox();
            this.txt_newPassword = new TextBox();
            this.txt_confirmPassword = new TextBox();
            this.lbl_message = new Label();
            this.panelBottom = new GradientPanel();
            this.btn_save = new DefaultButton();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 11F);
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Mật khẩu cũ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI", 11F);
            this.label2.Location = new Point(20, 63);
            this.label2.Name = "label2";
            this.label2.Text = "Mật khẩu mới";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 11F);
            this.label3.Location = new Point(20, 103);
            this.label3.Name = "label3";
            this.label3.Text = "Nhập lại";
            // 
            // txt_oldPassword
            // 
            this.txt_oldPassword.Font = new Font("Segoe UI", 11F);
            this.txt_oldPassword.Location = new Point(140, 20);
            this.txt_oldPassword.Name = "txt_oldPassword";
            this.txt_oldPassword.Size = new Size(220, 27);
            this.txt_oldPassword.TabIndex = 0;
            this.txt_oldPassword.UseSystemPasswordChar = true;
            // 
            // txt_newPassword
            // 
            this.txt_newPassword.Font = new Font("Segoe UI", 11F);
            this.txt_newPassword.Location = new Point(140, 60);
            this.txt_newPassword.Name = "txt_newPassword";
            this.txt_newPassword.Size = new Size(220, 27);
            this.txt_newPassword.TabIndex = 1;
            this.txt_newPassword.UseSystemPasswordChar = true;
            // 
            // txt_confirmPassword
            // 
            this.txt_confirmPassword.Font = new Font("Segoe UI", 11F);
            this.txt_confirmPassword.Location = new Point(140, 100);
            this.txt_confirmPassword.Name = "txt_confirmPassword";
            this.txt_confirmPassword.Size = new Size(220, 27);
            this.txt_confirmPassword.TabIndex = 2;
            this.txt_confirmPassword.UseSystemPasswordChar = true;
            // 
            // lbl_message
            // 
            this.lbl_message.Font = new Font("Segoe UI", 10F);
            this.lbl_message.Location = new Point(20, 138);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new Size(340, 23);
            // 
            // panelBottom
            // 
            this.panelBottom.BorderColor = Color.DarkGray;
            this.panelBottom.BorderThickness = 1;
            this.panelBottom.Color1 = Color.FromArgb(250, 250, 250);
            this.panelBottom.Color2 = Color.FromArgb(230, 230, 230);
            this.panelBottom.Controls.Add(this.btn_save);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelBottom.Location = new Point(0, 170);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(384, 56);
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
            this.btn_save.Location = new Point(250, 8);
            this.btn_save.Name = "btn_save";
            this.btn_save.Radius = 6;
            this.btn_save.Size = new Size(110, 40);
            this.btn_save.Stroke = 0;
            this.btn_save.StrokeColor = Color.Gray;
            this.btn_save.TabIndex = 3;
            this.btn_save.Text = "Lưu";
            this.btn_save.Transparency = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // PopupChangePassword
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 226);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_oldPassword);
            this.Controls.Add(this.txt_newPassword);
            this.Controls.Add(this.txt_confirmPassword);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupChangePassword";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Đổi mật khẩu";
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txt_oldPassword;
        private TextBox txt_newPassword;
        private TextBox txt_confirmPassword;
        private Label lbl_message;
        private GradientPanel panelBottom;
        private DefaultButton btn_save;
    }
}
