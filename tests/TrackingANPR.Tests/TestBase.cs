/*
 * Shared setup and helpers for the form tests. The constructor moves into a new temporary folder,
 * resets the test registry key, loads and migrates a new database there, and Dispose goes back and
 * deletes the folder. Reflection helpers read private form fields and call private event handlers,
 * Answer closes any message box a call raises, and the Add methods put groups, plates and sessions
 * into the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TrackingANPR.SQL;
using WelsaTro;
using Xunit;

// The program keeps its state in singletons, Program's fields and the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrackingANPR.Tests
{
    /// <summary>
    /// Each test runs in a new working folder with a new db.sqlite3, made from the shipped schema
    /// and migrated as the program's start does, and a registry key of its own.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        /// <summary>
        /// Reaches the private designer fields and event handlers of the forms.
        /// </summary>
        const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Captured when the object is built, before the constructor changes the working folder.
        /// </summary>
        readonly string m_oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test gets its own folder.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "anpr_" + Guid.NewGuid().ToString("N"));

        protected TestBase()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            // Passing false skips the error when the key does not exist yet, and deleting it drops
            // streams saved by an earlier test.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\TrackingANPR.Tests", false);
            TGMTregistry.GetInstance().Init("TrackingANPR.Tests");
            // The relative name opens the database in the new working folder.
            TGMTsqlite.GetInstance().LoadDatabase("db.sqlite3");
            Util.MigrateDatabase();
            Program.saveDir = "images\\";
        }

        public void Dispose()
        {
            // Going back first means the folder is no longer the working folder when it is deleted
            // with everything in it.
            Environment.CurrentDirectory = m_oldDir;
            Directory.Delete(Dir, true);
        }

        protected static T Get<T>(object o, string field)
        {
            // A wrong field name makes GetField return null, so GetValue throws a
            // NullReferenceException; a wrong T throws an InvalidCastException.
            return (T)o.GetType().GetField(field, ALL).GetValue(o);
        }

        protected static object Call(object o, string method, params object[] args)
        {
            // Picks the first method with that name and number of parameters; First throws if
            // there is none.
            MethodInfo m = o.GetType().GetMethods(ALL).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(o, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception, so tests see it instead of the reflection
                // wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Calls an event handler of the form as its control would.
        /// </summary>
        protected static void Click(object o, string handler)
        {
            // The object is passed as the sender, as a control's handler would receive itself.
            Call(o, handler, o, EventArgs.Empty);
        }

        protected static void PressEnter(object o, string handler)
        {
            Call(o, handler, o, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Runs the action; a message box it shows (Mono's MessageBoxForm) is answered with result.
        /// Returns the message's text, or "" when none was shown.
        /// </summary>
        protected static string Answer(DialogResult result, Action action)
        {
            string text = "";
            using (Timer timer = new Timer { Interval = 50 })
            {
                // A WinForms timer ticks only while a message loop runs, and the modal box runs
                // one, so the tick fires while the box is open and checks every 50 ms.
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name != "MessageBoxForm")
                            continue;
                        // If several boxes appear, the text of the last one answered is returned.
                        text = (string)f.GetType().GetField("msgbox_text", ALL).GetValue(f);
                        // Setting DialogResult closes the modal box, so the action can go on.
                        f.DialogResult = result;
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }

        protected static PlateGroup AddGroup(string name)
        {
            // A new group is saved with id -1 and read back by name to get its stored id.
            new PlateGroup(-1, name, false).Save();
            return PlateGroupMgr.FindGroup(name);
        }

        protected static Plate AddPlate(string text, PlateGroup group = null, string fullName = "")
        {
            Plate plate = new Plate
            {
                text = text,
                alphanumeric = TGMTutil.ConvertToAlphanumeric(text),
                fullName = fullName,
                fullName_ascii = TGMTutil.RemoveVNaccent(fullName),
                group_id = group?.id ?? -1,
                groupName = group?.name ?? ""
            };
            plate.Save();
            return plate;
        }

        protected static Session AddSession(string text, DateTime checkin, string status, int camera, PlateGroup group = null)
        {
            Session session = new Session
            {
                textIn = text,
                alphanumericIn = TGMTutil.ConvertToAlphanumeric(text),
                checkinTime = checkin,
                checkoutTime = status == Status.TrongBai ? (DateTime?)null : checkin.AddMinutes(30),
                status = status,
                cameraID = camera.ToString(),
                group_id = group?.id ?? -1,
                groupName = group?.name ?? "",
                score = 0.9f
            };
            session.Update();
            return session;
        }

        /// <summary>
        /// An 800x600 dark picture, with a light plate reading text in its middle when text is set.
        /// </summary>
        protected static Bitmap MakeImage(string text)
        {
            // The caller owns the returned bitmap.
            Bitmap bmp = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(60, 60, 70));
                if (text != null)
                {
                    // The 300x80 plate spans x 250 to 550 and y 260 to 340, so its centre (400,
                    // 300) is the picture's centre.
                    g.FillRectangle(new SolidBrush(Color.FromArgb(240, 240, 235)), 250, 260, 300, 80);
                    using (Font font = new Font("DejaVu Sans", 32, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                        g.DrawString(text, font, Brushes.Black, new RectangleF(250, 260, 300, 80), center);
                    }
                }
            }
            return bmp;
        }

        protected static List<int> Ids(IEnumerable<Session> sessions)
        {
            // Sorting the ids lets tests compare results in any query order.
            return sessions.Select(s => s.id).OrderBy(i => i).ToList();
        }
    }
}
