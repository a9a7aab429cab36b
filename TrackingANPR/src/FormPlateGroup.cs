using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TrackingANPR.SQL;

namespace TrackingANPR
{
    /// <summary>
    /// Lists the live plate groups and adds, edits and deletes them. Selecting a row loads it into
    /// the editor; with no row selected, Save adds a new group.
    /// </summary>
    public partial class FormPlateGroup : Form
    {
        /// <summary>
        /// Kept in the same order as the list rows, so a selected row index picks its group here.
        /// </summary>
        List<PlateGroup> _groups = new List<PlateGroup>();
        PlateGroup _group = null;

        public FormPlateGroup()
        {
            InitializeComponent();
            LoadGroups();
        }

        private void LoadGroups()
        {
            listView1.Items.Clear();
            _groups.Clear();
            // Clears the editor and _group first, so that after a reload Save adds a new group
            // rather than editing one that may be gone.
            ShowGroup(null);
            DataTable tbl = PlateGroupMgr.LoadGroup();
            // With no table, the list and editor stay empty.
            if (tbl == null)
                return;
            foreach (DataRow row in tbl.Rows)
            {
                PlateGroup g = new PlateGroup(row);
                _groups.Add(g);
                ListViewItem item = new ListViewItem(g.id.ToString());
                item.SubItems.Add(g.name);
                item.SubItems.Add(g.warning ? "x" : "");
                item.SubItems.Add(g.notify ? "x" : "");
                // The colour is shown only when showColor is set, though it is stored either way.
                item.SubItems.Add(g.showColor ? g.color : "");
                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills the editor from the group, or empties it for a new group when g is null.
        /// </summary>
        private void ShowGroup(PlateGroup g)
        {
            _group = g;
            txt_name.Text = g?.name ?? "";
            chk_warning.Checked = g != null && g.warning;
            txt_soundPath.Text = g?.soundPath ?? "";
            chk_notify.Checked = g != null && g.notify;
            chk_showColor.Checked = g != null && g.showColor;
            // An empty colour shows as white.
            pn_color.BackColor = g != null && g.color != "" ? ColorTranslator.FromHtml(g.color) : Color.White;
            btn_delete.Enabled = g != null;
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selected row means new-group mode.
            ShowGroup(listView1.SelectedIndices.Count == 0 ? null : _groups[listView1.SelectedIndices[0]]);
        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            listView1.SelectedIndices.Clear();
            ShowGroup(null);
        }

        private void btn_color_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = pn_color.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                pn_color.BackColor = colorDialog1.Color;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            string name = txt_name.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("Vui lòng nhập tên nhóm", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With no group loaded, Save creates one; otherwise it edits the loaded group in
            // place.
            PlateGroup g = _group ?? new PlateGroup();
            g.name = name;
            g.warning = chk_warning.Checked;
            g.soundPath = txt_soundPath.Text.Trim();
            g.notify = chk_notify.Checked;
            g.showColor = chk_showColor.Checked;
            // A colour that was never picked is saved as white.
            g.color = Util.ColorToHex(pn_color.BackColor);
            g.Save();
            LoadGroups();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (_group == null)
                return;
            if (MessageBox.Show("Bạn có chắc muốn xóa nhóm " + _group.name + "?", "Xác nhận xóa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            _group.Delete();
            LoadGroups();
        }
    }
}
