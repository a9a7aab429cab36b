using System.Drawing;
using System.Windows.Forms;
using TGMTcontrols;

namespace TrackingANPR
{
    partial class FormLogin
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
            this.txt_username = new RoundedTextBox();
            this.txt_password = new TextBox();
            this.lbl_message = new Label();
            this.panelBottom = new GradientPanel();
            this.btn_login = new DefaultButton();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 11F);
            this.label1.Location = new Point(20, 25);
            this.label1.Name = "label1";
            this.label1.Text = "Tên đăng nhập";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI", 11F);
            this.label2.Location = new Point(20, 70);
            this.label2.Name = "label2";
            this.label2.Text = "Mật khẩu";
            // 
            // txt_username
            // 
            this.txt_username.BackColor = Color.Transparent;
            this.txt_username.BackgroundColor = Color.White;
            this.txt_username.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_username.Font = new Font("Segoe UI", 11F);
            this.txt_username.ForeColor = SystemColors.WindowText;
            this.txt_username.Location = new Point(140, 20);
            this.txt_username.Multiline = false;
            this.txt_username.Name = "txt_username";
            this.txt_username.NumberOnly = false;
            this.txt_username.Padding = new Padding(5);
            this.txt_username.Radius = 4;
            this.txt_username.ShowButton = false;
            this.txt_username.Size = new Size(220, 30);
            this.txt_username.TabIndex = 0;
            this.txt_username.TextAlign = HorizontalAlignment.Left;
            // 
            // txt_password
            // 
            this.txt_password.Font = new Font("Segoe UI", 11F);
            this.txt_password.Location = new Point(140, 66);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new Size(220, 27);
            this.txt_password.TabIndex = 1;
            this.txt_password.UseSystemPasswordChar = true;
            this.txt_password.KeyDown += new KeyEventHandler(this.txt_password_KeyDown);
            // 
            // lbl_message
            // 
            this.lbl_message.Font = new Font("Segoe UI", 10F);
            this.lbl_message.Location = new Point(20, 105);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new Size(340, 23);
            // 
            // panelBottom
            // 
            this.panelBottom.BorderColor = Color.DarkGray;
            this.panelBottom.BorderThickness = 1;
            this.panelBottom.Color1 = Color.FromArgb(250, 250, 250);
            this.panelBottom.Color2 = Color.FromArgb(230, 230, 230);
            this.panelBottom.Controls.Add(this.btn_login);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelBottom.Location = new Point(0, 140);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(384, 56);
            // 
            // btn_login
            // 
            this.btn_login.Active1 = Color.DodgerBlue;
            this.btn_login.Active2 = Color.DeepSkyBlue;
            this.btn_login.BackColor = Color.Transparent;
            this.btn_login.DialogResult = DialogResult.None;
            this.btn_login.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_login.ForeColor = Color.White;
            this.btn_login.Icon = null;
            this.btn_login.ImageLocation = new Point(0, 0);
            this.btn_login.ImageSize = new Size(0, 0);
            this.btn_login.Inactive1 = Color.DeepSkyBlue;
            this.btn_login.Inactive2 = Color.DodgerBlue;
            this.btn_login.Location = new Point(230, 8);
            this.btn_login.Name = "btn_login";
            this.btn_login.Radius = 6;
            this.btn_login.Size = new Size(130, 40);
            this.btn_login.Stroke = 0;
            this.btn_login.StrokeColor = Color.Gray;
            this.btn_login.TabIndex = 2;
            this.btn_login.Text = "Đăng nhập";
            this.btn_login.Transparency = false;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 196);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_username);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Đăng nhập";
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private RoundedTextBox txt_username;
        private TextBox txt_password;
        private Label lbl_message;
        private GradientPanel panelBottom;
        private DefaultButton btn_login;
    }
}
