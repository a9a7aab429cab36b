using System;
using System.Drawing;
using System.Windows.Forms;

namespace TrackingANPR
{
    /// <summary>
    /// Changes Program.user's password after checking the old one. Problems are shown in
    /// lbl_message.
    /// </summary>
    public partial class PopupChangePassword : Form
    {
        public PopupChangePassword()
        {
            InitializeComponent();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Set first so every failure message is red. On success the dialog closes instead.
            lbl_message.ForeColor = Color.Red;
            if (Program.user == null)
            {
                lbl_message.Text = "Vui lòng đăng nhập";
                return;
            }
            // Only the new password is checked for empty. The old one is passed on exactly as
            // typed.
            if (txt_newPassword.Text == "")
            {
                lbl_message.Text = "Mật khẩu mới không được để trống";
                return;
            }
            if (txt_newPassword.Text != txt_confirmPassword.Text)
            {
                lbl_message.Text = "Mật khẩu nhập lại không khớp";
                return;
            }
            // Checked after the local checks. Any false result is shown as a wrong old password.
            if (!Program.user.ChangePassword(txt_oldPassword.Text, txt_newPassword.Text))
            {
                lbl_message.Text = "Mật khẩu cũ không đúng";
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
