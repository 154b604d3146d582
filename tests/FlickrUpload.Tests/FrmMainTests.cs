/*
 * Drives the main form and Program's static entry points end to end: a start request passed as
 * serialized upload parameters, choices saved at exit and reloaded at the next start, a start that
 * cannot write the event log, and a second process handing its arguments to the first instance.
 * Each test sets Program's static fields before acting and registers form handlers before the form
 * that triggers them exists. The handlers capture values into locals, which are asserted once the
 * forms have closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using braleto.pa.flickr.Model;
using SingleInstanceApplication;
using Xunit;

namespace braleto.pa.flickr.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void StartRequestSignsInAndOpensWizardOnItsArchiveAndSeries()
        {
            // The asserts at the end expect this archive to hold category 1, named Travel, with
            // series 21.
            var archive = new TestArchive();
            archive.AddSeries();
            var request = new XElement("UploadParam");
            // ToXElement fills the empty element, and its XML text becomes the single start
            // argument; SourceCat and SourceId pick the category and series the wizard must open
            // on.
            new UploadParam { Server = "localhost", Database = archive.Database, Source = UploadSource.Series, SourceCat = 1, SourceId = 21 }.ToXElement(request);
            // With the flag cleared, the start has to pass the sign-in form, which the next
            // handler answers by clicking btnAuthenticate.
            Program._authenticated = false;
            TestArchive.WhenShown<FrmAuthenticate>(form => TestArchive.Click(form, "btnAuthenticate"));
            // These are nullable, so a wizard that never shows leaves null, and Assert.True(bool?)
            // fails on null.
            bool? signedIn = null;
            string tab = null, category = null;
            ArchiveSeries series = null;
            TestArchive.WhenShown<FrmUpload>(wizard =>
            {
                signedIn = Program._authenticated;
                tab = TestArchive.Get<TabControl>(wizard, "tcMain").SelectedTab.Name;
                category = ((SeriesCategory)TestArchive.Get<ComboBox>(wizard, "cmbxCategories").SelectedItem).Name;
                series = (ArchiveSeries)TestArchive.Get<BindingSource>(wizard, "bsSeries").Current;
                wizard.Close();
            });

            using (var main = new FrmMain())
            {
                main.AppendArgs(new[] { request.ToString() });
                main.Show();
                // Pump keeps the message loop running until the wizard handler has stored a
                // series, with 20 as its limit; false means the wizard never opened.
                Assert.True(TestArchive.Pump(() => series != null, 20));
            }
            Assert.True(signedIn);
            Assert.Equal("tpSource", tab);
            Assert.Equal("Travel", category);
            Assert.Equal(21, series.Id);
        }

        [Fact]
        public void ChoicesSavedAtExitOpenTheWizardAtTheNextStart()
        {
            var archive = new TestArchive();
            archive.AddSeries();
            // Application_ApplicationExit is private, so it is invoked by reflection; the finally
            // below deletes Program.ParamFile so the saved choices do not reach other tests.
            Program._uploadParam = new UploadParam { Server = "localhost", Database = archive.Database, Source = UploadSource.Series, SourceCat = 1, SourceId = 21 };
            typeof(Program).GetMethod("Application_ApplicationExit", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, EventArgs.Empty });
            // With the in-memory parameters cleared, the wizard's selection can only come from the
            // saved file; setting the flag skips the sign-in form.
            Program._uploadParam = null;
            Program._authenticated = true;
            string category = null;
            ArchiveSeries series = null;
            TestArchive.WhenShown<FrmUpload>(wizard =>
            {
                category = ((SeriesCategory)TestArchive.Get<ComboBox>(wizard, "cmbxCategories").SelectedItem).Name;
                series = (ArchiveSeries)TestArchive.Get<BindingSource>(wizard, "bsSeries").Current;
                wizard.Close();
            });

            try
            {
                using (var main = new FrmMain())
                {
                    main.Show();
                    TestArchive.Click(main, "btnUpload");
                }
            }
            finally
            {
                File.Delete(Program.ParamFile);
            }
            Assert.Equal("Travel", category);
            Assert.Equal(21, series.Id);
        }

        [Fact]
        public void StartThatCannotWriteTheEventLogSaysSoAndEnds()
        {
            // The controller is restored in finally, and the channel count shows afterwards
            // whether Main registered a remoting channel.
            var controller = Program._exceptionController;
            var channels = System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels.Length;
            string message = null;
            TestArchive.WhenShown<Form>(box =>
            {
                message = TestArchive.Text(box, "This application");
                box.Close();
            });
            // The event log's folder cannot be made, as without the rights to it.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:/dev/null/eventlog");
            // Main runs with no exception controller, and the saved one is put back in finally
            // even if Main throws.
            Program._exceptionController = null;
            try
            {
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
                Program._exceptionController = controller;
            }
            Assert.Equal("This application needs to be started with Administrator rights.", message);
            // It ends there: no single instance is set up.
            Assert.Equal(channels, System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels.Length);
        }

        [Fact]
        public void LaterStartHandsItsArgumentsToTheFirstInstance()
        {
            string[] received = null;
            // Leases short enough to see that the first instance's object outlives its lease.
            System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseTime = System.TimeSpan.FromSeconds(1);
            System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseManagerPollTime = System.TimeSpan.FromSeconds(1);
            Assert.True(ApplicationInstanceManager.CreateSingleInstance("FlickrUpload", (sender, args) => received = args.CommandLineArgs));
            // Three seconds span several one-second lease periods, so the second start reaches the
            // first instance only after its lease would have run out.
            System.Threading.Thread.Sleep(3000);

            // The quotes keep the XML as one argument, which must arrive unchanged as a
            // one-element array.
            TestArchive.Run("mono", System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "FlickrUpload.exe") + " \"<UploadParam />\"");

            Assert.True(TestArchive.Pump(() => received != null, 10));
            Assert.Equal(new[] { "<UploadParam />" }, received);
        }
    }
}
