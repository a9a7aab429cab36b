/*
 * Searches and shows stored vehicle sessions in a virtual-mode grid. LoadSessions reads the filter
 * controls (groups, cameras, date range, search text), queries SessionMgr and builds one
 * SessionRow per session; setting the grid's RowCount then makes the grid pull every cell through
 * CellValueNeeded, which loads image thumbnails on demand into two per-row caches. _sessions,
 * _rows and both caches are all indexed by grid row, so reloading or re-sorting must change them
 * together. Checkbox edits come back through CellValuePushed into SessionRow.IsChecked, which the
 * delete button reads. The context menu and double clicks act on the session under the cursor, and
 * Excel export reruns the query on a BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TGMTcontrols;
using WelsaTro;
using TrackingANPR.SQL;
using TGMTcontrols.Controls;

namespace TrackingANPR
{
    public partial class FormHistorySingle : Form
    {
        /// <summary>
        /// Shared form created on the first GetInstance call and returned by every later call.
        /// </summary>
        private static FormHistorySingle m_instance;

        // Session tìm kiếm
        Session _session;

        // Danh sách session
        List<Session> _sessions = new List<Session>();

        // Danh sách cache
        Dictionary<int, Bitmap> _imagePlates = new Dictionary<int, Bitmap>();
        /// <summary>
        /// Both caches are keyed by grid row index, not by session, so they only match the current
        /// order of _sessions; the sort toggle and LoadSessions dispose and clear them whenever
        /// that order changes.
        /// </summary>
        Dictionary<int, Bitmap> _imageFrames = new Dictionary<int, Bitmap>();

        // Danh sách DataGridView row
        List<SessionRow> _rows = new List<SessionRow>();

        // Danh sách group
        List<PlateGroup> _plateGroups = new List<PlateGroup>();

        /// <summary>
        /// Holds "asc" or "desc" for the order _sessions and _rows are currently in, so the sort
        /// handler reverses only when the requested order differs.
        /// </summary>
        string _sort = "desc";

        /// <summary>
        /// Vị trí cột hình ảnh frame
        /// </summary>
        int COL_FRAME = 2;

        /// <summary>
        /// Vị trí cột hình ảnh biển số
        /// </summary>
        int COL_PLATE = 3;

        /// <summary>
        /// Set by the export click and read again by the worker and the completion handler to open
        /// the finished file.
        /// </summary>
        string _excelPath = "";

        /// <summary>
        /// Full path of the image under the cursor when the context menu last opened, or empty when
        /// it opened over a non-image column.
        /// </summary>
        string _imagePath = "";

        public FormHistorySingle()
        {
            InitializeComponent();

            // In virtual mode the grid keeps no cell values: each read goes to CellValueNeeded and
            // each edit to CellValuePushed, which makes _rows the only place the checkbox state
            // lives.
            dataGridView1.VirtualMode = true;

            TGMTform.SetDoubleBuffer(dataGridView1);

            // Zoom fits the thumbnail inside the cell while keeping its aspect ratio; the type
            // test just skips the setting if that column is not an image column.
            if (dataGridView1.Columns[COL_FRAME] is DataGridViewImageColumn c1)
            {
                c1.ImageLayout = DataGridViewImageCellLayout.Zoom;
            }

            if (dataGridView1.Columns[COL_PLATE] is DataGridViewImageColumn c2)
            {
                c2.ImageLayout = DataGridViewImageCellLayout.Zoom;
            }

            // With EditOnEnter a cell goes into edit mode as soon as it gets focus, so a checkbox
            // cell needs no extra click to start editing.
            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        public static FormHistorySingle GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FormHistorySingle();
            }
            return m_instance;
        }

        #region Form events
        private void FormSession_Load(object sender, System.EventArgs e)
        {
            // Setting rd_exportFullPath.Checked here raises rd_exportFullPath_CheckedChanged,
            // which writes the same value back to the registry.
            if (TGMTregistry.GetInstance().ReadBool("exportFullpath", false))
                rd_exportFullPath.Checked = true;
            else
                rd_exportFileName.Checked = true;

            txt_fromDate.Value = DateTime.Now;
            txt_toDate.Value = DateTime.Now;
            // The four entries map to camera IDs 1 to 4 in GetSeletedCamera (index plus one), so
            // their order matters.
            cb_camera.Items.Clear();
            cb_camera.Items.Add("Camera 1");
            cb_camera.Items.Add("Camera 2");
            cb_camera.Items.Add("Camera 3");
            cb_camera.Items.Add("Camera 4");

            // With all four selected, GetSeletedCamera returns an empty list, the same value it
            // returns when none are selected.
            cb_camera.SelectAll();
        }

        private void FormSession_Shown(object sender, EventArgs e)
        {
            // Groups must load first: LoadSessions maps cb_group.SelectedIndices through
            // _plateGroups, which is empty until LoadPlateGroup fills it.
            LoadPlateGroup();
            LoadSessions();
        }

        private void cb_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores positions, not group ids, as a comma list such as "0,2,3"; LoadPlateGroup
            // reads it back under the same key, and it only points at the same groups while the
            // list loads in the same order.
            TGMTregistry.GetInstance().SaveValue(Name + "selectedIndices", String.Join(",", cb_group.SelectedIndices));
        }

        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                LoadSessions();
            }

        }

        private void txt_search_OnButtonClick(object sender, EventArgs e)
        {
            LoadSessions();
        }

        private void rd_exportFullPath_CheckedChanged(object sender, EventArgs e)
        {
            TGMTregistry.GetInstance().SaveValue("exportFullpath", rd_exportFullPath.Checked);
        }
        #endregion

        private void btn_delete_Click(object sender, EventArgs e)
        {
            // Counts from _rows, because in virtual mode the checked state is kept there, not in
            // the grid.
            int count = _rows.Count(r => r.IsChecked);

            if (MessageBox.Show("Bạn có chắc muốn xóa " + count + " dòng đã chọn?", "Xác nhận xóa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            for (int i = 0; i < _rows.Count; i++)
            {
                SessionRow r = _rows[i];
                if (r.IsChecked)
                {
                    // Each checked session is deleted by id; the reload afterwards rebuilds every
                    // row, so all checks are cleared.
                    SessionMgr.DeleteSession(r.session.id);
                }
            }
            LoadSessions();
        }

        private void PrintError(string msg)
        {
            lblMessage.Text = msg;
            lblMessage.ForeColor = Color.Red;
            // timerClear_Tick blanks the message after the timer's 2000 ms interval and stops the
            // timer; PrintSuccess shares the same timer.
            timerClear.Start();
        }

        private void PrintSuccess(string msg)
        {
            lblMessage.Text = msg;
            lblMessage.ForeColor = Color.Green;
            timerClear.Start();
        }

        private void timerClear_Tick(object sender, EventArgs e)
        {
            timerClear.Stop();
            lblMessage.Text = "";
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            LoadSessions();
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            // Only one export may run at a time, because _excelPath is shared with the running
            // worker.
            if (workerExport.IsBusy)
                return;
            // Builds a path relative to the working directory in the form
            // report\lich_su_<from>__<to>.xlsx, using only the date part of each picker.
            _excelPath = "report\\lich_su_" + txt_fromDate.Value.ToString("yyyy-MM-dd");
            _excelPath += "__" + txt_toDate.Value.ToString("yyyy-MM-dd");
            _excelPath += ".xlsx";
            try
            {
                // File.Delete does nothing when the file is absent but throws when it is in use,
                // for example open in Excel, so a locked file stops the export here with the error
                // shown.
                File.Delete(_excelPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Có lỗi khi xuất excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The spinner stays visible until workerExport_RunWorkerCompleted hides it.
            circle1.Visible = true;
            // The filters are read here, on the form's thread, and handed to the worker.
            workerExport.RunWorkerAsync(Tuple.Create(PlateGroupMgr.GetSelectedGroup(_plateGroups, cb_group.SelectedIndices),
                GetSeletedCamera(), txt_fromDate.Value, txt_toDate.Value, txt_search.Text, rd_exportFullPath.Checked));
        }

        private void rd_desc_CheckedChanged(object sender, EventArgs e)
        {
            // Only rd_desc raises this event, so the requested order is read from rd_asc and
            // compared with _sort.
            string sort = rd_asc.Checked ? "asc" : "desc";
            if (sort != _sort)
            {
                _sort = sort;

                // Reversing both lists keeps session and row at the same index; checked states
                // move with their SessionRow. The thumbnail caches would then point at the wrong
                // rows, so they are disposed and emptied, and Refresh makes the grid ask for every
                // cell again.
                _sessions.Reverse();
                _rows.Reverse();
                foreach (Bitmap thumb in _imagePlates.Values.Concat(_imageFrames.Values))
                    thumb.Dispose();
                _imagePlates.Clear();
                _imageFrames.Clear();
                dataGridView1.Refresh();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // _session is set by dataGridView1_MouseClick, which runs before this handler on a
            // double click.
            if (_session == null) return;
            if (e.ColumnIndex == COL_PLATE)
            {
                if (File.Exists(Program.saveDir + _session.platePathIn))
                {
                    // Process.Start with a file path opens it in the program Windows associates
                    // with that file type.
                    Process.Start(Program.saveDir + _session.platePathIn);
                }
            }
            else if (e.ColumnIndex == COL_FRAME)
            {
                if (File.Exists(Program.saveDir + _session.framePathIn))
                {
                    Process.Start(Program.saveDir + _session.framePathIn);
                }
            }
            else
            {
                // Any other column opens PopupPlate for the plate found by the session's
                // alphanumeric text, and the list reloads only when the dialog returns OK.
                PopupPlate frm = new PopupPlate();
                Plate p = PlateMgr.FindPlate(_session.alphanumericIn);
                if (frm.ShowDialog(p)==DialogResult.OK)
                {
                    LoadSessions();
                }
            }


        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Huỷ chọn cả 2 cột img
            if (dataGridView1.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None)
            {
                // A click on empty grid space, outside every cell and header, drops the current
                // selection.
                dataGridView1.ClearSelection();
            }
        }

        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int r = dataGridView1.HitTest(e.X, e.Y).RowIndex;
            int c = dataGridView1.HitTest(e.X, e.Y).ColumnIndex;
            // HitTest gives -1 for a header or empty space; the session is then cleared so double
            // click and menu actions have nothing to act on.
            if (r < 0)
            {
                _session = null;
                TGMTform.UnselectDatagridview(dataGridView1);
                return;
            }
            else
            {
                _session = _sessions[r];
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _sessions.Count) return;

            // Column 0 is the checkbox; setting Value in virtual mode raises CellValuePushed,
            // which stores the new state in _rows, and reading Value goes through CellValueNeeded.
            if (e.ColumnIndex == 0)
            {
                DataGridViewCheckBoxCell cell = dataGridView1.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell;
                cell.Value = !(bool)cell.Value;
            }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor marks the two image columns, where a double click opens the picture.
            if (e.ColumnIndex == COL_FRAME)
            {
                dataGridView1.Cursor = Cursors.Hand;
            }
            else if (e.ColumnIndex == COL_PLATE)
            {
                dataGridView1.Cursor = Cursors.Hand;
            }
            else
            {
                dataGridView1.Cursor = Cursors.Default;
            }
        }
        private void dataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            SessionRow r = _rows[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                // Convert.ToBoolean accepts both a bool and its text form, such as "True".
                r.IsChecked = Convert.ToBoolean(e.Value);
            }

            // Delete stays enabled only while at least one row is checked.
            btn_delete.Enabled = _rows.Any(row => row.IsChecked);
        }
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The range check covers requests arriving while the row count and _sessions disagree,
            // such as during a reload.
            if (e.RowIndex < 0 || e.RowIndex >= _sessions.Count)
            {
                return;
            }
            Session s = _sessions[e.RowIndex];
            SessionRow r = _rows[e.RowIndex];

            if (e.ColumnIndex == 0)
            {
                e.Value = r.IsChecked;
                return;
            }

            if (e.ColumnIndex == COL_PLATE)
            {
                string imagePath = Program.saveDir + s.platePathIn;
                // Thumbnails load on first request only; later requests for the same row come from
                // the cache.
                Bitmap img = LoadThumb(_imagePlates, e.RowIndex, imagePath);
                e.Value = img;
            }
            else if (e.ColumnIndex == COL_FRAME)
            {
                string imagePath = Program.saveDir + s.framePathIn;
                Bitmap img = LoadThumb(_imageFrames, e.RowIndex, imagePath);
                e.Value = img;
            }
            else
            {
                // The Values array is laid out to match the columns: 1 row number, 4 text, 5
                // alphanumeric, 6 group, 7 time, 8 score, 9 camera, 10 upload status; slots 0, 2
                // and 3 are placeholders served above.
                e.Value = r.Values[e.ColumnIndex];
            }
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int padding = 20;
            // The box is centred in the cell. For example, a cell 40 wide gives margin (40 - 20)
            // / 2 = 10 and a box 20 wide, and a row 100 high a vertical margin of 40.
            int margin = (e.CellBounds.Width - padding) / 2;
            int marginY = (e.CellBounds.Height - padding) / 2;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dataGridView1.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    // Reading Value goes through CellValueNeeded, which returns the row's
                    // IsChecked flag.
                    bool isChecked = (bool)dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                    e.PaintBackground(e.CellBounds, true);
                    ControlPaint.DrawCheckBox(e.Graphics, e.CellBounds.X + margin,
                        e.CellBounds.Y + marginY, e.CellBounds.Width - 2 * margin, e.CellBounds.Height - 2 * marginY,
                        isChecked ? ButtonState.Checked : ButtonState.Normal);
                    // Handled stops the grid's own painting so only this drawn checkbox appears.
                    e.Handled = true;
                }
            }
        }

        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Tô màu theo group
            SessionRow r = _rows[e.RowIndex];
            // Index 6 holds the group name; the group is matched by name, not by id.
            string group = r.Values[6].ToString();
            PlateGroup g = _plateGroups.FirstOrDefault(x => x.name == group);

            if (g != null && g.showColor)
            {
                // The group colour is an HTML colour string such as "#FF8800".
                Color c = ColorTranslator.FromHtml(g.color);
                dataGridView1.Rows[e.RowIndex].Cells[6].Style.BackColor = c;
            }
            else
            {
                // Resetting to Empty keeps a recoloured cell from keeping a colour after its group
                // changes or stops showing colour.
                dataGridView1.Rows[e.RowIndex].Cells[6].Style.BackColor = Color.Empty;
            }
        }

        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once pushes the new checkbox value through CellValuePushed on the
            // click itself, not later when the cell loses focus.
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void menu1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu has no cell arguments, so the cursor position is converted to grid
            // coordinates and hit tested.
            Point cp = dataGridView1.PointToClient(Cursor.Position);
            int r = dataGridView1.HitTest(cp.X, cp.Y).RowIndex;
            int c = dataGridView1.HitTest(cp.X, cp.Y).ColumnIndex;
            if (r < 0)
            {
                _session = null;
                // Cancelling stops the menu from opening over headers or empty space.
                e.Cancel = true;
                return;
            }
            _session = _sessions[r];

            if (c == COL_FRAME)
            {
                _imagePath = Program.saveDir + _session.framePathIn;
            }
            else if (c == COL_PLATE)
            {
                _imagePath = Program.saveDir + _session.platePathIn;
            }
            else
            {
                _imagePath = "";
            }
        }

        private void btn_copyImage_Click(object sender, EventArgs e)
        {
            // _imagePath is empty unless the menu last opened over an image column.
            if (_imagePath == "") return;

            // Lấy đường dẫn full -> "c:/a/abc.jpg"
            string fullPath = Path.GetFullPath(_imagePath);

            // Copy image vào clipboard
            System.Collections.Specialized.StringCollection col = new System.Collections.Specialized.StringCollection();
            // A file drop list places the file itself on the clipboard, so pasting in Explorer
            // copies the image file.
            col.Add(fullPath);

            Clipboard.SetFileDropList(col);

            PrintSuccess("Copied! Now open any folder and press Ctrl+V to paste.");
        }

        private void btn_copyImgPath_Click(object sender, EventArgs e)
        {
            if (_imagePath == "") return;

            // Lấy đường dẫn full -> "c:/a/abc.jpg"
            string fullPath = Path.GetFullPath(_imagePath);

            Clipboard.SetText(fullPath);
            PrintSuccess("Image path copied to clipboard");
        }

        private void btn_openImage_Click(object sender, EventArgs e)
        {
            if (_imagePath == "") return;

            // Lấy đường dẫn full -> "c:/a/abc.jpg"
            string fullPath = Path.GetFullPath(_imagePath);

            // The image opens in the program Windows associates with its file type.
            Process.Start(fullPath);
        }

        private void btn_openInFolder_Click(object sender, EventArgs e)
        {
            if (_imagePath == "") return;

            // Lấy đường dẫn full -> "c:/a/abc.jpg"
            string fullPath = Path.GetFullPath(_imagePath);

            // The /select switch opens the containing folder with the file highlighted; the quotes
            // keep paths with spaces in one argument.
            string argument = "/select, \"" + fullPath + "\"";
            System.Diagnostics.Process.Start("explorer.exe", argument);
        }

        private void workerExport_DoWork(object sender, DoWorkEventArgs e)
        {
            // Items in order: group ids, camera ids, from date, to date, search text, full-path
            // flag.
            var filter = (Tuple<List<int>, List<int>, DateTime, DateTime, string, bool>)e.Argument;

            // The export re-runs the query from the filter controls as they were at the click and
            // ignores the loaded grid. If the filters changed after the last search, the file can
            // differ from what is shown.
            bool result = SessionMgr.ExportExcel(_excelPath, filter.Item1, filter.Item2, filter.Item3, filter.Item4, "", filter.Item5, filter.Item6);
            e.Result = result;
        }

        private void workerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            circle1.Visible = false;
            bool result = (bool)e.Result;
            if (!result)
            {
                // The worker reports only true or false, so every failure gets the same open-file
                // hint.
                MessageBox.Show("Có thể file excel đang mở, vui lòng kiểm tra lại", "Xuất file excel thất bại", MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show("Bạn có muốn mở file excel?", "Save thành công", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Process.Start(_excelPath);
            }
        }

        private void LoadPlateGroup()
        {
            // Row 0 is always the placeholder "Chưa có nhóm" with id -1, and each group is then
            // added to both lists together, so an index in cb_group.Items addresses the same group
            // in _plateGroups.
            cb_group.Items.Clear();
            _plateGroups.Clear();
            _plateGroups.Add(new PlateGroup(-1, "Chưa có nhóm", false, false, ""));
            cb_group.Items.Add("Chưa có nhóm");

            string q = String.Format("select * from PlateGroup where isDeleted='0'");
            DataSet ds = TGMTsqlite.GetInstance().LoadData(q);
            // If the query fails or returns no rows, only the placeholder is listed and the saved
            // selection is not restored.
            if (ds == null) return;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0) return;

            foreach (DataRow r in dt.Rows)
            {
                PlateGroup g = new PlateGroup(r);
                _plateGroups.Add(g);
                cb_group.Items.Add(g.name);
            }

            // Load những group được select trước đó
            string selectedIndices = TGMTregistry.GetInstance().ReadString(Name + "selectedIndices", "");

            if (!String.IsNullOrEmpty(selectedIndices))
            {
                string[] arr = selectedIndices.Split(',');
                int[] ints = new int[arr.Length];
                for (int i = 0; i < arr.Length; i++)
                {
                    ints[i] = int.Parse(arr[i]);
                }
                cb_group.SelectedIndices = ints.ToList();
            }
            else // Auto select all tại lần đầu tiên
            {
                cb_group.SelectAll();

            }
        }
        public void LoadSessions()
        {
            lblMessage.Text = "";
            btn_export.Enabled = false;
            // Every per-row structure is emptied together, and cached thumbnails are disposed
            // before the caches are dropped.
            _sessions.Clear();
            dataGridView1.Rows.Clear();
            foreach (Bitmap thumb in _imagePlates.Values.Concat(_imageFrames.Values))
                thumb.Dispose();
            _imagePlates.Clear();
            _imageFrames.Clear();
            _rows.Clear();
            lbl_count.Text = "0";
            DateTime from = txt_fromDate.Value;
            DateTime to = txt_toDate.Value;
            List<int> groupIds = PlateGroupMgr.GetSelectedGroup(_plateGroups, cb_group.SelectedIndices);
            List<int> cameras = GetSeletedCamera();

            // The empty-string argument is passed the same way by the export worker for the
            // matching parameter.
            _sessions = SessionMgr.LoadSessions(groupIds, cameras, from, to, "", txt_search.Text);
            if (_sessions.Count == 0)
            {
                PrintError("Không tìm thấy kết quả");
                return;
            }

            for (int i = 0; i < _sessions.Count; i++)
            {
                Session s = _sessions[i];
                // Numbers are assigned in query order before any reverse; with three sessions in
                // descending view the number column reads 3, 2, 1 from the top.
                _rows.Add(new SessionRow()
                {
                    Values = new object[] { "", i + 1, "", "", s.textIn, s.alphanumericIn, s.groupName, s.checkinTime.ToString("dd/MM/yyyy HH:mm:ss"), s.score.ToString("N2"), s.cameraID, s.sentToCloud ? "Thành công" : "" },
                    session = s
                });
            }

            if (rd_desc.Checked)
            {
                _sessions.Reverse();
                _rows.Reverse();
                _sort = "desc";
            }

            // Setting RowCount is what makes the grid start requesting cell values through
            // CellValueNeeded.
            dataGridView1.RowCount = _sessions.Count;
            btn_export.Enabled = _sessions.Count > 0;
            lbl_count.Text = _sessions.Count.ToString();
            TGMTform.UnselectDatagridview(dataGridView1);
            btn_export.Enabled= _sessions.Count > 0;
        }

        private Bitmap LoadThumb(Dictionary<int, Bitmap> imageList, int rowIndex, string imagePath)
        {
            // Rows whose file is missing or fails to load are not cached, so they are checked
            // again on every request.
            if (imageList.ContainsKey(rowIndex))
                return imageList[rowIndex];

            if (!File.Exists(imagePath))
            {
                return null;
            }

            try
            {
                Image img = Image.FromFile(imagePath);
                // Resizing to height 100 matches the grid's row height of 100; disposing the
                // original releases the lock that Image.FromFile holds on the file.
                Bitmap result = (Bitmap)TGMTimage.ResizeImageByHeight(img, 100);
                img.Dispose();
                imageList[rowIndex] = result;
                return result;
            }
            catch
            {
                return null;
            }
        }

        private List<int> GetSeletedCamera()
        {
            List<int> cameras = new List<int>();

            // No selection and all four selected both give an empty list, so these two cases reach
            // SessionMgr as the same value.
            if (cb_camera.SelectedIndices.Count == 0 || cb_camera.SelectedIndices.Count == 4)
            {
                return cameras;
            }

            for (int i = 0; i < cb_camera.SelectedIndices.Count; i++)
            {
                // Each index becomes a camera ID by adding one; selected indices [0, 2] give
                // cameras [1, 3].
                cameras.Add(cb_camera.SelectedIndices[i] + 1);
            }

            return cameras;
        }
    }
}
