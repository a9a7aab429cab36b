using System;
using System.Windows.Forms;
using WelsaTro;

namespace TrackingANPR
{
    /// <summary>
    /// Product name, version and the description shown in the main window's header.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            lbl_version.Text = "Phiên bản: " + TGMTutil.GetVersion();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
