using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TGMTcontrols;
using WelsaTro;

namespace TrackingANPR
{
    /// <summary>
    /// Edits the title and, for each of the four cameras, enable, source and way. OK writes them
    /// to config.ini and the Program fields, adds each source to the recent streams and closes with
    /// DialogResult.OK.
    /// </summary>
    public partial class FormOption : Form
    {
        /// <summary>
        /// Way of each combo index: the combos show "Không", "Vào", "Ra".
        /// </summary>
        static readonly string[] WAYS = { Ways.None, Ways.Vao, Ways.Ra };

        CheckBox[] _enables;
        RoundedTextBox[] _sources;
        ComboBox[] _ways;

        public FormOption()
        {
            InitializeComponent();
            _enables = new CheckBox[] { chk_enable0, chk_enable1, chk_enable2, chk_enable3 };
            _sources = new RoundedTextBox[] { txt_camera0, txt_camera1, txt_camera2, txt_camera3 };
            _ways = new ComboBox[] { cb_way0, cb_way1, cb_way2, cb_way3 };

            bool[] enables = { Program.enableCamera0, Program.enableCamera1, Program.enableCamera2, Program.enableCamera3 };
            txt_title.Text = Program.title;
            for (int i = 0; i < 4; i++)
            {
                _enables[i].Checked = enables[i];
                _sources[i].Text = At(Program.cameras, i);
                _ways[i].SelectedIndex = Math.Max(0, Array.IndexOf(WAYS, At(Program.ways, i)));
            }
        }

        static string At(List<string> list, int i)
        {
            return list != null && i < list.Count ? list[i] : "";
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            TGMTini ini = TGMTini.GetInstance();
            Program.title = txt_title.Text.Trim();
            ini.SaveValue("title", Program.title);

            Program.cameras = new List<string>();
            Program.ways = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                // Quotes are dropped as LoadConfiguration drops them, so the Program fields match
                // what the next start reads.
                string source = _sources[i].Text.Trim().Replace("\"", "");
                string way = WAYS[Math.Max(0, _ways[i].SelectedIndex)];
                Program.cameras.Add(source);
                Program.ways.Add(way);
                ini.SaveValue("enableCamera" + i, _enables[i].Checked);
                ini.SaveValue("camera" + i, source);
                ini.SaveValue("way" + i, way);
                AddRecentStream(source);
            }
            Program.enableCamera0 = chk_enable0.Checked;
            Program.enableCamera1 = chk_enable1.Checked;
            Program.enableCamera2 = chk_enable2.Checked;
            Program.enableCamera3 = chk_enable3.Checked;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Appends the stream to the registry value "streams" (';'-separated) unless it is empty or
        /// already listed.
        /// </summary>
        static void AddRecentStream(string stream)
        {
            if (stream == "")
                return;
            List<string> streams = TGMTregistry.GetInstance().ReadString("streams", "").Split(';').Where(s => s != "").ToList();
            if (streams.Contains(stream))
                return;
            streams.Add(stream);
            TGMTregistry.GetInstance().SaveValue("streams", string.Join(";", streams));
        }

        void ChooseRecent(int camIdx)
        {
            string stream = PopupRecent.GetInstance().Choose();
            if (stream != "")
                _sources[camIdx].Text = stream;
        }

        private void txt_camera0_OnButtonClick(object sender, EventArgs e) { ChooseRecent(0); }
        private void txt_camera1_OnButtonClick(object sender, EventArgs e) { ChooseRecent(1); }
        private void txt_camera2_OnButtonClick(object sender, EventArgs e) { ChooseRecent(2); }
        private void txt_camera3_OnButtonClick(object sender, EventArgs e) { ChooseRecent(3); }
    }
}
