/*
 * Shows stored plate records in a virtual-mode grid, filtered by the groups chosen in cb_group and
 * the search text, and supports checkbox deletion, import, Excel export on a background worker,
 * and a context menu for each row's pictures. LoadPlates rebuilds _plates and _rows as parallel
 * lists, so index i in both is grid row i. CellValueNeeded reads those lists by row index and
 * fetches thumbnails lazily through LoadThumb, caching them per row index. Reordering or reloading
 * must therefore reverse or rebuild both lists together and dispose and clear both thumbnail
 * caches. Mouse clicks and menu opening record the hit row in _plate and _imagePath, which the
 * double-click handler and the menu items then act on. Group selection and export mode are stored
 * through TGMTregistry so they carry across sessions.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Collections.Specialized;
using WelsaTro;
using TrackingANPR.SQL;

namespace TrackingANPR
{
    public class FormPlate : Form
    {
        /// <summary>
        /// Plate under the last mouse click or context-menu opening, taken from _plates by
        /// hit-tested row index; null when the click missed every row.
        /// </summary>
        private Plate _plate;
        private PlateGroup _group;
        /// <summary>
        /// Shared instance handed out by GetInstance, created on its first call.
        /// </summary>
        private static FormPlate m_instance;
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView1;
        private Timer timerClear;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblMessage;
        private System.ComponentModel.BackgroundWorker workerExport;
        private Panel panelLogo;
        private TGMTcontrols.RoundedTextBox txt_search;
        private Label lbl_count;
        private Label label1;
        private TGMTcontrols.ColorGroupBox colorGroupBox1;
        private RadioButton rd_exportFileName;
        private RadioButton rd_exportFullPath;
        private TGMTcontrols.DefaultButton btn_export;
        private TGMTcontrols.Radio rd_desc;
        private TGMTcontrols.Radio rd_asc;
        private TGMTcontrols.ProcessingControl circle1;
        private ContextMenuStrip menu1;
        private ToolStripMenuItem btn_copyImage;
        private ToolStripMenuItem btn_copyImgPath;
        private ToolStripMenuItem btn_openImage;
        private ToolStripMenuItem btn_openInFolder;
        private TGMTcontrols.Controls.SelectBox cb_group;
        private TGMTcontrols.DefaultButton btn_import;
        private TGMTcontrols.DangerButton btn_delete;
        private DataGridViewCheckBoxColumn Column13;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewImageColumn Column9;
        private DataGridViewImageColumn Column8;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column7;
        /// <summary>
        /// Plates in display order; entry i backs grid row i and pairs with _rows[i].
        /// </summary>
        private List<Plate> _plates = new List<Plate>();
        private List<PlateGroup> _plateGroups = new List<PlateGroup>();
        /// <summary>
        /// Thumbnail caches keyed by displayed row index, not by plate, so a cached bitmap is only
        /// valid while the row order stays the same.
        /// </summary>
        private Dictionary<int, Bitmap> _imagePlates = new Dictionary<int, Bitmap>();
        private Dictionary<int, Bitmap> _imageFrames = new Dictionary<int, Bitmap>();
        /// <summary>
        /// Per-row cell values and checkbox state, kept parallel to _plates.
        /// </summary>
        private List<PlateRow> _rows = new List<PlateRow>();
        /// <summary>
        /// Order currently applied to _plates and _rows, "asc" or "desc"; compared against the
        /// radio state so the lists are reversed only on a real change.
        /// </summary>
        private string _sort = "desc";
        /// <summary>
        /// Grid column indices, fixed by the AddRange order in InitializeComponent: 0 checkbox, 1
        /// sequence number, 2 frame picture, 3 plate picture, 6 group. The Values array built in
        /// LoadPlates follows the same order.
        /// </summary>
        private int COL_FRAME = 2;
        private int COL_PLATE = 3;
        private int COL_GROUP = 6;
        /// <summary>
        /// Set by btn_export_Click before the worker starts; read again by DoWork and by the
        /// completion handler to open the file.
        /// </summary>
        private string _excelPath = "";
        /// <summary>
        /// Set by menu1_Opening; empty when the menu was opened over a non-image column, which
        /// makes every menu action return without doing anything.
        /// </summary>
        private string _imagePath = "";

        public FormPlate()
        {
            InitializeComponent();
            // In virtual mode the grid stores no cell values; it requests them through
            // CellValueNeeded and reports edits through CellValuePushed.
            dataGridView1.VirtualMode = true;
            TGMTform.SetDoubleBuffer(dataGridView1);
            // Zoom scales each thumbnail to fit its cell while keeping its aspect ratio.
            if (dataGridView1.Columns[COL_FRAME] is DataGridViewImageColumn c)
            {
                c.ImageLayout = DataGridViewImageCellLayout.Zoom;
            }
            if (dataGridView1.Columns[COL_PLATE] is DataGridViewImageColumn col)
            {
                col.ImageLayout = DataGridViewImageCellLayout.Zoom;
            }
        }

        /// <summary>
        /// Returns the same form object on every call after the first.
        /// </summary>
        public static FormPlate GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FormPlate();
            }
            return m_instance;
        }

        private void FormPlate_Load(object sender, EventArgs e)
        {
            // Defaults to false, so the file-name-only option is selected when nothing has been
            // saved.
            if (TGMTregistry.GetInstance().ReadBool("exportFullpath", false))
            {
                this.rd_exportFullPath.Checked = true;
            }
            else
            {
                this.rd_exportFileName.Checked = true;
            }
        }

        private void FormPlate_Shown(object sender, EventArgs e)
        {
            // Groups must be loaded first, because LoadPlates builds its group filter from
            // _plateGroups and cb_group.SelectedIndices.
            LoadPlateGroup();
            LoadPlates();
        }

        private void cb_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored as a comma list, e.g. indices 0 and 2 become "0,2", under the form's Name
            // plus "selectedIndices"; LoadPlateGroup parses it back.
            TGMTregistry.GetInstance().SaveValue(this.Name + "selectedIndices", string.Join(",", cb_group.SelectedIndices));
        }

        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LoadPlates();
            }
        }

        private void rd_exportFullPath_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when FormPlate_Load sets the radio, which writes back the same value it
            // just read.
            TGMTregistry.GetInstance().SaveValue("exportFullpath", rd_exportFullPath.Checked);
        }

        private void PrintError(string msg)
        {
            lblMessage.Text = msg;
            lblMessage.ForeColor = Color.Red;
            // timerClear has a 2000 ms interval, so the status message disappears about two
            // seconds later.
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
            // Stopping first makes the timer fire once per message instead of repeatedly.
            timerClear.Stop();
            lblMessage.Text = "";
        }

        private void txt_search_OnButtonClick(object sender, EventArgs e)
        {
            LoadPlates();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            // With no rows checked the prompt still appears, and confirming only reloads the list.
            int count = _rows.Count(r => r.IsChecked);
            if (MessageBox.Show("Bạn có chắc muốn xóa " + count + " dòng đã chọn?", "Xác nhận xóa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                for (int i = 0; i < _rows.Count; i++)
                {
                    PlateRow plateRow = _rows[i];
                    if (plateRow.IsChecked)
                    {
                        plateRow.plate.Delete();
                    }
                }
                // Reloading rebuilds _rows, so every checkbox starts unchecked again.
                LoadPlates();
            }
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            PopupImportPlate popupImportPlate = new PopupImportPlate();
            // The list is reloaded only when the import dialog returns OK.
            if (popupImportPlate.ShowDialog() == DialogResult.OK)
            {
                LoadPlates();
            }
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            // Relative path, so it resolves against the current working directory.
            _excelPath = "report\\" + "danh_sach_bien_so.xlsx";
            try
            {
                // Removes the previous export; a missing report folder or a file held open
                // elsewhere throws here and stops the export with a message.
                File.Delete(_excelPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Có lỗi khi xuất excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The button stays disabled until RunWorkerCompleted, which also keeps RunWorkerAsync
            // from being called while the worker is still busy.
            btn_export.Enabled = false;
            circle1.Visible = true;
            // The filters are read here, on the form's thread, and handed to the worker.
            workerExport.RunWorkerAsync(Tuple.Create(PlateGroupMgr.GetSelectedGroup(_plateGroups, cb_group.SelectedIndices), txt_search.Text, rd_exportFullPath.Checked));
        }

        private void rd_desc_CheckedChanged(object sender, EventArgs e)
        {
            // Only rd_desc is wired to this handler; it reads rd_asc to get the newly chosen
            // order.
            string sort = rd_asc.Checked ? "asc" : "desc";
            if (sort != _sort)
            {
                _sort = sort;
                // Both lists are reversed together so they stay parallel. With plates A, B, C, row
                // 0 shows C afterwards, while _imagePlates[0] still holds A's thumbnail, so both
                // caches are disposed and cleared.
                _plates.Reverse();
                _rows.Reverse();
                foreach (Bitmap thumb in _imagePlates.Values.Concat(_imageFrames.Values))
                    thumb.Dispose();
                _imagePlates.Clear();
                _imageFrames.Clear();
                // Refresh repaints every visible cell, which requests values again through
                // CellValueNeeded and reloads the thumbnails.
                dataGridView1.Refresh();
            }
        }

        /// <summary>
        /// Opens the plate or frame picture on those columns and the details popup on any other
        /// column. It acts on _plate, set by the MouseClick that comes before the double click,
        /// not on e.RowIndex.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_plate == null)
            {
                return;
            }
            if (e.ColumnIndex == COL_PLATE)
            {
                // The stored path is appended to Program.saveDir; when the file is absent, nothing
                // happens.
                if (File.Exists(Program.saveDir + _plate.platePath))
                {
                    Process.Start(Program.saveDir + _plate.platePath);
                }
            }
            else if (e.ColumnIndex == COL_FRAME)
            {
                if (File.Exists(Program.saveDir + _plate.framePath))
                {
                    Process.Start(Program.saveDir + _plate.framePath);
                }
            }
            else
            {
                PopupPlate popupPlate = new PopupPlate();
                if (popupPlate.ShowDialog(_plate) == DialogResult.OK)
                {
                    // Reloads only when the popup returns OK.
                    LoadPlates();
                }
            }
        }

        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            // HitTest gives -1 for headers and empty space below the rows.
            int rowIndex = dataGridView1.HitTest(e.X, e.Y).RowIndex;
            if (rowIndex < 0)
            {
                _plate = null;
                // Clearing _plate makes a following double click do nothing.
                TGMTform.UnselectDatagridview(dataGridView1);
            }
            else
            {
                _plate = _plates[rowIndex];
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Filters out header clicks, which arrive with row index -1.
            if (e.RowIndex < 0 || e.RowIndex >= _plates.Count)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                DataGridViewCheckBoxCell checkBoxCell = dataGridView1.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell;
                // The grid is read-only, so the box is toggled here; in virtual mode, setting
                // Value raises CellValuePushed, which stores the new state in _rows.
                checkBoxCell.Value = !(bool)checkBoxCell.Value;
            }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Hand cursor over the two picture columns that open a file on double click.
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

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _plates.Count)
            {
                return;
            }
            Plate plate = _plates[e.RowIndex];
            PlateRow plateRow = _rows[e.RowIndex];
            // The checkbox and picture columns return early, so the empty placeholders at
            // positions 0, 2 and 3 of Values are never shown.
            if (e.ColumnIndex == 0)
            {
                e.Value = plateRow.IsChecked;
                return;
            }
            if (e.ColumnIndex == COL_PLATE)
            {
                e.Value = LoadThumb(_imagePlates, e.RowIndex, Program.saveDir + plate.platePath);
                return;
            }
            if (e.ColumnIndex == COL_FRAME)
            {
                e.Value = LoadThumb(_imageFrames, e.RowIndex, Program.saveDir + plate.framePath);
                return;
            }
            // Values has one entry per column, so the column index selects the matching field
            // directly.
            e.Value = plateRow.Values[e.ColumnIndex];
        }

        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
            {
                // Commits an edit immediately so the value is pushed without the user leaving the
                // cell.
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            PlateRow plateRow = _rows[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                plateRow.IsChecked = Convert.ToBoolean(e.Value);
            }
            // Delete is enabled only while at least one row is checked.
            btn_delete.Enabled = _rows.Any(r => r.IsChecked);
        }

        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            PlateRow row = _rows[e.RowIndex];
            // Plates whose group_id matches no loaded group, or the placeholder group created with
            // showColor false, get no colour.
            PlateGroup plateGroup = _plateGroups.FirstOrDefault(g => g.id == row.plate.group_id);
            if (plateGroup != null && plateGroup.showColor)
            {
                // plate group colours are stored as HTML colour strings, for example "#FF0000".
                Color color = ColorTranslator.FromHtml(plateGroup.color);
                dataGridView1.Rows[e.RowIndex].Cells[COL_GROUP].Style.BackColor = color;
            }
            else
            {
                // Reset explicitly because the cell style stays attached to the row and would
                // otherwise keep an earlier colour.
                dataGridView1.Rows[e.RowIndex].Cells[COL_GROUP].Style.BackColor = Color.Empty;
            }
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Draws a 20 px box centred in the cell. For the 50 px checkbox column the side inset
            // is (50 - 20) / 2 = 15, and for a 100 px row the top inset is 40.
            int boxSize = 20;
            int offsetX = (e.CellBounds.Width - boxSize) / 2;
            int offsetY = (e.CellBounds.Height - boxSize) / 2;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dataGridView1.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // In virtual mode this Value comes from CellValueNeeded, that is, from the row's
                // IsChecked.
                bool value = (bool)dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                e.PaintBackground(e.CellBounds, true);
                ControlPaint.DrawCheckBox(e.Graphics, e.CellBounds.X + offsetX, e.CellBounds.Y + offsetY, e.CellBounds.Width - 2 * offsetX, e.CellBounds.Height - 2 * offsetY, value ? ButtonState.Checked : ButtonState.Normal);
                // Handled stops the grid from drawing its default checkbox on top of this one.
                e.Handled = true;
            }
        }

        private void menu1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cursor.Position is in screen coordinates and must be converted to grid coordinates
            // before hit testing.
            Point point = dataGridView1.PointToClient(Cursor.Position);
            int rowIndex = dataGridView1.HitTest(point.X, point.Y).RowIndex;
            int columnIndex = dataGridView1.HitTest(point.X, point.Y).ColumnIndex;
            if (rowIndex < 0)
            {
                _plate = null;
                // Cancelling keeps the menu from appearing outside the rows.
                e.Cancel = true;
                return;
            }
            _plate = _plates[rowIndex];
            if (columnIndex == COL_FRAME)
            {
                _imagePath = Program.saveDir + _plate.framePath;
            }
            else if (columnIndex == COL_PLATE)
            {
                _imagePath = Program.saveDir + _plate.platePath;
            }
            else
            {
                _imagePath = "";
            }
        }

        private void btn_copyImage_Click(object sender, EventArgs e)
        {
            if (_imagePath == "")
            {
                return;
            }
            string fullPath = System.IO.Path.GetFullPath(_imagePath);
            // A file drop list puts the file itself on the clipboard, so Explorer pastes a copy of
            // the image.
            Clipboard.SetFileDropList(new StringCollection
            {
                fullPath
            });
            PrintSuccess("Copied! Now open any folder and press Ctrl+V to paste.");
        }

        private void btn_copyImgPath_Click(object sender, EventArgs e)
        {
            if (_imagePath == "")
            {
                return;
            }
            // GetFullPath turns a relative path into an absolute one against the current
            // directory.
            Clipboard.SetText(System.IO.Path.GetFullPath(_imagePath));
            PrintSuccess("Image path copied to clipboard");
        }

        private void btn_openImage_Click(object sender, EventArgs e)
        {
            if (_imagePath == "")
            {
                return;
            }
            Process.Start(System.IO.Path.GetFullPath(_imagePath));
        }

        private void btn_openInFolder_Click(object sender, EventArgs e)
        {
            if (_imagePath == "")
            {
                return;
            }
            string fullPath = System.IO.Path.GetFullPath(_imagePath);
            // Explorer's /select option opens the folder with the file highlighted; the quotes
            // keep a path with spaces together as one argument.
            string arguments = "/select, \"" + fullPath + "\"";
            Process.Start("explorer.exe", arguments);
        }

        private void workerExport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so it works only from the tuple captured on the form's
            // thread and from _excelPath.
            var filter = (Tuple<List<int>, string, bool>)e.Argument;
            // ExportExcel's boolean result is passed through to the completion handler.
            e.Result = PlateMgr.ExportExcel(_excelPath, filter.Item1, filter.Item2, filter.Item3);
        }

        private void workerExport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the form's thread; the button and spinner are restored before the result is
            // checked, so they return on failure too.
            circle1.Visible = false;
            btn_export.Enabled = true;
            if (!(bool)e.Result)
            {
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
            cb_group.Items.Clear();
            _plateGroups.Clear();
            // Placeholder group with id -1 at index 0, so combo index i always matches
            // _plateGroups[i], which GetSelectedGroup depends on.
            _plateGroups.Add(new PlateGroup(-1, "Chưa có nhóm", false, false, ""));
            cb_group.Items.Add("Chưa có nhóm");
            string query = "select * from PlateGroup where isDeleted='0'";
            DataSet dataSet = TGMTsqlite.GetInstance().LoadData(query);
            if (dataSet == null)
            {
                // A failed query or an empty table returns before the saved selection is restored,
                // leaving only the placeholder item.
                return;
            }
            DataTable dataTable = dataSet.Tables[0];
            if (dataTable.Rows.Count == 0)
            {
                return;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                PlateGroup plateGroup = new PlateGroup(row);
                _plateGroups.Add(plateGroup);
                cb_group.Items.Add(plateGroup.name);
            }
            string selectedIndices = TGMTregistry.GetInstance().ReadString(this.Name + "selectedIndices", "");
            if (!string.IsNullOrEmpty(selectedIndices))
            {
                string[] parts = selectedIndices.Split(',');
                int[] indices = new int[parts.Length];
                for (int i = 0; i < parts.Length; i++)
                {
                    indices[i] = int.Parse(parts[i]);
                }
                cb_group.SelectedIndices = indices.ToList();
            }
            else
            {
                // With nothing saved, every group, including the placeholder, starts selected.
                cb_group.SelectAll();
            }
        }

        public void LoadPlates()
        {
            lblMessage.Text = "";
            btn_export.Enabled = false;
            _plates.Clear();
            dataGridView1.Rows.Clear();
            // Bitmaps from the previous result are disposed before the caches are cleared, so
            // their resources are released.
            foreach (Bitmap thumb in _imagePlates.Values.Concat(_imageFrames.Values))
                thumb.Dispose();
            _imagePlates.Clear();
            _imageFrames.Clear();
            _rows.Clear();
            List<int> groupIDs = PlateGroupMgr.GetSelectedGroup(_plateGroups, cb_group.SelectedIndices);
            _plates = PlateMgr.LoadPlates(groupIDs, txt_search.Text);
            for (int i = 0; i < _plates.Count; i++)
            {
                Plate plate = _plates[i];
                // The sequence number i + 1 is assigned before any reversal, so in descending
                // order three plates show 3, 2, 1 from the top.
                _rows.Add(new PlateRow
                {
                    Values = new object[]
                    {
                    "",
                    i + 1,
                    "",
                    "",
                    plate.text,
                    plate.alphanumeric,
                    plate.groupName,
                    plate.count,
                    plate.lastAppear.ToString("dd/MM/yyyy HH:mm:ss"),
                    plate.vehicleType,
                    plate.fullName,
                    plate.phone,
                    plate.note
                    },
                    IsChecked = false,
                    plate = plate
                });
            }
            // The order PlateMgr returns is treated as ascending, and descending is obtained by
            // reversing both lists.
            if (rd_desc.Checked)
            {
                _plates.Reverse();
                _rows.Reverse();
                _sort = "desc";
            }
            // Setting RowCount creates the virtual rows; their cells are then filled on demand
            // through CellValueNeeded.
            dataGridView1.RowCount = _plates.Count;
            btn_export.Enabled = _plates.Count > 0;
            lbl_count.Text = _plates.Count.ToString();
            TGMTform.UnselectDatagridview(dataGridView1);
            btn_export.Enabled = _plates.Count > 0;
        }

        /// <summary>
        /// Returns the cached thumbnail for the row if one exists, otherwise null for a missing or
        /// unreadable file. Null leaves the cell empty, and nothing is cached, so the load is tried
        /// again the next time the cell is requested.
        /// </summary>
        private Bitmap LoadThumb(Dictionary<int, Bitmap> imageList, int rowIndex, string imagePath)
        {
            if (imageList.ContainsKey(rowIndex))
            {
                return imageList[rowIndex];
            }
            if (!File.Exists(imagePath))
            {
                return null;
            }
            try
            {
                Image image = Image.FromFile(imagePath);
                // Resized to 100 px high to match the grid's 100 px row template height.
                Bitmap bitmap = (Bitmap)TGMTimage.ResizeImageByHeight(image, 100);
                // Disposing the full-size image releases the lock that Image.FromFile keeps on the
                // file.
                image.Dispose();
                imageList[rowIndex] = bitmap;
                return bitmap;
            }
            catch
            {
                return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu and the timer created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler used above; the order of the column
        /// AddRange call sets the indices that COL_FRAME, COL_PLATE and COL_GROUP rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPlate));
            DataGridViewCellStyle lastAppearStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle vehicleTypeStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.menu1 = new ContextMenuStrip(this.components);
            this.btn_copyImage = new ToolStripMenuItem();
            this.btn_copyImgPath = new ToolStripMenuItem();
            this.btn_openImage = new ToolStripMenuItem();
            this.btn_openInFolder = new ToolStripMenuItem();
            this.timerClear = new Timer(this.components);
            this.statusStrip1 = new StatusStrip();
            this.lblMessage = new ToolStripStatusLabel();
            this.workerExport = new System.ComponentModel.BackgroundWorker();
            this.panelLogo = new Panel();
            this.btn_import = new TGMTcontrols.DefaultButton();
            this.cb_group = new TGMTcontrols.Controls.SelectBox();
            this.rd_desc = new TGMTcontrols.Radio();
            this.rd_asc = new TGMTcontrols.Radio();
            this.colorGroupBox1 = new TGMTcontrols.ColorGroupBox();
            this.circle1 = new TGMTcontrols.ProcessingControl();
            this.rd_exportFileName = new RadioButton();
            this.rd_exportFullPath = new RadioButton();
            this.btn_export = new TGMTcontrols.DefaultButton();
            this.txt_search = new TGMTcontrols.RoundedTextBox();
            this.lbl_count = new Label();
            this.label1 = new Label();
            this.btn_delete = new TGMTcontrols.DangerButton();
            this.Column13 = new DataGridViewCheckBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewImageColumn();
            this.Column8 = new DataGridViewImageColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.menu1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelLogo.SuspendLayout();
            this.colorGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.FromArgb(195, 217, 244);
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Segoe UI", 11F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column13,
            this.Column1,
            this.Column9,
            this.Column8,
            this.Column2,
            this.Column3,
            this.Column12,
            this.Column11,
            this.Column4,
            this.Column6,
            this.Column5,
            this.Column10,
            this.Column7});
            this.dataGridView1.ContextMenuStrip = this.menu1;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = defaultStyle;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.GridColor = Color.FromArgb(172, 200, 235);
            this.dataGridView1.Location = new Point(0, 94);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Segoe UI", 11F);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new Font("Segoe UI", 11F);
            this.dataGridView1.RowTemplate.Height = 100;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new Size(1107, 429);
            this.dataGridView1.TabIndex = 13;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dataGridView1.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridView1_CellValuePushed);
            this.dataGridView1.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            this.dataGridView1.MouseClick += new MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // menu1
            // 
            this.menu1.Font = new Font("Segoe UI", 9F);
            this.menu1.ImageScalingSize = new Size(20, 20);
            this.menu1.Items.AddRange(new ToolStripItem[] {
            this.btn_copyImage,
            this.btn_copyImgPath,
            this.btn_openImage,
            this.btn_openInFolder});
            this.menu1.Name = "_ctxtMnu";
            this.menu1.Size = new Size(182, 100);
            this.menu1.Opening += new System.ComponentModel.CancelEventHandler(this.menu1_Opening);
            // 
            // btn_copyImage
            // 
            this.btn_copyImage.Font = new Font("Segoe UI", 10F);
            this.btn_copyImage.Name = "btn_copyImage";
            this.btn_copyImage.Size = new Size(181, 24);
            this.btn_copyImage.Text = "Copy image";
            this.btn_copyImage.Click += new EventHandler(this.btn_copyImage_Click);
            // 
            // btn_copyImgPath
            // 
            this.btn_copyImgPath.Font = new Font("Segoe UI", 10F);
            this.btn_copyImgPath.Name = "btn_copyImgPath";
            this.btn_copyImgPath.Size = new Size(181, 24);
            this.btn_copyImgPath.Text = "Copy image path";
            this.btn_copyImgPath.Click += new EventHandler(this.btn_copyImgPath_Click);
            // 
            // btn_openImage
            // 
            this.btn_openImage.Font = new Font("Segoe UI", 10F);
            this.btn_openImage.Name = "btn_openImage";
            this.btn_openImage.Size = new Size(181, 24);
            this.btn_openImage.Text = "Open image";
            this.btn_openImage.Click += new EventHandler(this.btn_openImage_Click);
            // 
            // btn_openInFolder
            // 
            this.btn_openInFolder.Font = new Font("Segoe UI", 10F);
            this.btn_openInFolder.Name = "btn_openInFolder";
            this.btn_openInFolder.Size = new Size(181, 24);
            this.btn_openInFolder.Text = "Open in folder";
            this.btn_openInFolder.Click += new EventHandler(this.btn_openInFolder_Click);
            // 
            // timerClear
            // 
            this.timerClear.Interval = 2000;
            this.timerClear.Tick += new EventHandler(this.timerClear_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.lblMessage});
            this.statusStrip1.Location = new Point(0, 523);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1107, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font("Segoe UI", 10F);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(0, 17);
            // 
            // workerExport
            // 
            this.workerExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerExport_DoWork);
            this.workerExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerExport_RunWorkerCompleted);
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = Color.FromArgb(232, 240, 250);
            this.panelLogo.Controls.Add(this.btn_delete);
            this.panelLogo.Controls.Add(this.btn_import);
            this.panelLogo.Controls.Add(this.cb_group);
            this.panelLogo.Controls.Add(this.rd_desc);
            this.panelLogo.Controls.Add(this.rd_asc);
            this.panelLogo.Controls.Add(this.colorGroupBox1);
            this.panelLogo.Controls.Add(this.txt_search);
            this.panelLogo.Controls.Add(this.lbl_count);
            this.panelLogo.Controls.Add(this.label1);
            this.panelLogo.Dock = DockStyle.Top;
            this.panelLogo.ForeColor = Color.FromArgb(21, 66, 139);
            this.panelLogo.Location = new Point(0, 0);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new Size(1107, 94);
            this.panelLogo.TabIndex = 20;
            // 
            // btn_import
            // 
            this.btn_import.Active1 = Color.DodgerBlue;
            this.btn_import.Active2 = Color.DeepSkyBlue;
            this.btn_import.BackColor = Color.Transparent;
            this.btn_import.BackgroundImageLayout = ImageLayout.Center;
            this.btn_import.DialogResult = DialogResult.OK;
            this.btn_import.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_import.ForeColor = Color.White;
            this.btn_import.Icon = Properties.Resources.arrow_down_32;
            this.btn_import.ImageLocation = new Point(0, 0);
            this.btn_import.ImageSize = new Size(24, 24);
            this.btn_import.Inactive1 = Color.DeepSkyBlue;
            this.btn_import.Inactive2 = Color.DodgerBlue;
            this.btn_import.Location = new Point(706, 9);
            this.btn_import.Name = "btn_import";
            this.btn_import.Radius = 6;
            this.btn_import.Size = new Size(124, 33);
            this.btn_import.Stroke = 0;
            this.btn_import.StrokeColor = Color.Gray;
            this.btn_import.TabIndex = 99;
            this.btn_import.Text = "Import";
            this.btn_import.Transparency = false;
            this.btn_import.Click += new EventHandler(this.btn_import_Click);
            // 
            // cb_group
            // 
            this.cb_group.BackColor = Color.Transparent;
            this.cb_group.BackgroundColor = Color.Transparent;
            this.cb_group.BorderColor = Color.FromArgb(92, 133, 200);
            this.cb_group.Font = new Font("Segoe UI", 11F);
            this.cb_group.ForeColor = SystemColors.WindowText;
            this.cb_group.Location = new Point(12, 13);
            this.cb_group.MultiSelect = true;
            this.cb_group.Name = "cb_group";
            this.cb_group.Padding = new Padding(5);
            this.cb_group.SelectedIndices = ((List<int>)(resources.GetObject("cb_group.SelectedIndices")));
            this.cb_group.Size = new Size(208, 30);
            this.cb_group.TabIndex = 98;
            this.cb_group.Text = "Chọn phân nhóm";
            this.cb_group.SelectedIndexChanged += new EventHandler(this.cb_group_SelectedIndexChanged);
            // 
            // rd_desc
            // 
            this.rd_desc.Active1 = Color.Empty;
            this.rd_desc.Active2 = Color.Empty;
            this.rd_desc.BackColor = Color.Transparent;
            this.rd_desc.Checked = true;
            this.rd_desc.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.rd_desc.ForeColor = Color.White;
            this.rd_desc.Icon = Properties.Resources.sorting_desc_32;
            this.rd_desc.ImageLocation = new Point(0, 0);
            this.rd_desc.ImageSize = new Size(24, 24);
            this.rd_desc.Inactive1 = Color.Empty;
            this.rd_desc.Inactive2 = Color.Empty;
            this.rd_desc.Location = new Point(50, 55);
            this.rd_desc.Name = "rd_desc";
            this.rd_desc.Radius = 6;
            this.rd_desc.Size = new Size(32, 32);
            this.rd_desc.Stroke = 2;
            this.rd_desc.StrokeColor = Color.DodgerBlue;
            this.rd_desc.TabIndex = 97;
            this.rd_desc.Transparency = false;
            this.rd_desc.CheckedChanged += new EventHandler(this.rd_desc_CheckedChanged);
            // 
            // rd_asc
            // 
            this.rd_asc.Active1 = Color.Empty;
            this.rd_asc.Active2 = Color.Empty;
            this.rd_asc.BackColor = Color.Transparent;
            this.rd_asc.Checked = false;
            this.rd_asc.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.rd_asc.ForeColor = Color.White;
            this.rd_asc.Icon = Properties.Resources.sorting_asc_32;
            this.rd_asc.ImageLocation = new Point(0, 0);
            this.rd_asc.ImageSize = new Size(24, 24);
            this.rd_asc.Inactive1 = Color.Empty;
            this.rd_asc.Inactive2 = Color.Empty;
            this.rd_asc.Location = new Point(12, 55);
            this.rd_asc.Name = "rd_asc";
            this.rd_asc.Radius = 6;
            this.rd_asc.Size = new Size(32, 32);
            this.rd_asc.Stroke = 2;
            this.rd_asc.StrokeColor = Color.DodgerBlue;
            this.rd_asc.TabIndex = 96;
            this.rd_asc.Transparency = false;
            // 
            // colorGroupBox1
            // 
            this.colorGroupBox1.BackColor = Color.FromArgb(232, 240, 250);
            this.colorGroupBox1.BorderColor = Color.FromArgb(92, 133, 200);
            this.colorGroupBox1.BorderThickness = 1;
            this.colorGroupBox1.Checked = false;
            this.colorGroupBox1.Controls.Add(this.circle1);
            this.colorGroupBox1.Controls.Add(this.rd_exportFileName);
            this.colorGroupBox1.Controls.Add(this.rd_exportFullPath);
            this.colorGroupBox1.Controls.Add(this.btn_export);
            this.colorGroupBox1.Font = new Font("Segoe UI", 10F);
            this.colorGroupBox1.ForeColor = Color.FromArgb(21, 66, 139);
            this.colorGroupBox1.InsideColor = Color.FromArgb(232, 240, 250);
            this.colorGroupBox1.Location = new Point(485, 3);
            this.colorGroupBox1.Margin = new Padding(8, 2, 8, 8);
            this.colorGroupBox1.Name = "colorGroupBox1";
            this.colorGroupBox1.Radius = 8;
            this.colorGroupBox1.ShowCheckbox = false;
            this.colorGroupBox1.Size = new Size(220, 84);
            this.colorGroupBox1.TabIndex = 62;
            this.colorGroupBox1.TabStop = false;
            // 
            // circle1
            // 
            this.circle1.BackColor = Color.Transparent;
            this.circle1.IndexColor = Color.DeepSkyBlue;
            this.circle1.Interval = 50;
            this.circle1.Location = new Point(162, 6);
            this.circle1.Name = "circle1";
            this.circle1.NCircle = 8;
            this.circle1.Others = Color.LightGray;
            this.circle1.Radius = 4;
            this.circle1.Size = new Size(40, 40);
            this.circle1.TabIndex = 64;
            this.circle1.Text = "processingControl1";
            this.circle1.Visible = false;
            // 
            // rd_exportFileName
            // 
            this.rd_exportFileName.AutoSize = true;
            this.rd_exportFileName.Checked = true;
            this.rd_exportFileName.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rd_exportFileName.ForeColor = Color.FromArgb(21, 66, 139);
            this.rd_exportFileName.Location = new Point(96, 47);
            this.rd_exportFileName.Name = "rd_exportFileName";
            this.rd_exportFileName.Size = new Size(115, 23);
            this.rd_exportFileName.TabIndex = 63;
            this.rd_exportFileName.TabStop = true;
            this.rd_exportFileName.Text = "Only file name";
            this.rd_exportFileName.UseVisualStyleBackColor = true;
            // 
            // rd_exportFullPath
            // 
            this.rd_exportFullPath.AutoSize = true;
            this.rd_exportFullPath.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rd_exportFullPath.ForeColor = Color.FromArgb(21, 66, 139);
            this.rd_exportFullPath.Location = new Point(17, 47);
            this.rd_exportFullPath.Name = "rd_exportFullPath";
            this.rd_exportFullPath.Size = new Size(80, 23);
            this.rd_exportFullPath.TabIndex = 62;
            this.rd_exportFullPath.Text = "Full path";
            this.rd_exportFullPath.UseVisualStyleBackColor = true;
            this.rd_exportFullPath.CheckedChanged += new EventHandler(this.rd_exportFullPath_CheckedChanged);
            // 
            // btn_export
            // 
            this.btn_export.Active1 = Color.DodgerBlue;
            this.btn_export.Active2 = Color.DeepSkyBlue;
            this.btn_export.BackColor = Color.Transparent;
            this.btn_export.BackgroundImageLayout = ImageLayout.Center;
            this.btn_export.DialogResult = DialogResult.OK;
            this.btn_export.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_export.ForeColor = Color.White;
            this.btn_export.Icon = Properties.Resources.excel_32;
            this.btn_export.ImageLocation = new Point(0, 0);
            this.btn_export.ImageSize = new Size(24, 24);
            this.btn_export.Inactive1 = Color.DeepSkyBlue;
            this.btn_export.Inactive2 = Color.DodgerBlue;
            this.btn_export.Location = new Point(17, 9);
            this.btn_export.Name = "btn_export";
            this.btn_export.Radius = 6;
            this.btn_export.Size = new Size(139, 33);
            this.btn_export.Stroke = 0;
            this.btn_export.StrokeColor = Color.Gray;
            this.btn_export.TabIndex = 60;
            this.btn_export.Text = "Xuất excel";
            this.btn_export.Transparency = false;
            this.btn_export.Click += new EventHandler(this.btn_export_Click);
            // 
            // txt_search
            // 
            this.txt_search.BackColor = Color.Transparent;
            this.txt_search.BackgroundColor = Color.White;
            this.txt_search.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_search.Button.Active1 = Color.DodgerBlue;
            this.txt_search.Button.Active2 = Color.DeepSkyBlue;
            this.txt_search.Button.DialogResult = DialogResult.OK;
            this.txt_search.Button.Icon = Properties.Resources.search32;
            this.txt_search.Button.ImageLocation = new Point(0, 0);
            this.txt_search.Button.ImageSize = new Size(22, 22);
            this.txt_search.Button.Inactive1 = Color.DeepSkyBlue;
            this.txt_search.Button.Inactive2 = Color.DodgerBlue;
            this.txt_search.Button.Location = new Point(208, 0);
            this.txt_search.Button.Name = "";
            this.txt_search.Button.Radius = 0;
            this.txt_search.Button.Size = new Size(34, 30);
            this.txt_search.Button.Stroke = 0;
            this.txt_search.Button.StrokeColor = Color.Gray;
            this.txt_search.Button.TabIndex = 1;
            this.txt_search.Button.Transparency = false;
            this.txt_search.Font = new Font("Segoe UI", 11F);
            this.txt_search.ForeColor = SystemColors.WindowText;
            this.txt_search.Hint = "Tìm kiếm";
            this.txt_search.Location = new Point(231, 13);
            this.txt_search.Multiline = false;
            this.txt_search.Name = "txt_search";
            this.txt_search.NumberOnly = false;
            this.txt_search.Padding = new Padding(5);
            this.txt_search.Radius = 4;
            this.txt_search.ShowButton = true;
            this.txt_search.Size = new Size(243, 30);
            this.txt_search.TabIndex = 55;
            this.txt_search.TabStop = false;
            this.txt_search.TextAlign = HorizontalAlignment.Left;
            this.txt_search.OnButtonClick += new EventHandler(this.txt_search_OnButtonClick);
            this.txt_search.KeyDown += new KeyEventHandler(this.txt_search_KeyDown);
            // 
            // lbl_count
            // 
            this.lbl_count.AutoSize = true;
            this.lbl_count.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.lbl_count.ForeColor = Color.FromArgb(21, 66, 139);
            this.lbl_count.Location = new Point(177, 61);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.RightToLeft = RightToLeft.Yes;
            this.lbl_count.Size = new Size(18, 20);
            this.lbl_count.TabIndex = 1;
            this.lbl_count.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(21, 66, 139);
            this.label1.Location = new Point(107, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kết quả:";
            // 
            // btn_delete
            // 
            this.btn_delete.Active1 = Color.FromArgb(255, 128, 128);
            this.btn_delete.Active2 = Color.FromArgb(192, 0, 0);
            this.btn_delete.BackColor = Color.Transparent;
            this.btn_delete.DialogResult = DialogResult.OK;
            this.btn_delete.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_delete.ForeColor = Color.White;
            this.btn_delete.Icon = null;
            this.btn_delete.ImageLocation = new Point(0, 0);
            this.btn_delete.ImageSize = new Size(0, 0);
            this.btn_delete.Inactive1 = Color.FromArgb(255, 192, 192);
            this.btn_delete.Inactive2 = Color.Red;
            this.btn_delete.Location = new Point(227, 55);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Radius = 6;
            this.btn_delete.Size = new Size(90, 32);
            this.btn_delete.Stroke = 0;
            this.btn_delete.StrokeColor = Color.Gray;
            this.btn_delete.TabIndex = 100;
            this.btn_delete.Text = "Delete";
            this.btn_delete.Transparency = false;
            this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
            // 
            // Column13
            // 
            this.Column13.HeaderText = "#";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 50;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Hình toàn cảnh";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 200;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Hình biển số";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = DataGridViewTriState.True;
            this.Column8.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column8.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Biển số";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 110;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Alphanumeric";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 126;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Phân nhóm";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 120;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Số lần";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 80;
            // 
            // Column4
            // 
            lastAppearStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            lastAppearStyle.WrapMode = DataGridViewTriState.True;
            this.Column4.DefaultCellStyle = lastAppearStyle;
            this.Column4.HeaderText = "Lần cuối";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 120;
            // 
            // Column6
            // 
            vehicleTypeStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = vehicleTypeStyle;
            this.Column6.HeaderText = "Loại xe";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 125;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Họ tên";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "SĐT";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Ghi chú";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 250;
            // 
            // FormPlate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1107, 545);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormPlate";
            this.Text = "Danh sách xe";
            this.Load += new EventHandler(this.FormPlate_Load);
            this.Shown += new EventHandler(this.FormPlate_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.menu1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelLogo.ResumeLayout(false);
            this.panelLogo.PerformLayout();
            this.colorGroupBox1.ResumeLayout(false);
            this.colorGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
