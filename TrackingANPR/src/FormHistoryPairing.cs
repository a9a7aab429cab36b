/*
 * Lists vehicle sessions in a virtual-mode grid, filtered by plate group, camera, date range,
 * status and search text, and lets the user tick rows to delete or check them out, open or copy
 * their entry and exit images, and export the same filters to an Excel file. LoadSessions is the
 * hub: it rebuilds the parallel _sessions and _rows lists, clears the per-row thumbnail caches and
 * sets the grid's RowCount, after which the grid pulls every cell through
 * dataGridView1_CellValueNeeded. Row index is the shared key across _sessions, _rows and both
 * caches, so anything that reorders rows must clear the caches too. The selected session and image
 * path are captured on mouse click or context-menu opening and then read by the double-click and
 * menu handlers. Export runs on a BackgroundWorker that receives the filters as a tuple and writes
 * to _excelPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelsaTro;
using TrackingANPR.Properties;
using TrackingANPR.SQL;

namespace TrackingANPR
{
    public partial class FormHistoryPairing : Form
    {
        public FormHistoryPairing()
        {
            this.InitializeComponent();
            // In virtual mode the grid stores no cell values; it asks CellValueNeeded for each
            // cell it shows and reports edits through CellValuePushed.
            dataGridView1.VirtualMode = true;
            TGMTform.SetDoubleBuffer(dataGridView1);

            // Field initializers run before this constructor body, so COL_FRAME_IN and
            // COL_FRAME_OUT already hold 2 and 3 here.
            if (dataGridView1.Columns[COL_FRAME_IN] is DataGridViewImageColumn imgIn)
                imgIn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            if (dataGridView1.Columns[COL_FRAME_OUT] is DataGridViewImageColumn imgOut)
                imgOut.ImageLayout = DataGridViewImageCellLayout.Zoom;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        //FormHistoryPairing static method
        private static FormHistoryPairing m_instance;

        /// <summary>
        /// Creates the form on first call and returns that same object on every later call.
        /// </summary>
        public static FormHistoryPairing GetInstance()
        {
            if (m_instance == null)
                m_instance = new FormHistoryPairing();

            return m_instance;
        }

        /// <summary>
        /// Session under the last clicked or right-clicked row; null after a click outside any row.
        /// </summary>
        private Session _session;
        private List<Session> _sessions = new List<Session>();

        // Caches - lưu img thumbnail để load ts trả về cho DataGridView
        private Dictionary<int, Bitmap> _imageFrameIns = new Dictionary<int, Bitmap>();
        /// <summary>
        /// Thumbnails keyed by grid row index, not by session id, so both caches become stale
        /// whenever row order changes and must be disposed and cleared.
        /// </summary>
        private Dictionary<int, Bitmap> _imageFrameOuts = new Dictionary<int, Bitmap>();
        /// <summary>
        /// Parallel to _sessions: entry i holds the checkbox state and the display values for grid
        /// row i.
        /// </summary>
        private List<SessionRow> _rows = new List<SessionRow>();
        private List<PlateGroup> _plateGroups = new List<PlateGroup>();
        private string _sort = "desc";
        /// <summary>
        /// Column positions of the entry and exit image columns in the grid.
        /// </summary>
        private int COL_FRAME_IN = 2, COL_FRAME_OUT = 3;
        private string _excelPath = "";
        /// <summary>
        /// Full path of the image under the cursor when the context menu opened, or empty when the
        /// click was not on an image column.
        /// </summary>
        private string _imagePath="";

        /// <summary>
        /// Restores the export-path preference, sets both date pickers to today and fills the
        /// camera box with four entries, a count GetSeletedCamera relies on.
        /// </summary>
        private void FormSession_Load(object sender, EventArgs e)
        {
            if (TGMTregistry.GetInstance().ReadBool("exportFullpath", false))
            {
                rd_exportFullPath.Checked = true;
            }
            else
            {
                rd_exportFileName.Checked = true;
            }
            txt_fromDate.Value = DateTime.Now;
            txt_toDate.Value = DateTime.Now;
            cb_camera.Items.Clear();
            cb_camera.Items.Add("Camera 1");
            cb_camera.Items.Add("Camera 2");
            cb_camera.Items.Add("Camera 3");
            cb_camera.Items.Add("Camera 4");
            cb_camera.SelectAll();
        }

        private void FormSession_Shown(object sender, EventArgs e)
        {
            // Groups load first because LoadSessions maps cb_group's selected indices through
            // _plateGroups.
            LoadPlateGroup();
            LoadSessions();
        }

        #region Evenet Handler

        private void cb_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selection as comma-joined indices, for example "0,2", which
            // LoadPlateGroup parses back on the next load.
            TGMTregistry.GetInstance().SaveValue(Name + "selectedIndices", string.Join(",", cb_group.SelectedIndices));
            LoadSessions();
        }

        /// <summary>
        /// Only reverses the lists already loaded instead of querying again; _sort guards against
        /// reversing twice for the same order.
        /// </summary>
        private void rd_desc_CheckedChanged(object sender, EventArgs e)
        {
            string newSort = rd_asc.Checked ? "asc" : "desc";
            if (newSort == _sort) return;
            _sort = newSort;
            _sessions.Reverse();
            _rows.Reverse();
            // Thumbnails are disposed before the caches are cleared, since after the reversal
            // cached row 0 would show the image of what is now the last row.
            foreach (Bitmap thumb in _imageFrameIns.Values.Concat(_imageFrameOuts.Values))
                thumb.Dispose();
            _imageFrameOuts.Clear();
            _imageFrameIns.Clear();
            dataGridView1.Refresh();
        }

        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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
            // Both export radios share a group box, so this handler runs whenever the choice
            // changes in either direction.
            TGMTregistry.GetInstance().SaveValue("exportFullpath", rd_exportFullPath.Checked);
        }

        private void rd_allStatus_CheckedChanged(object sender, EventArgs e)
        {
            LoadSessions();
        }

        private void rd_checkedIn_CheckedChanged(object sender, EventArgs e)
        {
            LoadSessions();
        }

        private void rd_checkedOut_CheckedChanged(object sender, EventArgs e)
        {
            LoadSessions();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            // The count shown in the prompt is taken before any deletion; rows that are not ticked
            // are left alone.
            int selected = _rows.Count(r => r.IsChecked);
            if (MessageBox.Show($"Bạn có chắc muốn xóa {selected} dòng đã chọn?", "Xác nhận xóa",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            for (var i = 0; i < _rows.Count; i++)
            {
                SessionRow row = _rows[i];
                if (!row.IsChecked)
                    continue;
                // Each ticked row is deleted by its session id, and the grid is reloaded from the
                // store afterwards rather than edited in place.
                SessionMgr.DeleteSession(row.session.id);
            }
            LoadSessions();
        }

        /// <summary>
        /// Shows the message in red; timerClear blanks it after its 2000 ms interval.
        /// </summary>
        private void PrintError(string msg)
        {
            lblMessage.Text = msg;
            lblMessage.ForeColor = Color.Red;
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
            if (workerExport.IsBusy)
                return;
            // Builds a relative path under a report folder, named from both picker dates in
            // yyyy-MM-dd form, so exports for the same range overwrite each other.
            _excelPath = $@"report\lich_su_{txt_fromDate.Value.ToString("yyyy-MM-dd")}";
            _excelPath += $"__{txt_toDate.Value.ToString("yyyy-MM-dd")}";
            _excelPath += ".xlsx";
            try
            {
                // File.Delete does not throw when the file is missing; it throws when the file
                // cannot be removed, for example while another program holds it open, and the
                // export is then abandoned.
                File.Delete(_excelPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Có lỗi khi xuất excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An empty status means no status filter, mirroring LoadSessions.
            string status = "";
            if (rd_checkedIn.Checked)
            {
                status = "Trong bãi";
            }
            else if (rd_checkedOut.Checked)
            {
                status = "Đã về";
            }

            // The tuple's item order must match the cast in workerExport_DoWork: groups, cameras,
            // from date, to date, status, search text, full-path flag.
            circle1.Visible = true;
            // The filters are read here, on the form's thread, and handed to the worker.
            workerExport.RunWorkerAsync(Tuple.Create(PlateGroupMgr.GetSelectedGroup(_plateGroups, cb_group.SelectedIndices),
                GetSeletedCamera(), txt_fromDate.Value, txt_toDate.Value, status, txt_search.Text, rd_exportFullPath.Checked));
        }

        /// <summary>
        /// Sets checkout time to now and status to Status.DaVeNgoaiLe for each ticked session not
        /// already out.
        /// </summary>
        private void btn_checkout_Click(object sender, EventArgs e)
        {
            if (_rows.Count(r => r.IsChecked) == 0)
            {
                MessageBox.Show("Vui lòng chọn ít nhất 1 dòng để checkout", "Thông báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int total = 0;
            for (var i = 0; i < _rows.Count; i++)
            {
                SessionRow row = _rows[i];
                // Sessions already "Đã về" or DaVeNgoaiLe are skipped and not counted, so ticking
                // three rows where one is already out reports 2.
                if (!row.IsChecked || row.session.status == "Đã về" ||
                    row.session.status == Status.DaVeNgoaiLe)
                    continue;
                // The session is fetched again, and the grid is reloaded below to show it.
                Session session = SessionMgr.GetSession(row.session.id);
                session.checkoutTime = DateTime.Now;
                session.status = Status.DaVeNgoaiLe;
                session.Update();
                total++;
            }

            LoadSessions();
            PrintSuccess($"Đã checkout thành công {total} lượt xe");
        }


        /// <summary>
        /// On an image column, opens the image file with its default program; on any other column,
        /// opens PopupPlate for the session's plate and reloads the grid when the popup returns OK.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_session == null)
                return;
            if (e.ColumnIndex == COL_FRAME_IN)
            {
                if (File.Exists(Program.saveDir + _session.framePathIn))
                    System.Diagnostics.Process.Start(Program.saveDir + _session.framePathIn);
                return;
            }

            if (e.ColumnIndex == COL_FRAME_OUT)
            {
                if (File.Exists(Program.saveDir + _session.framePathOut))
                    System.Diagnostics.Process.Start(Program.saveDir + _session.framePathOut);
                return;
            }


            var p = new PopupPlate();
            // The entry plate is used unless it is empty, in which case the exit plate is used.
            Plate plate = PlateMgr.FindPlate(_session.alphanumericIn == ""
                ? _session.alphanumericOut
                : _session.alphanumericIn);
            DialogResult diaRe = p.ShowDialog(plate);
            if (diaRe == DialogResult.OK)
            {
                this.LoadSessions();
            }
        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on empty grid space clears the highlight left by an earlier click.
            if (dataGridView1.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None)
            {
                dataGridView1.ClearSelection();
            }
        }

        /// <summary>
        /// Records which session was clicked so the double-click handler can act on it; a click
        /// outside any row clears it.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int rowIndex = dataGridView1.HitTest(e.X, e.Y).RowIndex;
            int columnIndex = dataGridView1.HitTest(e.X, e.Y).ColumnIndex;

            if (rowIndex < 0)
            {
                _session = null;
                TGMTform.UnselectDatagridview(dataGridView1);
                return;
            }

            _session = _sessions[rowIndex];
        }

        /// <summary>
        /// Clicking anywhere in the checkbox column toggles the tick; in virtual mode setting the
        /// cell Value raises CellValuePushed, which updates the matching SessionRow.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _sessions.Count)
                return;

            if (e.ColumnIndex == 0)
            {
                DataGridViewCheckBoxCell chk = dataGridView1.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell;
                chk.Value = !(bool)chk.Value;
            }
        }

        /// <summary>
        /// Shows a hand cursor over the two image columns to signal that they open on double-click.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == COL_FRAME_IN)
            {
                dataGridView1.Cursor = Cursors.Hand;
                return;
            }

            if (e.ColumnIndex == COL_FRAME_OUT)
            {
                dataGridView1.Cursor = Cursors.Hand;
                return;
            }

            dataGridView1.Cursor = Cursors.Default;
        }
        #endregion
        #region dataGridView

        /// <summary>
        /// Receives committed edits; only column 0, the checkbox, changes state, and the delete
        /// button stays enabled while any row is ticked.
        /// </summary>
        private void dataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            SessionRow row = _rows[e.RowIndex];

            if (e.ColumnIndex == 0)
            {
                row.IsChecked = Convert.ToBoolean(e.Value);
            }

            btn_delete.Enabled = _rows.Any(r => r.IsChecked);
        }

        /// <summary>
        /// Column 0 comes from the row's tick, the two image columns come from the thumbnail
        /// caches, and every other column reads Values at the same index, since Values is laid out
        /// in grid column order.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _sessions.Count) return;
            Session session = _sessions[e.RowIndex];
            SessionRow row = _rows[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                e.Value = row.IsChecked;
                return;
            }

            if (e.ColumnIndex == COL_FRAME_IN)
            {
                // Image paths are stored relative to Program.saveDir.
                e.Value = this.LoadThumb(_imageFrameIns, e.RowIndex, Program.saveDir + session.framePathIn);
                return;
            }

            if (e.ColumnIndex == COL_FRAME_OUT)
            {
                e.Value = this.LoadThumb(_imageFrameOuts, e.RowIndex, Program.saveDir + session.framePathOut);
                return;
            }

            e.Value = row.Values[e.ColumnIndex];
        }

        /// <summary>
        /// Draws the checkbox itself, centred and 20 pixels square, instead of the grid's default
        /// check cell.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int cbSize = 20;
            // The box is centred in the cell; for example, a 40-pixel column gives an offset of 10
            // and a box 20 pixels wide, and a 100-pixel row an offset of 40.
            int cbOffset = (e.CellBounds.Width - cbSize) / 2;
            int cbOffsetY = (e.CellBounds.Height - cbSize) / 2;

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 &&
                dataGridView1.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // The cell Value here is supplied by CellValueNeeded from the row's IsChecked
                // flag.
                bool check = (bool)dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                e.PaintBackground(e.CellBounds, true);

                ControlPaint.DrawCheckBox(
                    e.Graphics,
                    e.CellBounds.X + cbOffset,
                    e.CellBounds.Y + cbOffsetY,
                    e.CellBounds.Width - 2 * cbOffset,
                    e.CellBounds.Height - 2 * cbOffsetY,
                    check ? ButtonState.Checked : ButtonState.Normal);

                // Marking the event handled stops the grid from painting its own checkbox over
                // this one.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Colours each row by its status string at index 6 of Values: green for "Đã về", pink for
        /// Status.DaVeNgoaiLe, white otherwise.
        /// </summary>
        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            string statusVal = _rows[e.RowIndex].Values[6].ToString();
            if (statusVal == "Đã về")
            {
                dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGreen;
            }
            else if (statusVal == Status.DaVeNgoaiLe)
            {
                dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Pink;
            }
            else
            {
                dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Commits a checkbox change at once so CellValuePushed runs without the user leaving the
        /// cell.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion
        #region Context Menu

        /// <summary>
        /// Finds the row and column under the mouse when the menu opens; outside any row the menu
        /// is cancelled, and on a non-image column the path is left empty so the menu items do
        /// nothing.
        /// </summary>
        private void menu1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var pClient = dataGridView1.PointToClient(Cursor.Position);
            int rowIndex = dataGridView1.HitTest(pClient.X, pClient.Y).RowIndex;
            int columnIndex = dataGridView1.HitTest(pClient.X, pClient.Y).ColumnIndex;

            if (rowIndex < 0)
            {
                _session = null;
                e.Cancel = true;
                return;
            }

            _session = _sessions[rowIndex];

            if (columnIndex == COL_FRAME_IN)
            {
                _imagePath = Program.saveDir + _session.framePathIn;
            }
            else if (columnIndex == COL_FRAME_OUT)
            {
                _imagePath = Program.saveDir + _session.framePathOut;
            }
            else
            {
                _imagePath = "";
            }
        }

        private void btn_copyImage_Click(object sender, EventArgs e)
        {
            if (_imagePath == "") return;
            // The stored path may be relative to the working directory, so it is made absolute
            // before going to the clipboard or the shell.
            string fullPath = Path.GetFullPath(_imagePath);
            // Putting the file on the clipboard as a drop list lets it be pasted as a file copy,
            // not as text.
            Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection { fullPath });
            PrintSuccess("Copied! Now open any folder and press Ctrl+V to paste.");
        }

        private void btn_copyImgPath_Click(object sender, EventArgs e)
        {
            if (_imagePath == "") return;
            string fullPath = Path.GetFullPath(_imagePath);
            Clipboard.SetText(fullPath);
            PrintSuccess("Image path copied to clipboard");
        }

        private void btn_openImage_Click(object sender, EventArgs e)
        {
            if (_imagePath == "") return;
            string fullPath = Path.GetFullPath(_imagePath);
            System.Diagnostics.Process.Start(fullPath);
        }

        private void btn_openInFolder_Click(object sender, EventArgs e)
        {
            if (_imagePath == "") return;
            string fullPath = Path.GetFullPath(_imagePath);
            // /select highlights the file in explorer
            string args = $"/select, \"{fullPath}\"";
            System.Diagnostics.Process.Start("explorer.exe", args);
        }

        #endregion
        /// <summary>
        /// Runs on a worker thread and reads no controls: the filters arrive in e.Argument, and
        /// _excelPath was set before RunWorkerAsync, with IsBusy stopping a second export from
        /// changing it mid-run.
        /// </summary>
        private void workerExport_DoWork(object sender, DoWorkEventArgs e)
        {
            var filter = (Tuple<List<int>, List<int>, DateTime, DateTime, string, string, bool>)e.Argument;
            bool rs = SessionMgr.ExportExcel(_excelPath, filter.Item1, filter.Item2, filter.Item3, filter.Item4,
                filter.Item5,
                filter.Item6, filter.Item7);
            e.Result = rs;
        }

        /// <summary>
        /// Runs back on the form's thread, so it can hide the spinner and show dialogs.
        /// </summary>
        private void workerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            circle1.Visible = false;
            if ((bool)e.Result == false)
            {
                MessageBox.Show("Có thể file excel đang mở, vui lòng kiểm tra lại", "Xuất file excel thất bại",
                    MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show("Bạn có muốn mở file excel?", "Save thành công", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(_excelPath);
            }
        }

        /// <summary>
        /// Fills cb_group and _plateGroups in the same order, so item i in the box is group i in
        /// the list; index 0 is a placeholder group with id -1 for plates that have no group.
        /// </summary>
        private void LoadPlateGroup()
        {
            cb_group.Items.Clear();
            _plateGroups.Clear();
            _plateGroups.Add(new PlateGroup(-1, "Chưa có nhóm", false, false, ""));
            cb_group.Items.Add("Chưa có nhóm");
            string query = $"select * from PlateGroup where isDeleted='0'";
            DataSet ds = TGMTsqlite.GetInstance().LoadData(query);
            // When the query fails or returns no groups, the method returns before restoring the
            // saved selection.
            if (ds == null)
                return;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
                return;

            foreach (DataRow row in dt.Rows)
            {
                PlateGroup plateGroup = new PlateGroup(row);
                _plateGroups.Add(plateGroup);
                cb_group.Items.Add(plateGroup.name);
            }

            // Restores the selection saved by cb_group_SelectedIndexChanged, for example "0,2"
            // gives indices 0 and 2; with nothing saved every group is selected.
            string selectedStr = TGMTregistry.GetInstance().ReadString(Name + "selectedIndices", "");
            if (!string.IsNullOrEmpty(selectedStr))
            {
                string[] strArr = selectedStr.Split(',');
                int[] indices = new int[strArr.Length];
                for (int i = 0; i < strArr.Length; i++)
                {
                    indices[i] = int.Parse(strArr[i]);
                }

                cb_group.SelectedIndices = indices.ToList();
            }
            else
            {
                cb_group.SelectAll();
            }
        }

        /// <summary>
        /// Clears the grid, lists and thumbnails, queries sessions with the current filters, builds
        /// one SessionRow per session and finally sets RowCount, which makes the grid start
        /// requesting cell values.
        /// </summary>
        public void LoadSessions()
        {
            lblMessage.Text = "";
            btn_export.Enabled = false;
            _sessions.Clear();

            dataGridView1.Rows.Clear();

            foreach (Bitmap thumb in _imageFrameIns.Values.Concat(_imageFrameOuts.Values))
                thumb.Dispose();
            _imageFrameOuts.Clear();
            _imageFrameIns.Clear();
            _rows.Clear();
            lbl_count.Text = "0";

            DateTime fromDate = txt_fromDate.Value;
            DateTime toDate = txt_toDate.Value;
            List<int> groupIDs = PlateGroupMgr.GetSelectedGroup(_plateGroups, cb_group.SelectedIndices);

            // An empty status means no status filter. This mapping is repeated in
            // btn_export_Click, so the two must be kept in step.
            string status = "";
            if (rd_checkedIn.Checked)
            {
                status = "Trong bãi";
            }
            else if (rd_checkedOut.Checked)
            {
                status = "Đã về";
            }

            List<int> cameraIDs = GetSeletedCamera();
            _sessions = SessionMgr.LoadSessions(groupIDs, cameraIDs, fromDate, toDate, status, txt_search.Text);
            // With no results the export button stays disabled, the count stays 0 and an error is
            // shown.
            if (_sessions.Count == 0)
            {
                PrintError("Không tìm thấy kết quả");
                return;
            }

            for (var i = 0; i < _sessions.Count; i++)
            {
                Session session = _sessions[i];
                // Entry values are preferred for display and exit values are used when the entry
                // ones are empty.
                string text = session.textIn == "" ? session.textOut : session.textIn;
                string plate = session.alphanumericIn == "" ? session.alphanumericOut : session.alphanumericIn;

                // Row numbers are assigned before any reversal, so with three sessions in
                // descending order the grid shows 3, 2, 1 from the top.
                _rows.Add(new SessionRow
                {
                    session = session,
                    Values = new object[]
                    {
                        "",
                        i + 1,
                        "",
                        "",
                        text,
                        plate,
                        session.status,
                        session.groupName,
                        session.checkinTime.ToString("dd/MM/yyyy HH:mm:ss"),
                        session.checkoutTime?.ToString("dd/MM/yyyy HH:mm:ss"),
                        session.cameraID,
                        session.sentToCloud ? "Thành công" : ""
                    }
                });
            }

            // Sessions are reversed after loading when descending order is selected, and both
            // lists are reversed together to keep their indices aligned.
            if (rd_desc.Checked)
            {
                _sessions.Reverse();
                _rows.Reverse();
                _sort = "desc";
            }

            dataGridView1.RowCount = _sessions.Count;
            btn_export.Enabled = _sessions.Count > 0;
            lbl_count.Text = _sessions.Count.ToString();
            TGMTform.UnselectDatagridview(dataGridView1);

            btn_export.Enabled = _sessions.Count > 0;
        }

        /// <summary>
        /// Returns the cached thumbnail for the row, or loads the image, scales it to 100 pixels
        /// high to match the grid's row height and caches it; a missing or unreadable file yields
        /// null, which leaves the cell empty and is not cached, so it is retried on the next
        /// repaint.
        /// </summary>
        private Bitmap LoadThumb(Dictionary<int, Bitmap> imageList, int rowIndex, string imagePath)
        {
            if (imageList.ContainsKey(rowIndex))
                return imageList[rowIndex];
            if (!File.Exists(imagePath))
                return null;
            try
            {
                Image img = Image.FromFile(imagePath);
                Bitmap thumb = (Bitmap)TGMTimage.ResizeImageByHeight(img, 100);
                // Only the scaled copy is kept; the full-size image is released straight away.
                img.Dispose();
                imageList[rowIndex] = thumb;
                return thumb;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Converts the selected camera items to camera numbers by adding one to each index, so
        /// items 0 and 2 give cameras 1 and 3; selecting none or all four items returns an empty
        /// list.
        /// </summary>
        private List<int> GetSeletedCamera()
        {
            List<int> list = new List<int>();
            if (cb_camera.SelectedIndices.Count == 0 || cb_camera.SelectedIndices.Count == 4)
            {
                return list;
            }

            for (var i = 0; i < cb_camera.SelectedIndices.Count; i++)
            {
                list.Add(cb_camera.SelectedIndices[i] + 1);
            }

            return list;
        }
    }
}
