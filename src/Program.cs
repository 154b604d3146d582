/*
 * Starts the Windows Forms application and keeps it to one running instance. It creates the
 * exception controller first and stops with a message if that fails. It then registers exit and
 * thread-exception handlers, starts the controller, upgrades settings and runs FrmMain with the
 * command-line arguments. Later launches hand their arguments to SingleInstanceCallback, which
 * passes them to the existing form. On exit the current upload parameters are saved to an XML file
 * under the user's application-data folder.
 */
using System;
using System.Windows.Forms;
using braleto.pa.flickr.Model;
using braleto.pa.flickr.Controller;
using System.Runtime.Remoting;
using SingleInstanceApplication;
using System.Reflection;
using System.Diagnostics;
using System.IO;

namespace braleto.pa.flickr
{
    static class Program
    {
        static FrmMain _mainFrm;
        public static string _frob = String.Empty;
        public static bool _authenticated = false;
        public static FlickrNet.OAuthAccessToken _accessToken;
        public static UploadParam _uploadParam;
        public static UploadParamList _uploadParamList;
        public static ExceptionController _exceptionController;
        public static string _cApplicationDir = Path.Combine("braleTo", "ArchiveFlickrUpload");
        public static string _cUploadParamFile = "UploadParams.xml";
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // If construction fails, the program says so and ends.
            try
            {
                _exceptionController = new ExceptionController();
            }
            catch (Exception)
            {
                MessageBox.Show("This application needs to be started with Administrator rights.");
                return;
            }
            try
            {
                //support for running only one instance
                if (!ApplicationInstanceManager.CreateSingleInstance(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, SingleInstanceCallback))
                {
                    // A false result ends this process before any form exists; exceptions from the
                    // check are swallowed, so the application still starts without the
                    // single-instance guard.
                    return;
                }
            }
            catch (Exception)
            {
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);


            // Paired with Stop in Application_ApplicationExit, so the controller runs for the
            // form's whole lifetime.
            _exceptionController.Start();
            //upgrade settings if necessary
            Properties.Settings.Default.Upgrade();
            _mainFrm = new FrmMain();
            // The first launch's arguments go through the same AppendArgs path that later
            // instances use in SingleInstanceCallback.
            _mainFrm.AppendArgs(args);
            Application.Run(_mainFrm);
            
        }


        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            _exceptionController.Log(e.Exception);
            // After logging, the application keeps running; the user only sees the message and
            // stack trace.
            MessageBox.Show(e.Exception.Message + Environment.NewLine + e.Exception.StackTrace);
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            // Nothing is written when no parameters were set; _uploadParamList is not saved here.
            if (_uploadParam != null)
                XPersistent.SaveToFile(_uploadParam, ParamFile);
            _exceptionController.Stop();
        }

        public static string ParamFile
        {
            get
            {
                // Reading the property creates the folder as a side effect, so the save on exit
                // can write the file.
                if (!Directory.Exists(ApplicationDir))
                    Directory.CreateDirectory(ApplicationDir);
                return Path.Combine(ApplicationDir, _cUploadParamFile);
            }
        }
        public static string ApplicationDir
        {
            get
            {
                // Combines the roaming application-data folder with braleTo and
                // ArchiveFlickrUpload.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _cApplicationDir);
            }
        }


        private static void SingleInstanceCallback(object sender, InstanceCallbackEventArgs args)
        {
            // Arguments that arrive before the main form exists are dropped.
            if (args == null || _mainFrm == null)
                return;
            Action<bool> appendAndActivate = (showUpload =>
            {
                _mainFrm.AppendArgs(args.CommandLineArgs);
                _mainFrm.Activate(showUpload);
            });
            // Invoke runs the lambda on the form's UI thread and waits for it, passing true as
            // showUpload.
            _mainFrm.Invoke(appendAndActivate, true);
        }
    }
}
