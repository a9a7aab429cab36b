/*
 * Shows a modal list of saved stream entries and lets the user pick one or delete one. The entries
 * come from the registry value "streams", which holds them joined by ";". Callers take the shared
 * form from GetInstance and call Choose, which opens the dialog. The Load handler fills the list
 * from the registry. OK or a double-click copies the row's stream text into `selected` and closes
 * the dialog with OK. Delete removes the selected row and writes the remaining rows back to the
 * registry value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelsaTro;
using TGMTcontrols;

namespace TrackingANPR
{
    public class PopupRecent : Form
    {
        /// <summary>
        /// Built by the first GetInstance call and reused after that, so the list and the selection
        /// live on one form across calls.
        /// </summary>
        static PopupRecent m_instance;

        private IContainer components;
        private Timer timerProgressbar;
        private ImageList imageList1;
        private Timer timerClear;
        private BackgroundWorker worker1;
        private GradientPanel panelSearch;
        private DefaultButton btn_ok;
        private ColorListview listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private DangerButton btn_delete;

        public PopupRecent()
        {
            InitializeComponent();
        }
        public static PopupRecent GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new PopupRecent();
            }
            return m_instance;
        }

        /// <summary>
        /// The stream text that Choose returns; Choose clears it before each showing so an older
        /// pick can't leak through.
        /// </summary>
        string selected = "";

        private void PopupRecent_Load(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            // Split on ";" yields empty strings for doubled or trailing separators; these are
            // skipped below.
            string[] streams = TGMTregistry.GetInstance().ReadString("streams", "").Split(';');
            int indx = 0;
            for (int i = 0; i < streams.Length; i++)
            {
                var v = streams[i];
                if (v == "")
                    continue;
                // The ID counts only kept entries, so "a;;b" shows rows 1 "a" and 2 "b".
                ListViewItem item = new ListViewItem((++indx).ToString());
                item.SubItems.Add(v);
                listView1.Items.Add(item);
            }
            listView1.SelectedIndices.Clear();
        }


        /// <summary>
        /// Returns "" when the dialog closes any way other than OK, including the window's close
        /// box.
        /// </summary>
        public string Choose()
        {
            selected = "";
            if (ShowDialog() == DialogResult.OK)
            {
                return selected;
            }
            return "";
        }
        
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
                return;
            int index = listView1.SelectedIndices[0];
            // SubItems[1] is the Stream column; SubItems[0] is only the display ID.
            selected = listView1.Items[index].SubItems[1].Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
                return;
            int index = listView1.SelectedIndices[0];
            listView1.Items.RemoveAt(index);

            // The registry value is rebuilt from the rows left in the list, so it matches the
            // list's current order; the ID column is not renumbered here.
            List<string> list = new List<string>();
            for(int i=0;i<listView1.Items.Count; i++)
            {
                list.Add(listView1.Items[i].SubItems[1].Text);
            }
            string str = string.Join(";", list);
            TGMTregistry.GetInstance().SaveValue("streams", str);
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
                return;
            int index = listView1.SelectedIndices[0];
            selected = listView1.Items[index].SubItems[1].Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PopupRecent));
            this.timerProgressbar = new Timer(this.components);
            this.imageList1 = new ImageList(this.components);
            this.timerClear = new Timer(this.components);
            this.worker1 = new BackgroundWorker();
            this.panelSearch = new GradientPanel();
            this.btn_delete = new DangerButton();
            this.btn_ok = new DefaultButton();
            this.listView1 = new ColorListview();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.panelSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerProgressbar
            // 
            this.timerProgressbar.Interval = 10;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(100, 100);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // timerClear
            // 
            this.timerClear.Interval = 2000;
            // 
            // panelSearch
            // 
            this.panelSearch.BorderColor = Color.DarkGray;
            this.panelSearch.BorderStyle = BorderStyle.FixedSingle;
            this.panelSearch.BorderThickness = 1;
            this.panelSearch.Color1 = Color.FromArgb(250, 250, 250);
            this.panelSearch.Color2 = Color.FromArgb(230, 230, 230);
            this.panelSearch.Controls.Add(this.btn_delete);
            this.panelSearch.Controls.Add(this.btn_ok);
            this.panelSearch.Dock = DockStyle.Bottom;
            this.panelSearch.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelSearch.Location = new Point(0, 368);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new Size(982, 60);
            this.panelSearch.TabIndex = 78;
            // 
            // btn_delete
            // 
            this.btn_delete.Active1 = Color.FromArgb(255, 128, 128);
            this.btn_delete.Active2 = Color.FromArgb(192, 0, 0);
            this.btn_delete.BackColor = Color.Transparent;
            this.btn_delete.DialogResult = DialogResult.None;
            this.btn_delete.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_delete.ForeColor = Color.White;
            this.btn_delete.Icon = null;
            this.btn_delete.ImageLocation = new Point(0, 0);
            this.btn_delete.ImageSize = new Size(0, 0);
            this.btn_delete.Inactive1 = Color.FromArgb(255, 192, 192);
            this.btn_delete.Inactive2 = Color.Red;
            this.btn_delete.Location = new Point(493, 5);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Radius = 6;
            this.btn_delete.Size = new Size(110, 40);
            this.btn_delete.Stroke = 0;
            this.btn_delete.StrokeColor = Color.Gray;
            this.btn_delete.TabIndex = 28;
            this.btn_delete.Text = "Delete";
            this.btn_delete.Transparency = false;
            this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Active1 = Color.DodgerBlue;
            this.btn_ok.Active2 = Color.DeepSkyBlue;
            this.btn_ok.BackColor = Color.Transparent;
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_ok.ForeColor = Color.White;
            this.btn_ok.Icon = null;
            this.btn_ok.ImageLocation = new Point(0, 0);
            this.btn_ok.ImageSize = new Size(24, 24);
            this.btn_ok.Inactive1 = Color.DeepSkyBlue;
            this.btn_ok.Inactive2 = Color.DodgerBlue;
            this.btn_ok.Location = new Point(374, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Radius = 6;
            this.btn_ok.Size = new Size(110, 40);
            this.btn_ok.Stroke = 0;
            this.btn_ok.StrokeColor = Color.Gray;
            this.btn_ok.TabIndex = 27;
            this.btn_ok.Text = "OK";
            this.btn_ok.Transparency = false;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new Size(982, 368);
            this.listView1.TabIndex = 79;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.MouseDoubleClick += new MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Stream";
            this.columnHeader2.Width = 600;
            // 
            // PopupRecent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(982, 428);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panelSearch);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupRecent";
            this.Text = "Recent";
            this.Load += new EventHandler(this.PopupRecent_Load);
            this.panelSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
