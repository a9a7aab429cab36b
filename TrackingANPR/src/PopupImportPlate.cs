/*
 * Imports licence plates from the first worksheet of an Excel file into the plate store, under a
 * group the user chooses. On load, the form fills two column pickers with the letters A to Z and a
 * group picker from the database, then restores the last file path and choices from the registry.
 * Change handlers write those choices back once loading has finished. The Import button checks the
 * file, the worksheet and the three choices, then hands one tuple to a background worker, which
 * creates or updates one plate per data row and reports new and updated counts to the completion
 * handler.
 */
using OfficeOpenXml;
using OfficeOpenXml.FormulaParsing.Excel.Functions.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using WelsaTro;
using TrackingANPR.SQL;

namespace TrackingANPR
{
    /// <summary>
    /// A dialog that returns DialogResult.OK after every import run that reaches the completion
    /// handler, even when no row was imported.
    /// </summary>
    public class PopupImportPlate : Form
    {
        private string m_inputDir;
        private List<string> m_filePaths;
        private object m_lock = new object();

        /// <summary>
        /// Stays false for all of Load, so the change events that Load fires when it restores saved
        /// values return early and do not write those same values back to the registry.
        /// </summary>
        bool _inited = false;
        SQL.Plate m_person = null;
        private System.Drawing.Bitmap m_bmp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label16;
        private TGMTcontrols.DefaultButton btn_import;
        private TGMTcontrols.BrowseFile txt_filePath;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private TGMTcontrols.ProcessingControl circle1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbl_message;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_fullName;
        private System.Windows.Forms.ComboBox cb_plate;
        private System.Windows.Forms.ComboBox cb_group;
        /// <summary>
        /// The group picked in cb_group, or null when nothing is selected.
        /// </summary>
        private TrackingANPR.SQL.PlateGroup _group = null;
        /// <summary>
        /// Parallel to cb_group.Items: combo index i is _groups[i], and index 0 is always the
        /// placeholder with id -1.
        /// </summary>
        private List<TrackingANPR.SQL.PlateGroup> _groups = new List<TrackingANPR.SQL.PlateGroup>();

        public PopupImportPlate()
        {
            InitializeComponent();
        }
        private void PopupImportPlate_Load(object sender, EventArgs e)
        {
            // Registry keys are this form's Name joined with the control name, so each control
            // keeps its own remembered value.
            txt_filePath.Text = TGMTregistry.GetInstance().ReadString(this.Name + "txt_filePath", "");

            // Only single-letter columns can be picked: combo index 0 is "A" and index 25 is "Z".
            for (int i = 65; i <= 90; i++)//bat dau tu A=65 den Z=90
            {
                cb_fullName.Items.Add(((char)i).ToString());
                cb_plate.Items.Add(((char)i).ToString());
            }
            // A missing key reads as -1, which leaves the combo empty.
            cb_fullName.SelectedIndex = TGMTregistry.GetInstance().ReadInt(this.Name + "cb_fullName", -1);
            cb_plate.SelectedIndex = TGMTregistry.GetInstance().ReadInt(this.Name + "cb_plate", -1);

            //load danh sach nhom
            LoadPlateGroup();
            // Set only after every saved value is restored, so later user changes are persisted.
            _inited = true;
        }

        private void txt_filePath_TextChanged(object sender, EventArgs e)
        {
            if (!_inited) return;
            TGMTregistry.GetInstance().SaveValue(this.Name + "txt_filePath", txt_filePath.Text);
        }

