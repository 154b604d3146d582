using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using braleto.pa.flickr.Controller;
using braleto.pa.flickr.Model;
using FirebirdSql.Data.FirebirdClient;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace braleto.pa.flickr.Tests
{
    /// <summary>
    /// An archive database of its own, made by stubs/archive/create-archive.sh from schema.sql, as
    /// the working directory that the program reads archive4.asf from; and the helpers that drive
    /// the forms. Configuration, the Flickr stand-in's store and the temporary files live under Root.
    /// </summary>
    public class TestArchive
    {
        public const string Root = "/var/tmp/flickrupload-tests";
        public readonly string Folder;
        public readonly string Database;

        static TestArchive()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            Program._exceptionController = new ExceptionController();
        }

        public TestArchive()
        {
            Folder = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Database = Path.Combine(Folder, "archive.fdb");
            Run("bash", RepoPath("stubs/archive/create-archive.sh") + " " + Folder);
            Environment.CurrentDirectory = Folder;
            Program._uploadParam = null;
            Execute("INSERT INTO film (filmid, jaar, volgnr) VALUES (1, '2001', '7')");
        }

        public static string RepoPath(string path)
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, path);
        }

        public static void Run(string program, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                if (!process.WaitForExit(60000))
                    process.Kill();
                if (!process.HasExited || process.ExitCode != 0)
                    throw new InvalidOperationException(program + " " + arguments + " failed");
            }
        }

        public object Execute(string sql, params object[] values)
        {
            var builder = new FbConnectionStringBuilder { UserID = "SYSDBA", Password = "masterkey", Database = Database, DataSource = "localhost", Pooling = false };
            using (var conn = new FbConnection(builder.ConnectionString))
            using (var cmd = new FbCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Two series categories: Travel, with Italy and Spain, and Sports, with Football.
        /// </summary>
        public void AddSeries()
        {
            Execute("INSERT INTO categorie (categorieid, categorie) VALUES (1, 'Travel')");
            Execute("INSERT INTO categorie (categorieid, categorie) VALUES (2, 'Sports')");
            Execute("INSERT INTO reportage (reportageid, omschrijving, periodevan, periodetot, categorie) VALUES (20, 'Italy', '2019-05-01', '2019-05-10', 1)");
            Execute("INSERT INTO reportage (reportageid, omschrijving, periodevan, periodetot, categorie) VALUES (21, 'Spain', '2019-12-28', '2020-01-03', 1)");
            Execute("INSERT INTO reportage (reportageid, omschrijving, periodevan, periodetot, categorie) VALUES (23, 'Football', '2019-03-01', '2019-03-01', 2)");
        }

        /// <summary>
        /// A photo of film 1 (title "2001 / 7 - number"), in a series, an album or both (0 for none).
        /// </summary>
        public void AddPhoto(int id, string number, string file, int seriesId, int albumId, string description = "", string location = "")
        {
            Execute("INSERT INTO foto (fotoid, filmid, reportageid, fotonr, defaultfilename, filename, omschrijving, locatie) VALUES (@p0, 1, @p1, @p2, @p3, @p3, @p4, @p5)",
                id, seriesId, number, file, description, location);
            if (albumId > 0)
                Execute("INSERT INTO al_assoc (parentid, childid) VALUES (@p0, @p1)", albumId, id);
        }

        /// <summary>
        /// A JPEG whose left half is red and right half blue.
        /// </summary>
        public string MakeJpeg(string name, int width, int height)
        {
            var file = Path.Combine(Folder, name);
            using (var bmp = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(Brushes.Red, 0, 0, width / 2, height);
                g.FillRectangle(Brushes.Blue, width / 2, 0, width - width / 2, height);
                bmp.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Runs the message loop until done holds, for seconds at most, and tells whether it holds.
        /// </summary>
        public static bool Pump(Func<bool> done, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Acts on the next form of type T that shows, such as a dialog that blocks the caller.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// The text of a form, such as a message box, that starts with start.
        /// </summary>
        public static string Text(Form box, string start)
        {
            return box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(box)).OfType<string>().FirstOrDefault(s => s.StartsWith(start));
        }

        /// <summary>
        /// Opens the wizard with the main window's Upload button, lets choose pick the source on the
        /// source page and any option, goes on with Next and the wizard's Upload button, and waits until
        /// the main window's queue has run every batch.
        /// </summary>
        public static UploadBatch[] UploadThroughWizard(Action<FrmUpload> choose)
        {
            using (var main = new FrmMain())
            {
                main.Show();
                WhenShown<FrmUpload>(wizard =>
                {
                    Click(wizard, "btnNext");
                    choose(wizard);
                    for (int i = 0; i < 3; i++)
                        Click(wizard, "btnNext");
                    Click(wizard, "btnUpload");
                    if (!wizard.IsDisposed)
                        wizard.Close();
                });
                Click(main, "btnUpload");
                var batches = Get<BindingSource>(main, "bsBatches").Cast<UploadBatch>().ToArray();
                Xunit.Assert.NotEmpty(batches);
                Xunit.Assert.True(Pump(() => batches.All(b => b.Status == UploadStatus.Complete || b.Status == UploadStatus.CompleteWithErrors)));
                return batches;
            }
        }

        /// <summary>
        /// The photos of a set in the Flickr stand-in's store, in the set's order.
        /// </summary>
        public static XElement[] SetPhotos(string setId)
        {
            var store = XElement.Load(Path.Combine(FlickrNet.Flickr.StoreDirectory, "store.xml"));
            var set = store.Element("sets").Elements("set").Single(s => (string)s.Attribute("id") == setId);
            return set.Elements("photo").Select(p => store.Element("photos").Elements("photo").Single(f => (string)f.Attribute("id") == (string)p.Attribute("id"))).ToArray();
        }

        /// <summary>
        /// Signs in through FrmAuthenticate's own button, as "1. Authenticate" does.
        /// </summary>
        public static FrmAuthenticate SignIn()
        {
            Program._authenticated = false;
            var form = new FrmAuthenticate();
            form.Show();
            Click(form, "btnAuthenticate");
            Xunit.Assert.True(Pump(() => Program._authenticated, 10));
            return form;
        }
    }
}
