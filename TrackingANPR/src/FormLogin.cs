using System;
using System.Drawing;
using System.Windows.Forms;

namespace TrackingANPR
{
    /// <summary>
    /// Sets Program.user when the user name and password match a live user; otherwise says so in
    /// lbl_message and leaves Program.user as it was.
    /// </summary>
    public partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            SQL.User user = SQL.User.Login(txt_username.Text.Trim(), txt_password.Text);
            if (user == null)
            {
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = "Sai tên đăng nhập hoặc mật khẩu";
                return;
            }
            Program.user = user;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txt_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btn_login_Click(sender, e);
        }
    }
}
