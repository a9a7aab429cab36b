using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TrackingANPR.SQL;
using WelsaTro;

namespace TrackingANPR
{
    /// <summary>
    /// Edits one plate's text, owner details and group. Save stores it and closes with
    /// DialogResult.OK; the plate's id is then set.
    /// </summary>
    public partial class PopupPlate : Form
    {
        Plate _plate;
        List<PlateGroup> _groups = new List<PlateGroup>();

        public PopupPlate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null plate is edited as a new one.
        /// </summary>
        public DialogResult ShowDialog(Plate plate)
        {
            LoadPlate(plate);
            return ShowDialog();
        }

        private void LoadPlate(Plate plate)
        {
            _plate = plate ?? new Plate();
            txt_text.Text = _plate.text ?? "";
            txt_fullName.Text = _plate.fullName ?? "";
            txt_phone.Text = _plate.phone ?? "";
            txt_address.Text = _plate.address ?? "";
            txt_vehicleType.Text = _plate.vehicleType ?? "";
            txt_note.Text = _plate.note ?? "";

            // Index 0 is "no group" (id -1), so a combo index indexes _groups directly.
            _groups.Clear();
            cb_group.Items.Clear();
            _groups.Add(new PlateGroup(-1, "Chưa có nhóm", false));
            DataTable tbl = PlateGroupMgr.LoadGroup();
            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                    _groups.Add(new PlateGroup(row));
            }
            int selected = 0;
            for (int i = 0; i < _groups.Count; i++)
            {
                cb_group.Items.Add(_groups[i].name);
                if (_groups[i].id == _plate.group_id)
                    selected = i;
            }
            cb_group.SelectedIndex = selected;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            string text = txt_text.Text.Trim();
            if (text == "")
            {
                MessageBox.Show("Vui lòng nhập biển số", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _plate.text = text;
            _plate.alphanumeric = TGMTutil.ConvertToAlphanumeric(text);
            _plate.fullName = txt_fullName.Text.Trim();
            _plate.fullName_ascii = TGMTutil.RemoveVNaccent(_plate.fullName);
            _plate.phone = txt_phone.Text.Trim();
            _plate.address = txt_address.Text.Trim();
            _plate.vehicleType = txt_vehicleType.Text.Trim();
            _plate.note = txt_note.Text.Trim();
            PlateGroup group = _groups[Math.Max(0, cb_group.SelectedIndex)];
            _plate.group_id = group.id;
            _plate.groupName = group.id == -1 ? "" : group.name;
            if (!_plate.Save())
            {
                MessageBox.Show("Không lưu được biển số", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
