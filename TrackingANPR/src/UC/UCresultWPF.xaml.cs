/*
 * Shows one recognised plate in a card and keeps its session in step with the database and the
 * cloud server. The caller fills the public fields (images, texts, scores, camera index, group,
 * session) and then calls UpdateDetails. UpdateDetails renders them on the dispatcher and then
 * either starts SendPlateToServer or saves the session. An upload ends in OnResponse, which
 * colours the cloud icon, records the outcome on the session and saves it. Double-clicks and
 * context-menu items open, copy or delete the image files under Program.saveDir. Double-clicking
 * the plate text opens a correction dialog; on OK, the plate id is passed to
 * FormMain.UpdateAllSessionItems.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using WelsaTro;
using TrackingANPR.SQL;

namespace TrackingANPR.UC
{
    public partial class UCresultWPF : UserControl
    {
        // Public properties
        public Session _session = null;
        /// <summary>
        /// The path is relative to Program.saveDir, which each file action prefixes by plain string
        /// concatenation.
        /// </summary>
        public string _platePath = "";
        public string _framePath = "";
        public string _text = "";
        /// <summary>
        /// This value is only checked for the text "Notfound", which turns the plate text red.
        /// </summary>
        public string _alphanumeric = "";
        public Bitmap _bmpPlate = null;
        public Bitmap _bmpFrame = null;
        public float _scoreQuad = 0;
        public float _scoreText = 0;
        public int _count = 0;
        public int _area = 0;
        /// <summary>
        /// The index is zero-based and shown one higher, so index 0 displays as "Camera 1".
        /// </summary>
        public int _cameraIdx = -1;
        public bool _notify = false;
        /// <summary>
        /// Holds the last upload failure text, set by OnResponse and shown when the cloud icon is
        /// double-clicked.
        /// </summary>
        private string _messageError = "";
        public PlateGroup _group = null;

        /// <summary>
        /// SetHighlight changes the background of this Grid inside the root Border. It stays null
        /// when the content is not a Border holding a Grid, and then highlighting does nothing.
        /// </summary>
        private Grid innerGrid;

        public UCresultWPF()
        {
            InitializeComponent();

            // Initialize default values
            lbl_groupName.Text = "";

            // Get the inner Grid from the Border
            if (this.Content is Border border)
            {
                innerGrid = border.Child as Grid;
            }

            // Wire up event handlers
            {
                // FindName returns null for a missing name, so an absent image simply gets no
                // double-click handler.
                if (this.FindName("imgCloud") is System.Windows.Controls.Image imgCloud)
                {
                    imgCloud.MouseLeftButtonDown += imgCloud_MouseLeftButtonDown;
                }

                if (this.FindName("imgFrame") is System.Windows.Controls.Image imgFrame)
                {
                    imgFrame.MouseLeftButtonDown += ImgFrame_MouseLeftButtonDown;
                }

                if (this.FindName("imgPlate") is System.Windows.Controls.Image imgPlate)
                {
                    imgPlate.MouseLeftButtonDown += ImgPlate_MouseLeftButtonDown;
                }
            };
        }

        // Update display with current data
        public void UpdateDetails()
        {
            // Invoke runs synchronously, so the labels and images are updated before the upload or
            // save below begins.
            this.Dispatcher.Invoke(() =>
            {
                // Update images
                imgFrame.Source = BitmapToImageSource(_bmpFrame);
                // Each conversion yields null for a null bitmap, which leaves that image empty.
                imgPlate.Source = BitmapToImageSource(_bmpPlate);

                // Update labels
                lbl_plateScore.Text = $"Area: {_area}px | Score: {_scoreQuad.ToString("0.00")}";
                txtCount.Text = _count.ToString();
                // The time shown is when UpdateDetails runs, not a time taken from the session.
                txtTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                txtCamera.Text = "Camera " + (_cameraIdx + 1);
                // Removes every "Contact:" from the displayed text.
                txtPlate.Text = _text.Replace("Contact:", "");

                // Highlight if not found
                if (_alphanumeric.Contains("Notfound"))
                {
                    txtPlate.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Red);
                }

                lbl_textScore.Text = $"Text score: {_scoreText.ToString("F2")}";

                // Update group name
                if (_group != null)
                {
                    lbl_groupName.Text = _group.name;
                }
            });

            // Send to server if cloud is enabled
            if (Program.enableCloud)
            {
                // The session is not saved here on the cloud path; OnResponse saves it instead.
                SendPlateToServer();
                return;
            }

            // Update session in database
            _session.Update();
        }

        // Convert Bitmap to WPF ImageSource
        private BitmapImage BitmapToImageSource(Bitmap bitmap)
        {
            if (bitmap == null) return null;

            using (MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                memory.Position = 0;
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memory;
                // OnLoad decodes the whole stream during EndInit, so the MemoryStream can be
                // disposed when the using block ends.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();
                bitmapImage.Freeze(); // Important for cross-thread access
                return bitmapImage;
            }
        }

        private void imgCloud_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A ClickCount of 2 limits this handler and the other image handlers to double-clicks.
            if (e.ClickCount == 2)
            {
                MessageBox.Show(this._messageError, "Lỗi khi upload",
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void ImgPlate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                // The saved image's full path is passed to Process.Start only if the file exists.
                if (File.Exists(Program.saveDir + this._platePath))
                    System.Diagnostics.Process.Start(Program.saveDir + this._platePath);
            }
        }

        private void ImgFrame_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                if (File.Exists(Program.saveDir + this._framePath))
                    System.Diagnostics.Process.Start(Program.saveDir + this._framePath);
            }
        }

        // Correct plate OCR results
        private void txtPlate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                // The correction works on the session's input plate, so a card without a session
                // ignores the click.
                if (this._session == null) return;
                
                var plate = SQL.PlateMgr.FindPlate(this._session.alphanumericIn);
                if (plate == null)
                {
                    // When no stored plate matches, an unsaved Plate is built from the session's
                    // input texts and image paths, with both timestamps set to now.
                    plate = new SQL.Plate()
                    {
                        text = this._session.textIn,
                        alphanumeric = this._session.alphanumericIn,
                        platePath = this._session.platePathIn, framePath = this._session.framePathIn,
                        timeCreate = System.DateTime.Now,
                        lastAppear = System.DateTime.Now
                    };
                }

                PopupPlate popupPlate = new PopupPlate();

                if (popupPlate.ShowDialog(plate) == System.Windows.Forms.DialogResult.OK)
                {
                    // The plate is read back by id so the card shows the stored text; then the id
                    // goes to FormMain.UpdateAllSessionItems.
                    plate = SQL.PlateMgr.GetPlate(plate.id);
                    this.txtPlate.Text = plate.text;
                    FormMain.GetInstance().UpdateAllSessionItems(plate.id);
                }
            }
        }

        // Send plate info to server
        public async void SendPlateToServer()
        {
            // These are clones of the two bitmaps, made on the dispatcher and disposed in finally
            // whether or not the upload call throws.
            Bitmap frameSnapshot = null;
            Bitmap plateSnapshot = null;

            try
            {
                // --- LẤY DỮ LIỆU VÀ CHUYỂN BASE64 ---
                string pPath = "";
                string fPath = "";
                string plateText = "";
                string camId = "";

                // Only the file names are sent, not the folders under Program.saveDir.
                pPath = Path.GetFileName(this._platePath);
                fPath = Path.GetFileName(this._framePath);

                this.Dispatcher.Invoke(() =>
                {
                    // The fields, text boxes and images are read on the dispatcher, and the icon
                    // turns grey while the upload is pending.
                    frameSnapshot = TGMTimage.FastClone(this._bmpFrame);
                    plateSnapshot = TGMTimage.FastClone(this._bmpPlate);
                    plateText = this.txtPlate.Text;
                    camId = this.txtCamera.Text;

                    this.imgCloud.Source = BitmapToImageSource(TrackingANPR.Properties.Resources.cloud_gray);
                    this.imgCloud.Visibility = Visibility.Visible;
                });

                // Chuyển đổi Base64 ở Background Thread
                var (plateBase64, frameBase64) = await Task.Run(() =>
                {
                    // Base64 encoding runs on a pool thread, which keeps the dispatcher free while
                    // both images are encoded.
                    return (TGMTimage.ImageToBase64(plateSnapshot), TGMTimage.ImageToBase64(frameSnapshot));
                });

                // These are the form fields posted to the server: notify is sent as "1" or "0",
                // and the group name is "" when there is no group.
                var data = new Dictionary<string, string>()
                {
                    { "plate", plateText },
                    { "scoreQuad", this._scoreQuad.ToString() },
                    { "scoreText", this._scoreText.ToString() },
                    { "udid", WelsaTro.TGMThardware.GetUDID() },
                    { "parkName", Program.parkName },
                    { "groupName", this._group != null ? this._group.name : "" },
                    { "cameraID", camId },
                    { "plateBase64", plateBase64 },
                    { "frameBase64", frameBase64 },
                    { "platePath", pPath },
                    { "framePath", fPath },
                    { "software", "TrackingANPR" },
                    { "timeSoftware", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                    { "notify", this._notify ? "1" : "0" },
                    { "owner", Program.emailCloud },
                    { "secretkey", Program.secretKey }
                };

                // OnResponse is passed as the callback and receives the status code and the
                // response text.
                WelsaTro.TGMTonline.SendPOSTrequest(
                    Program.host + "/api/session/add",
                    data,
                    new Action<int, string>(OnResponse)
                );
            }
            catch (Exception ex)
            {
                // Shown and saved as a failed upload, as OnResponse does for a failed request.
                OnResponse(0, ex.Message);
            }
            finally
            {
                // Giải phóng ảnh Snapshot đã nhân bản sau khi upload xong
                // Việc này ngăn chặn rò rỉ GDI+.
                frameSnapshot?.Dispose();
                plateSnapshot?.Dispose();
            }
        }
        private void OnResponse(int statusCode, string response)
        {
            this.Dispatcher.Invoke(() =>
            {
                // Only status 200 counts as success. Any other code, including the 0 passed from
                // the catch block, shows the red icon and keeps the text for a double-click.
                if (statusCode == 200)
                {
                    // Update image after completed
                    this.imgCloud.Source = BitmapToImageSource(TrackingANPR.Properties.Resources.cloud_green);
                    this._session.sentToCloud = true;
                }
                else
                {
                    this.imgCloud.Source = BitmapToImageSource(TrackingANPR.Properties.Resources.cloud_red);
                    FormMain.GetInstance().PrintError(response, 2000);
                    _messageError = response;
                }

                // The session is saved on both outcomes; this is where UpdateDetails' cloud path
                // gets its session written.
                this._session.Update();
            });
        }

        public void SetHighlight(bool highlight)
        {
            this.Dispatcher.Invoke(() =>
            {
                if (this.innerGrid != null)
                {
                    if (highlight)
                    {
                        this.innerGrid.Background = new SolidColorBrush(System.Windows.Media.Colors.Yellow);
                    }
                    else
                    {
                        // Restores the card's normal light blue background.
                        this.innerGrid.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(232, 240, 250));
                    }
                }
            });
        }

        // Context menu event handlers
        private void CopyPlateImage_Click(object sender, RoutedEventArgs e)
        {
            // Puts the file on the clipboard as a file-drop list, so pasting in a file manager
            // copies the image itself; an empty path does nothing.
            if (_platePath == "") return;

            string fullPath = Path.GetFullPath(Program.saveDir + _platePath);
            var dropList = new System.Collections.Specialized.StringCollection();
            dropList.Add(fullPath);
            System.Windows.Clipboard.SetFileDropList(dropList);
        }

        private void CopyPlatePath_Click(object sender, RoutedEventArgs e)
        {
            if (_platePath == "") return;
            // Copies the full path as text without checking that the file exists.
            System.Windows.Clipboard.SetText(Path.GetFullPath(Program.saveDir + _platePath));
        }

        private void OpenPlateInFolder_Click(object sender, RoutedEventArgs e)
        {
            string fullPath = Path.GetFullPath(Program.saveDir + _platePath);
            if (File.Exists(fullPath))
            {
                // The /select switch opens an Explorer window with the file selected.
                System.Diagnostics.Process.Start("explorer.exe", $"/select,\"{fullPath}\"");
            }
            else
            {
                MessageBox.Show("Image file does not exist.", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void CopyFrameImage_Click(object sender, RoutedEventArgs e)
        {
            if (_framePath == "") return;

            string fullPath = Path.GetFullPath(Program.saveDir + _framePath);
            var dropList = new System.Collections.Specialized.StringCollection();
            dropList.Add(fullPath);
            System.Windows.Clipboard.SetFileDropList(dropList);
        }

        private void CopyFramePath_Click(object sender, RoutedEventArgs e)
        {
            // Copies the full path only when the file exists; otherwise a warning is shown.
            string fullPath = Path.GetFullPath(Program.saveDir + _framePath);
            if (File.Exists(fullPath))
            {
                System.Windows.Clipboard.SetText(fullPath);
            }
            else
            {
                MessageBox.Show("Image file does not exist.", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void OpenFrameInFolder_Click(object sender, RoutedEventArgs e)
        {
            string fullPath = Path.GetFullPath(Program.saveDir + _framePath);
            if (File.Exists(fullPath))
            {
                System.Diagnostics.Process.Start("explorer.exe", $"/select,\"{fullPath}\"");
            }
            else
            {
                MessageBox.Show("Image file does not exist.", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void DeleteItem_Click(object sender, RoutedEventArgs e)
        {
            // Confirm deletion
            MessageBoxResult result = MessageBox.Show(
                "Are you sure you want to delete this item?",
                "Confirm Delete",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question
            );

            if (result != MessageBoxResult.Yes)
                return;

            // Delete from database
            if (this._session != null)
                this._session.Delete();

            // Delete image files
            try
            {
                // The database record goes first. A failure deleting a file is only reported, and
                // the card is still removed from the list below.
                if (!String.IsNullOrEmpty(_platePath))
                {
                    string platePath = Program.saveDir + _platePath;
                    if (File.Exists(platePath))
                        File.Delete(platePath);
                }

                if (!String.IsNullOrEmpty(_framePath))
                {
                    string framePath = Program.saveDir + _framePath;
                    if (File.Exists(framePath))
                        File.Delete(framePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error deleting files: {ex.Message}", "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // Remove from parent
            RemoveFromParent();
        }

        private void RemoveFromParent()
        {
            // Walks up the visual tree to the nearest WpfResultList; a card not hosted in one
            // stays where it is.
            DependencyObject parent = VisualTreeHelper.GetParent(this);
            while (parent != null && !(parent is WpfResultList))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            if (parent is WpfResultList resultList)
            {
                // RemoveItem ignores a card that is not in its collection.
                resultList.RemoveItem(this);
            }
        }


        public void UpdateSessionDisplay(int plateID)
        {
            this.Dispatcher.Invoke(() =>
            {
                var plate = SQL.PlateMgr.GetPlate(plateID);
                // Runs only for a card whose session holds this plate id. The session takes the
                // plate's current text and alphanumeric, is saved, and the shown text changes.
                if (_session != null && _session.plate_id == plateID)
                {
                    this._session.textIn = plate.text;
                    this._session.alphanumericIn = plate.alphanumeric;
                    _session.Update();
                    this.txtPlate.Text = plate.text;
                }
            });
        }
    }
}