        private void cb_fullName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) is not saved, so the last real choice stays remembered.
            if (!_inited || cb_fullName.SelectedIndex == -1) return;
            TGMTregistry.GetInstance().SaveValue(this.Name + "cb_fullName", cb_fullName.SelectedIndex);
        }

        private void cb_plate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_inited || cb_plate.SelectedIndex == -1) return;
            TGMTregistry.GetInstance().SaveValue(this.Name + "cb_plate", cb_plate.SelectedIndex);
        }

        private void cb_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_inited || cb_group.SelectedIndex == -1) return;
            TGMTregistry.GetInstance().SaveValue(this.Name + "cb_group", cb_group.SelectedIndex);
            // Uses the parallel list, so index 0 maps to the placeholder, not to a real group.
            _group = _groups[cb_group.SelectedIndex];
        }

        private void LoadPlateGroup()
        {
            // Both lists are cleared and the placeholder is added to each, so their indexes stay
            // aligned.
            cb_group.Items.Clear();
            _groups.Clear();
            _groups.Add(new TrackingANPR.SQL.PlateGroup(-1, "Chọn phân nhóm", false, false, ""));
            cb_group.Items.Add("Chọn phân nhóm");

            var tbl = TrackingANPR.SQL.PlateGroupMgr.LoadGroup();
            // With no table, only the placeholder is listed, and neither the saved index nor
            // _group is touched.
            if (tbl == null) return;
            foreach (System.Data.DataRow row in tbl.Rows)
            {
                var item = new TrackingANPR.SQL.PlateGroup(row);
                _groups.Add(item);
                cb_group.Items.Add(item.name);
            }
            // A saved index past the groups left, after a group was deleted, selects nothing.
            int savedIndex = TGMTregistry.GetInstance().ReadInt(this.Name + "cb_group", -1);
            cb_group.SelectedIndex = savedIndex < cb_group.Items.Count ? savedIndex : -1;
            // Load runs this before _inited is true, so the change handler returns early; _group
            // must therefore be set here by hand.
            if (cb_group.SelectedIndex == -1) { _group = null; return; }
            _group = _groups[cb_group.SelectedIndex];
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            // Ignores clicks while an earlier import is still running.
            if (backgroundWorker1.IsBusy)
                return;
            if (!File.Exists(txt_filePath.Text))
            {
                MessageBox.Show("File không tồn tại, vui lòng chọn lại file excel", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var worksheet = TGMTexcel.GetWorksheet(txt_filePath.Text, 0);
            if (worksheet == null)
            {
                MessageBox.Show("Không thể đọc file excel", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // All three choices must be set before the worker starts. The placeholder group at
            // index 0 is no choice.
            if (cb_fullName.SelectedIndex == -1 || cb_plate.SelectedIndex == -1 || cb_group.SelectedIndex <= 0)
            {
                MessageBox.Show("Vui lòng chọn cột Họ tên, cột Biển số và nhóm", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //get cot
            int fullname_col = TGMTexcel.Col(cb_fullName.SelectedItem.ToString());
            int plate_col = TGMTexcel.Col(cb_plate.SelectedItem.ToString());
            int groupid = _groups[cb_group.SelectedIndex].id;

            //import
            backgroundWorker1.RunWorkerAsync(new Tuple<ExcelWorksheet, int, int, int>(worksheet, fullname_col, plate_col, groupid));
            // Hidden again in the completion handler.
            circle1.Visible = true;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any other argument type casts to null, and the method returns with no result.
            var data = e.Argument as Tuple<ExcelWorksheet, int, int, int>;
            if (data == null) return;

            var worksheet = data.Item1;
            if (worksheet == null) return;
            int countNew = 0;
            int countUpdate = 0;

            int fullname_col = data.Item2;
            int plate_col = data.Item3;
            int groupid = data.Item4;
            // Looks the name up by id in the list LoadPlateGroup filled; an unknown id gives "".
            string groupName = _groups.Find(g => g.id == groupid)?.name ?? "";
            int col_B = TGMTexcel.Col("B");
            int col_C = TGMTexcel.Col("C");
            int col_D = TGMTexcel.Col("D");
            int col_E = TGMTexcel.Col("E");
            int col_F = TGMTexcel.Col("F");
            int col_G = TGMTexcel.Col("G");
            int col_H = TGMTexcel.Col("H");
            int col_I = TGMTexcel.Col("I");
            int col_J = TGMTexcel.Col("J");
            int col_K = TGMTexcel.Col("K");
            int col_L = TGMTexcel.Col("L");
            int col_M = TGMTexcel.Col("M");
            int col_N = TGMTexcel.Col("N");
            int col_O = TGMTexcel.Col("O");
            int col_P = TGMTexcel.Col("P");
            int col_Q = TGMTexcel.Col("Q");
            int col_R = TGMTexcel.Col("R");
            int col_S = TGMTexcel.Col("S");
            int col_T = TGMTexcel.Col("T");
            int col_U = TGMTexcel.Col("U");
            int col_V = TGMTexcel.Col("V");
            int col_W = TGMTexcel.Col("W");
            int col_X = TGMTexcel.Col("X");
            int col_Y = TGMTexcel.Col("Y");
            int col_Z = TGMTexcel.Col("Z");
            int col_AA = TGMTexcel.Col("AA");
            int col_AB = TGMTexcel.Col("AB");
            int col_AC = TGMTexcel.Col("AC");
            int col_AD = TGMTexcel.Col("AD");
            int col_AE = TGMTexcel.Col("AE");
            int col_AF = TGMTexcel.Col("AF");
            int col_AG = TGMTexcel.Col("AG");
            int col_AH = TGMTexcel.Col("AH");

            // Holds the row being read, so the error message can name it.
            int row = 0;
            try
            {
                // Reading starts at row 3, so the first two rows are never imported; it runs
                // through the last used row of the sheet.
                for (int i = 3; i <= worksheet.Dimension.End.Row; i++)
                {
                    row = i;
                    //lay ra du lieu
                    string fullName = worksheet.Cells[i, fullname_col].Text;
                    string plate = worksheet.Cells[i, plate_col].Text;

                    //neu khac rong thi thuc hien
                    string head_fullName = fullName.ToLower().Replace(" ", "");//ho va ten
                    head_fullName = TGMTutil.RemoveSpecialCharacter(head_fullName);
                    head_fullName = TGMTutil.RemoveVNaccent(head_fullName);
                    string head_plate = plate.ToLower().Replace(" ", "");//bien so
                    head_plate = TGMTutil.RemoveSpecialCharacter(head_plate);
                    head_plate = TGMTutil.RemoveVNaccent(head_plate);
                    // A row is skipped when the plate cell is empty or the row looks like a
                    // header. An empty name alone does not cause a skip, so such a row is still
                    // imported with an empty name.
                    if (plate == "" || head_fullName.Contains("hoten") || fullName.Contains("hovaten") || fullName.Contains("Họ và tên") || head_plate.Contains("bienso") || plate.Contains("Biển số"))
                    {
                        // Copies i, because the lambda would otherwise capture the loop variable
                        // and could show a later row number.
                        int skipped = i;
                        TGMTthread.BeginInvokeSafe(this, new Action(() => lbl_message.Text = $"Bỏ qua dòng {skipped} vì thiếu dữ liệu"));
                    }
                    else
                    {
                        //convert 
                        var fullName_ascii = TGMTutil.RemoveVNaccent(fullName);
                        var plate_alphanumeric = TGMTutil.ConvertToAlphanumeric(plate);

                        //kiem tra xem da ton tai hay chua
                        var p = PlateMgr.FindPlate(plate);
                        if (p == null)
                        {
                            p = new TrackingANPR.SQL.Plate();
                            countNew++;
                        }
                        else
                        {
                            countUpdate++;
                        }

                        // An existing plate has its text, name and group all overwritten with this
                        // row's values.
                        p.text = plate;
                        p.alphanumeric = plate_alphanumeric;
                        p.fullName = fullName;
                        p.fullName_ascii = fullName_ascii;
                        p.group_id = groupid;
                        p.groupName = groupName;
                        p.Save();
                        // The lambda captures the counters themselves, so when it runs on the UI
                        // thread it may show counts from a later row.
                        this.BeginInvoke(new MethodInvoker(() => { lbl_message.Text = $"Đã thêm {countNew} biển số và cập nhật {countUpdate} biển số"; }));
                    }
                }
                // The result holds the number of new plates, then the number of updated plates.
                e.Result = new Tuple<int, int>(countNew, countUpdate);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Lỗi import biển số tại dòng {row}: {ex.Message}", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rows saved before the failing row stay saved, and their counts are still
                // returned; later rows are not read.
                e.Result = new Tuple<int, int>(countNew, countUpdate);
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            circle1.Visible = false;

            // A run with no new and no updated plates gets the "nothing imported" message instead
            // of the success one.
            Tuple<int, int> result = e.Result as Tuple<int, int>;
            int countNew = result.Item1;
            int countUpdate = result.Item2;
            if (countNew == 0 && countUpdate == 0)
            {
                MessageBox.Show("Không import được biển số nào", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show($"Đã import thành công {countNew} biển số mới và cập nhật {countUpdate} biển số", "Thành công", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Closes the dialog with OK in both cases, after the message box is dismissed.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container's components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and places the controls and wires the Load, click, text, selection and worker
        /// events above; the file picker's pattern allows only .xls and .xlsx files.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupImportPlate));
            this.label16 = new System.Windows.Forms.Label();
            this.btn_import = new TGMTcontrols.DefaultButton();
            this.txt_filePath = new TGMTcontrols.BrowseFile();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.circle1 = new TGMTcontrols.ProcessingControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbl_message = new System.Windows.Forms.ToolStripStatusLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_fullName = new System.Windows.Forms.ComboBox();
            this.cb_plate = new System.Windows.Forms.ComboBox();
            this.cb_group = new System.Windows.Forms.ComboBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label16.Location = new System.Drawing.Point(35, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 20);
            this.label16.TabIndex = 203;
            this.label16.Text = "Chọn file";
            // 
            // btn_import
            // 
            this.btn_import.Active1 = System.Drawing.Color.DodgerBlue;
            this.btn_import.Active2 = System.Drawing.Color.DeepSkyBlue;
            this.btn_import.BackColor = System.Drawing.Color.Transparent;
            this.btn_import.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_import.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_import.ForeColor = System.Drawing.Color.White;
            this.btn_import.Icon = null;
            this.btn_import.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_import.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_import.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_import.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_import.Location = new System.Drawing.Point(224, 211);
            this.btn_import.Name = "btn_import";
            this.btn_import.Radius = 6;
            this.btn_import.Size = new System.Drawing.Size(94, 35);
            this.btn_import.Stroke = 0;
            this.btn_import.StrokeColor = System.Drawing.Color.Gray;
            this.btn_import.TabIndex = 216;
            this.btn_import.Text = "Import";
            this.btn_import.Transparency = false;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // txt_filePath
            // 
            this.txt_filePath.BackColor = System.Drawing.Color.Transparent;
            this.txt_filePath.BackgroundColor = System.Drawing.Color.White;
            this.txt_filePath.BorderColor = System.Drawing.Color.Red;
            this.txt_filePath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txt_filePath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_filePath.Location = new System.Drawing.Point(112, 23);
            this.txt_filePath.Name = "txt_filePath";
            this.txt_filePath.Padding = new System.Windows.Forms.Padding(4);
            this.txt_filePath.Pattern = "Excel Files|*.xls;*.xlsx";
            this.txt_filePath.Size = new System.Drawing.Size(431, 30);
            this.txt_filePath.TabIndex = 218;
            this.txt_filePath.TextChanged += new System.EventHandler(this.txt_filePath_TextChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // circle1
            // 
            this.circle1.BackColor = System.Drawing.Color.Transparent;
            this.circle1.IndexColor = System.Drawing.Color.DeepSkyBlue;
            this.circle1.Interval = 50;
            this.circle1.Location = new System.Drawing.Point(327, 211);
            this.circle1.Name = "circle1";
            this.circle1.NCircle = 8;
            this.circle1.Others = System.Drawing.Color.LightGray;
            this.circle1.Radius = 4;
            this.circle1.Size = new System.Drawing.Size(34, 35);
            this.circle1.TabIndex = 219;
            this.circle1.Text = "processingControl1";
            this.circle1.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_message});
            this.statusStrip1.Location = new System.Drawing.Point(0, 258);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.Size = new System.Drawing.Size(597, 22);
            this.statusStrip1.TabIndex = 221;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbl_message
            // 
            this.lbl_message.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(0, 17);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label1.Location = new System.Drawing.Point(35, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.TabIndex = 222;
            this.label1.Text = "Import vào nhóm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label2.Location = new System.Drawing.Point(37, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 20);
            this.label2.TabIndex = 224;
            this.label2.Text = "Cột Họ tên";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label3.Location = new System.Drawing.Point(37, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 20);
            this.label3.TabIndex = 226;
            this.label3.Text = "Cột Biển số";
            // 
            // cb_fullName
            // 
            this.cb_fullName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_fullName.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_fullName.FormattingEnabled = true;
            this.cb_fullName.Location = new System.Drawing.Point(165, 71);
            this.cb_fullName.Name = "cb_fullName";
            this.cb_fullName.Size = new System.Drawing.Size(121, 28);
            this.cb_fullName.TabIndex = 228;
            this.cb_fullName.SelectedIndexChanged += new System.EventHandler(this.cb_fullName_SelectedIndexChanged);
            // 
            // cb_plate
            // 
            this.cb_plate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_plate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_plate.FormattingEnabled = true;
            this.cb_plate.Location = new System.Drawing.Point(165, 107);
            this.cb_plate.Name = "cb_plate";
            this.cb_plate.Size = new System.Drawing.Size(121, 28);
            this.cb_plate.TabIndex = 229;
            this.cb_plate.SelectedIndexChanged += new System.EventHandler(this.cb_plate_SelectedIndexChanged);
            // 
            // cb_group
            // 
            this.cb_group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_group.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cb_group.FormattingEnabled = true;
            this.cb_group.Location = new System.Drawing.Point(165, 169);
            this.cb_group.Name = "cb_group";
            this.cb_group.Size = new System.Drawing.Size(378, 28);
            this.cb_group.TabIndex = 230;
            this.cb_group.SelectedIndexChanged += new System.EventHandler(this.cb_group_SelectedIndexChanged);
            // 
            // PopupImportPlate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(597, 280);
            this.Controls.Add(this.cb_group);
            this.Controls.Add(this.cb_plate);
            this.Controls.Add(this.cb_fullName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.circle1);
            this.Controls.Add(this.txt_filePath);
            this.Controls.Add(this.btn_import);
            this.Controls.Add(this.label16);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupImportPlate";
            this.Text = "Import";
            this.Load += new System.EventHandler(this.PopupImportPlate_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
