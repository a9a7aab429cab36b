/*
 * Checks the settings and login screens: each form opens without an error box, the option form
 * writes its fields into Program's state and config.ini, the recent-streams popup lists and
 * deletes streams kept in the registry, and the login and password-change popups work against the
 * migrated database. Each test starts from the fresh working folder, database and registry key
 * that TestBase sets up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using TrackingANPR.SQL;
using WelsaTro;
using Xunit;

namespace TrackingANPR.Tests
{
    public class SettingsTests : TestBase
    {
        [Fact]
        public void EveryFormWithoutWpfOpensWithItsResources()
        {
            // Clearing the camera lists makes every form build without any loaded configuration.
            Program.cameras = null;
            Program.ways = null;
            Form[] forms =
            {
                new FormPlate(), new FormHistorySingle(), new FormHistoryPairing(), new PopupImportPlate(),
                new PopupRecent(), new FormOption(), new FormPlateGroup(), new PopupPlate(), new FormDiag(),
                new FormROI(), new FormAbout(), new FormLogin(), new PopupChangePassword()
            };
            foreach (Form form in forms)
            {
                // An empty answer means showing the form and pumping its messages raised no
                // message box.
                Assert.Equal("", Answer(DialogResult.OK, () => { form.Show(); Application.DoEvents(); }));
                form.Close();
            }
            // Each of these forms must carry a window icon in its compiled resources.
            foreach (string name in new[] { "FormMain", "FormPlate", "FormHistorySingle", "FormHistoryPairing", "PopupImportPlate", "PopupRecent" })
                Assert.IsType<Icon>(new ResourceManager("TrackingANPR." + name, typeof(Program).Assembly).GetObject("$this.Icon"));
            // The designer stored the camera list's selection as a resource, and it must still
            // come back as a List<int>.
            Assert.IsType<List<int>>(new ResourceManager("TrackingANPR.FormHistoryPairing", typeof(Program).Assembly).GetObject("cb_camera.SelectedIndices"));
            Assert.IsType<Bitmap>(Properties.Resources.cloud_green);
        }

        [Fact]
        public void OptionsAreSavedToConfigIniAndOfferedAgainAsRecentStreams()
        {
            // The shipped config.ini is copied into the test's own working folder, so saving
            // changes only the copy; the folder is new, so File.Copy finds no file in the way.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"), "config.ini");
            TGMTini.GetInstance().LoadConfig("config.ini", "TrackingANPR");
            // Four entries, so the slot written for camera 1 is index 1.
            Program.cameras = new List<string> { "", "", "", "" };
            Program.ways = new List<string> { "", "", "", "" };
            Program.enableCamera1 = false;

            FormOption form = new FormOption();
            Get<Control>(form, "txt_title").Text = "Bãi xe A";
            Get<CheckBox>(form, "chk_enable1").Checked = true;
            Get<Control>(form, "txt_camera1").Text = "rtsp://camera1/stream";
            // The asserts below expect direction index 2 to be stored as Ways.Ra.
            Get<ComboBox>(form, "cb_way1").SelectedIndex = 2;
            Get<Control>(form, "txt_camera2").Text = "videos/cong";
            // The handler is called directly, so the form never has to be shown for its
            // DialogResult to be set.
            Click(form, "btn_ok_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("Bãi xe A", Program.title);
            Assert.Equal("rtsp://camera1/stream", Program.cameras[1]);
            Assert.Equal(Ways.Ra, Program.ways[1]);
            Assert.True(Program.enableCamera1);

            // Read back as Program.Main loads it; the other keys stay.
            TGMTini ini = TGMTini.GetInstance();
            ini.LoadConfig("config.ini", "TrackingANPR");
            Assert.Equal("Bãi xe A", ini.ReadString("title", ""));
            Assert.Equal("rtsp://camera1/stream", ini.ReadString("camera1", ""));
            Assert.Equal(Ways.Ra, ini.ReadString("way1", ""));
            // The "?" default would be returned if the key were absent, so this proves way2 was
            // written.
            Assert.Equal(Ways.None, ini.ReadString("way2", "?"));
            Assert.True(ini.ReadBool("enableCamera1", false));
            // The default of true would be returned if the key were absent, so this proves
            // enableCamera2 was written as false.
            Assert.False(ini.ReadBool("enableCamera2", true));
            Assert.Equal(0.7f, ini.ReadFloat("minQuadScore", 0));
            // A key not in the file falls back to the given default.
            Assert.Equal(42, ini.ReadInt("missingKey", 42));

            PopupRecent recent = new PopupRecent();
            recent.Show();
            ListView list = Get<ListView>(recent, "listView1");
            // Sub-item 1 holds the stream text, listed in the order the cameras were saved.
            Assert.Equal(new[] { "rtsp://camera1/stream", "videos/cong" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            list.Items[0].Selected = true;
            Click(recent, "btn_delete_Click");
            // The registry value holds the remaining streams joined by ';'.
            Assert.Equal("videos/cong", TGMTregistry.GetInstance().ReadString("streams", ""));
            recent.Close();

            // A second OK adds the deleted stream again and repeats none.
            Click(new FormOption(), "btn_ok_Click");
            Assert.Equal("videos/cong;rtsp://camera1/stream", TGMTregistry.GetInstance().ReadString("streams", ""));
        }

        [Fact]
        public void LoginWithTheFirstUserAndChangeThePassword()
        {
            // Starting logged out lets the next assert show that a failed login sets no user.
            Program.user = null;
            FormLogin login = new FormLogin();
            Get<Control>(login, "txt_username").Text = "admin";
            Get<Control>(login, "txt_password").Text = "sai";
            Click(login, "btn_login_Click");
            Assert.Null(Program.user);
            Get<Control>(login, "txt_password").Text = "admin";
            // The Enter key in the password box logs in the same way as the button.
            PressEnter(login, "txt_password_KeyDown");
            // The migrated database's first user logs in as admin with password admin.
            Assert.Equal("Administrator", Program.user.FullName);

            PopupChangePassword popup = new PopupChangePassword();
            Get<Control>(popup, "txt_oldPassword").Text = "sai";
            Get<Control>(popup, "txt_newPassword").Text = "moi";
            Get<Control>(popup, "txt_confirmPassword").Text = "moi";
            // A wrong old password must leave the stored password unchanged, as the next assert
            // checks.
            Click(popup, "btn_save_Click");
            Assert.Null(User.Login("admin", "moi"));
            Get<Control>(popup, "txt_oldPassword").Text = "admin";
            Click(popup, "btn_save_Click");
            Assert.NotNull(User.Login("admin", "moi"));
            Assert.Null(User.Login("admin", "admin"));
            // Logging out again keeps later tests from seeing this user.
            Program.user = null;
        }
    }
}
