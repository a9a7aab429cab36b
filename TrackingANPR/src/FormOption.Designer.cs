using System.Drawing;
using System.Windows.Forms;
using TGMTcontrols;

namespace TrackingANPR
{
    partial class FormOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txt_title = new RoundedTextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.chk_enable0 = new CheckBox();
            this.txt_camera0 = new RoundedTextBox();
            this.cb_way0 = new ComboBox();
            this.chk_enable1 = new CheckBox();
            this.txt_camera1 = new RoundedTextBox();
            this.cb_way1 = new ComboBox();
            this.chk_enable2 = new CheckBox();
            this.txt_camera2 = new RoundedTextBox();
            this.cb_way2 = new ComboBox();
            this.chk_enable3 = new CheckBox();
            this.txt_camera3 = new RoundedTextBox();
            this.cb_way3 = new ComboBox();
            this.panelBottom = new GradientPanel();
            this.btn_ok = new DefaultButton();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 11F);
            this.label1.Location = new Point(20, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Tiêu đề";
            // 
            // txt_title
            // 
            this.txt_title.BackColor = Color.Transparent;
            this.txt_title.BackgroundColor = Color.White;
            this.txt_title.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_title.Font = new Font("Segoe UI", 11F);
            this.txt_title.ForeColor = SystemColors.WindowText;
            this.txt_title.Location = new Point(130, 14);
            this.txt_title.Multiline = false;
            this.txt_title.Name = "txt_title";
            this.txt_title.NumberOnly = false;
            this.txt_title.Padding = new Padding(5);
            this.txt_title.Radius = 4;
            this.txt_title.ShowButton = false;
            this.txt_title.Size = new Size(535, 30);
            this.txt_title.TabIndex = 0;
            this.txt_title.TextAlign = HorizontalAlignment.Left;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.label2.Location = new Point(130, 52);
            this.label2.Name = "label2";
            this.label2.Text = "Nguồn";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.label3.Location = new Point(555, 52);
            this.label3.Name = "label3";
            this.label3.Text = "Hướng";
            // 
            // chk_enable0
            // 
            this.chk_enable0.AutoSize = true;
            this.chk_enable0.Font = new Font("Segoe UI", 11F);
            this.chk_enable0.Location = new Point(20, 78);
            this.chk_enable0.Name = "chk_enable0";
            this.chk_enable0.TabIndex = 1;
            this.chk_enable0.Text = "Camera 1";
            this.chk_enable0.UseVisualStyleBackColor = true;
            // 
            // txt_camera0
            // 
            this.txt_camera0.BackColor = Color.Transparent;
            this.txt_camera0.BackgroundColor = Color.White;
            this.txt_camera0.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_camera0.Button.Active1 = Color.DodgerBlue;
            this.txt_camera0.Button.Active2 = Color.DeepSkyBlue;
            this.txt_camera0.Button.DialogResult = DialogResult.None;
            this.txt_camera0.Button.Icon = global::TrackingANPR.Properties.Resources.arrow_down_32;
            this.txt_camera0.Button.ImageLocation = new Point(0, 0);
            this.txt_camera0.Button.ImageSize = new Size(22, 22);
            this.txt_camera0.Button.Inactive1 = Color.DeepSkyBlue;
            this.txt_camera0.Button.Inactive2 = Color.DodgerBlue;
            this.txt_camera0.Button.Location = new Point(376, 0);
            this.txt_camera0.Button.Name = "";
            this.txt_camera0.Button.Radius = 0;
            this.txt_camera0.Button.Size = new Size(34, 30);
            this.txt_camera0.Button.Stroke = 0;
            this.txt_camera0.Button.StrokeColor = Color.Gray;
            this.txt_camera0.Button.TabIndex = 1;
            this.txt_camera0.Button.Transparency = false;
            this.txt_camera0.Font = new Font("Segoe UI", 11F);
            this.txt_camera0.ForeColor = SystemColors.WindowText;
            this.txt_camera0.Hint = "Đường dẫn ảnh, video hoặc rtsp://...";
            this.txt_camera0.Location = new Point(130, 75);
            this.txt_camera0.Multiline = false;
            this.txt_camera0.Name = "txt_camera0";
            this.txt_camera0.NumberOnly = false;
            this.txt_camera0.Padding = new Padding(5);
            this.txt_camera0.Radius = 4;
            this.txt_camera0.ShowButton = true;
            this.txt_camera0.Size = new Size(410, 30);
            this.txt_camera0.TabIndex = 2;
            this.txt_camera0.TextAlign = HorizontalAlignment.Left;
            this.txt_camera0.OnButtonClick += new System.EventHandler(this.txt_camera0_OnButtonClick);
            // 
            // cb_way0
            // 
            this.cb_way0.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_way0.Font = new Font("Segoe UI", 11F);
            this.cb_way0.Items.AddRange(new object[] { "Không", "Vào", "Ra" });
            this.cb_way0.Location = new Point(555, 76);
            this.cb_way0.Name = "cb_way0";
            this.cb_way0.Size = new Size(110, 28);
            this.cb_way0.TabIndex = 3;
            // 
            // chk_enable1
            // 
            this.chk_enable1.AutoSize = true;
            this.chk_enable1.Font = new Font("Segoe UI", 11F);
            this.chk_enable1.Location = new Point(20, 123);
            this.chk_enable1.Name = "chk_enable1";
            this.chk_enable1.TabIndex = 4;
            this.chk_enable1.Text = "Camera 2";
            this.chk_enable1.UseVisualStyleBackColor = true;
            // 
            // txt_camera1
            // 
            this.txt_camera1.BackColor = Color.Transparent;
            this.txt_camera1.BackgroundColor = Color.White;
            this.txt_camera1.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_camera1.Button.Active1 = Color.DodgerBlue;
            this.txt_camera1.Button.Active2 = Color.DeepSkyBlue;
            this.txt_camera1.Button.DialogResult = DialogResult.None;
            this.txt_camera1.Button.Icon = global::TrackingANPR.Properties.Resources.arrow_down_32;
            this.txt_camera1.Button.ImageLocation = new Point(0, 0);
            this.txt_camera1.Button.ImageSize = new Size(22, 22);
            this.txt_camera1.Button.Inactive1 = Color.DeepSkyBlue;
            this.txt_camera1.Button.Inactive2 = Color.DodgerBlue;
            this.txt_camera1.Button.Location = new Point(376, 0);
            this.txt_camera1.Button.Name = "";
            this.txt_camera1.Button.Radius = 0;
            this.txt_camera1.Button.Size = new Size(34, 30);
            this.txt_camera1.Button.Stroke = 0;
            this.txt_camera1.Button.StrokeColor = Color.Gray;
            this.txt_camera1.Button.TabIndex = 1;
            this.txt_camera1.Button.Transparency = false;
            this.txt_camera1.Font = new Font("Segoe UI", 11F);
            this.txt_camera1.ForeColor = SystemColors.WindowText;
            this.txt_camera1.Hint = "Đường dẫn ảnh, video hoặc rtsp://...";
            this.txt_camera1.Location = new Point(130, 120);
            this.txt_camera1.Multiline = false;
            this.txt_camera1.Name = "txt_camera1";
            this.txt_camera1.NumberOnly = false;
            this.txt_camera1.Padding = new Padding(5);
            this.txt_camera1.Radius = 4;
            this.txt_camera1.ShowButton = true;
            this.txt_camera1.Size = new Size(410, 30);
            this.txt_camera1.TabIndex = 5;
            this.txt_camera1.TextAlign = HorizontalAlignment.Left;
            this.txt_camera1.OnButtonClick += new System.EventHandler(this.txt_camera1_OnButtonClick);
            // 
            // cb_way1
            // 
            this.cb_way1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_way1.Font = new Font("Segoe UI", 11F);
            this.cb_way1.Items.AddRange(new object[] { "Không", "Vào", "Ra" });
            this.cb_way1.Location = new Point(555, 121);
            this.cb_way1.Name = "cb_way1";
            this.cb_way1.Size = new Size(110, 28);
            this.cb_way1.TabIndex = 6;
            // 
            // chk_enable2
            // 
            this.chk_enable2.AutoSize = true;
            this.chk_enable2.Font = new Font("Segoe UI", 11F);
            this.chk_enable2.Location = new Point(20, 168);
            this.chk_enable2.Name = "chk_enable2";
            this.chk_enable2.TabIndex = 7;
            this.chk_enable2.Text = "Camera 3";
            this.chk_enable2.UseVisualStyleBackColor = true;
            // 
            // txt_camera2
            // 
            this.txt_camera2.BackColor = Color.Transparent;
            this.txt_camera2.BackgroundColor = Color.White;
            this.txt_camera2.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_camera2.Button.Active1 = Color.DodgerBlue;
            this.txt_camera2.Button.Active2 = Color.DeepSkyBlue;
            this.txt_camera2.Button.DialogResult = DialogResult.None;
            this.txt_camera2.Button.Icon = global::TrackingANPR.Properties.Resources.arrow_down_32;
            this.txt_camera2.Button.ImageLocation = new Point(0, 0);
            this.txt_camera2.Button.ImageSize = new Size(22, 22);
            this.txt_camera2.Button.Inactive1 = Color.DeepSkyBlue;
            this.txt_camera2.Button.Inactive2 = Color.DodgerBlue;
            this.txt_camera2.Button.Location = new Point(376, 0);
            this.txt_camera2.Button.Name = "";
            this.txt_camera2.Button.Radius = 0;
            this.txt_camera2.Button.Size = new Size(34, 30);
            this.txt_camera2.Button.Stroke = 0;
            this.txt_camera2.Button.StrokeColor = Color.Gray;
            this.txt_camera2.Button.TabIndex = 1;
            this.txt_camera2.Button.Transparency = false;
            this.txt_camera2.Font = new Font("Segoe UI", 11F);
            this.txt_camera2.ForeColor = SystemColors.WindowText;
            this.txt_camera2.Hint = "Đường dẫn ảnh, video hoặc rtsp://...";
            this.txt_camera2.Location = new Point(130, 165);
            this.txt_camera2.Multiline = false;
            this.txt_camera2.Name = "txt_camera2";
            this.txt_camera2.NumberOnly = false;
            this.txt_camera2.Padding = new Padding(5);
            this.txt_camera2.Radius = 4;
            this.txt_camera2.ShowButton = true;
            this.txt_camera2.Size = new Size(410, 30);
            this.txt_camera2.TabIndex = 8;
            this.txt_camera2.TextAlign = HorizontalAlignment.Left;
            this.txt_camera2.OnButtonClick += new System.EventHandler(this.txt_camera2_OnButtonClick);
            // 
            // cb_way2
            // 
            this.cb_way2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_way2.Font = new Font("Segoe UI", 11F);
            this.cb_way2.Items.AddRange(new object[] { "Không", "Vào", "Ra" });
            this.cb_way2.Location = new Point(555, 166);
            this.cb_way2.Name = "cb_way2";
            this.cb_way2.Size = new Size(110, 28);
            this.cb_way2.TabIndex = 9;
            // 
            // chk_enable3
            // 
            this.chk_enable3.AutoSize = true;
            this.chk_enable3.Font = new Font("Segoe UI", 11F);
            this.chk_enable3.Location = new Point(20, 213);
            this.chk_enable3.Name = "chk_enable3";
            this.chk_enable3.TabIndex = 10;
            this.chk_enable3.Text = "Camera 4";
            this.chk_enable3.UseVisualStyleBackColor = true;
            // 
            // txt_camera3
            // 
            this.txt_camera3.BackColor = Color.Transparent;
            this.txt_camera3.BackgroundColor = Color.White;
            this.txt_camera3.BorderColor = Color.FromArgb(92, 133, 200);
            this.txt_camera3.Button.Active1 = Color.DodgerBlue;
            this.txt_camera3.Button.Active2 = Color.DeepSkyBlue;
            this.txt_camera3.Button.DialogResult = DialogResult.None;
            this.txt_camera3.Button.Icon = global::TrackingANPR.Properties.Resources.arrow_down_32;
            this.txt_camera3.Button.ImageLocation = new Point(0, 0);
            this.txt_camera3.Button.ImageSize = new Size(22, 22);
            this.txt_camera3.Button.Inactive1 = Color.DeepSkyBlue;
            this.txt_camera3.Button.Inactive2 = Color.DodgerBlue;
            this.txt_camera3.Button.Location = new Point(376, 0);
            this.txt_camera3.Button.Name = "";
            this.txt_camera3.Button.Radius = 0;
            this.txt_camera3.Button.Size = new Size(34, 30);
            this.txt_camera3.Button.Stroke = 0;
            this.txt_camera3.Button.StrokeColor = Color.Gray;
            this.txt_camera3.Button.TabIndex = 1;
            this.txt_camera3.Button.Transparency = false;
            this.txt_camera3.Font = new Font("Segoe UI", 11F);
            this.txt_camera3.ForeColor = SystemColors.WindowText;
            this.txt_camera3.Hint = "Đường dẫn ảnh, video hoặc rtsp://...";
            this.txt_camera3.Location = new Point(130, 210);
            this.txt_camera3.Multiline = false;
            this.txt_camera3.Name = "txt_camera3";
            this.txt_camera3.NumberOnly = false;
            this.txt_camera3.Padding = new Padding(5);
            this.txt_camera3.Radius = 4;
            this.txt_camera3.ShowButton = true;
            this.txt_camera3.Size = new Size(410, 30);
            this.txt_camera3.TabIndex = 11;
            this.txt_camera3.TextAlign = HorizontalAlignment.Left;
            this.txt_camera3.OnButtonClick += new System.EventHandler(this.txt_camera3_OnButtonClick);
            // 
            // cb_way3
            // 
            this.cb_way3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_way3.Font = new Font("Segoe UI", 11F);
            this.cb_way3.Items.AddRange(new object[] { "Không", "Vào", "Ra" });
            this.cb_way3.Location = new Point(555, 211);
            this.cb_way3.Name = "cb_way3";
            this.cb_way3.Size = new Size(110, 28);
            this.cb_way3.TabIndex = 12;
            // 
            // panelBottom
            // 
            this.panelBottom.BorderColor = Color.DarkGray;
            this.panelBottom.BorderThickness = 1;
            this.panelBottom.Color1 = Color.FromArgb(250, 250, 250);
            this.panelBottom.Color2 = Color.FromArgb(230, 230, 230);
            this.panelBottom.Controls.Add(this.btn_ok);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelBottom.Location = new Point(0, 260);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(684, 56);
            // 
            // btn_ok
            // 
            this.btn_ok.Active1 = Color.DodgerBlue;
            this.btn_ok.Active2 = Color.DeepSkyBlue;
            this.btn_ok.BackColor = Color.Transparent;
            this.btn_ok.DialogResult = DialogResult.None;
            this.btn_ok.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btn_ok.ForeColor = Color.White;
            this.btn_ok.Icon = null;
            this.btn_ok.ImageLocation = new Point(0, 0);
            this.btn_ok.ImageSize = new Size(0, 0);
            this.btn_ok.Inactive1 = Color.DeepSkyBlue;
            this.btn_ok.Inactive2 = Color.DodgerBlue;
            this.btn_ok.Location = new Point(555, 8);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Radius = 6;
            this.btn_ok.Size = new Size(110, 40);
            this.btn_ok.Stroke = 0;
            this.btn_ok.StrokeColor = Color.Gray;
            this.btn_ok.TabIndex = 13;
            this.btn_ok.Text = "OK";
            this.btn_ok.Transparency = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // FormOption
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 316);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_title);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chk_enable0);
            this.Controls.Add(this.txt_camera0);
            this.Controls.Add(this.cb_way0);
            this.Controls.Add(this.chk_enable1);
            this.Controls.Add(this.txt_camera1);
            this.Controls.Add(this.cb_way1);
            this.Controls.Add(this.chk_enable2);
            this.Controls.Add(this.txt_camera2);
            this.Controls.Add(this.cb_way2);
            this.Controls.Add(this.chk_enable3);
            this.Controls.Add(this.txt_camera3);
            this.Controls.Add(this.cb_way3);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOption";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cài đặt";
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private RoundedTextBox txt_title;
        private Label label2;
        private Label label3;
        private CheckBox chk_enable0;
        private RoundedTextBox txt_camera0;
        private ComboBox cb_way0;
        private CheckBox chk_enable1;
        private RoundedTextBox txt_camera1;
        private ComboBox cb_way1;
        private CheckBox chk_enable2;
        private RoundedTextBox txt_camera2;
        private ComboBox cb_way2;
        private CheckBox chk_enable3;
        private RoundedTextBox txt_camera3;
        private ComboBox cb_way3;
        private GradientPanel panelBottom;
        private DefaultButton btn_ok;
    }
}
