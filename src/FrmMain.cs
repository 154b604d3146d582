/*
 * Keeps a queue of upload batches shown in the grid and runs them one after another. An upload
 * request comes from command-line arguments or the Upload button and opens FrmUpload with
 * Program._uploadParam. Each batch that the wizard reports through NewUpload is added to _batches,
 * and its events redraw its own row. RunNext starts the first idle batch only while no batch is
 * busy, and batch_UploadComplete calls PostProcess and then RunNext again, so the queue moves
 * forward only through these two paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using braleto.pa.flickr.Model;

namespace braleto.pa.flickr
{
    public partial class FrmMain : Form
    {
        private readonly UploadBatchList _batches = new UploadBatchList();
        /// <summary>
        /// Set by AppendArgs and cleared by Activate(true) before the wizard opens, so each request
        /// opens the wizard once, even if the window is activated again.
        /// </summary>
        private bool _uploadRequested;

        /// <summary>
        /// The wizard opens on the choices saved at the last exit, unless a request replaces them.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            bsBatches.DataSource = _batches;
            // The saved choices are loaded only if the file exists; otherwise Program._uploadParam
            // keeps whatever value it already has.
            if (File.Exists(Program.ParamFile))
                Program._uploadParam = XPersistent.LoadFromFile<UploadParam>(Program.ParamFile);
        }

        /// <summary>
        /// Each argument is an upload request: an UploadParam as XML. It is handled when the window
        /// first shows, or by Activate(true).
        /// </summary>
        public void AppendArgs(string[] args)
        {
            foreach (var arg in args)
            {
                // Each argument replaces the one before it. For args {a, b}, only b is kept, and
                // the wizard opens once, on b.
                Program._uploadParam = XPersistent.LoadFromString<UploadParam>(arg);
                _uploadRequested = true;
            }
        }

        /// <summary>
        /// Brings the window to the front and, when showUpload is true, opens the upload wizard for
        /// a waiting request.
        /// </summary>
        public void Activate(bool showUpload)
        {
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Activate();
            if (showUpload && _uploadRequested)
            {
                _uploadRequested = false;
                Upload();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Activate(true);
        }

        private void Authenticate()
        {
            using (var frm = new FrmAuthenticate())
                frm.ShowDialog(this);
        }

        private void Upload()
        {
            if (!Program._authenticated)
                Authenticate();
            using (var frm = new FrmUpload())
            {
                // The handler is attached before Start, so any NewUpload raised while Start runs
                // reaches this form. The form is disposed as soon as Start returns.
                frm.NewUpload += frmUpload_NewUpload;
                frm.Start(Program._uploadParam);
            }
        }

        private void frmUpload_NewUpload(object sender, NewUploadEventHandlerArgs args)
        {
            var batch = args.UploadBatch;
            batch.PreprocessComplete += (s, e) => RefreshBatch(batch);
            batch.ImageUploadStarted += (s, e) => RefreshBatch(batch);
            batch.ImageUploadCompleted += (s, e) => RefreshBatch(batch);
            batch.ImageUploadError += (s, e) => RefreshBatch(batch);
            batch.UploadComplete += batch_UploadComplete;
            _batches.Add(batch);
            RunNext();
        }

        private void RefreshBatch(UploadBatch batch)
        {
            _batches.ResetItem(_batches.IndexOf(batch));
        }

        private void batch_UploadComplete(object sender, EventArgs e)
        {
            var batch = (UploadBatch)sender;
            batch.PostProcess();
            RefreshBatch(batch);
            RunNext();
        }

        /// <summary>
        /// Batches run one at a time, in the order they joined the queue.
        /// </summary>
        private void RunNext()
        {
            // RunNext is called both when a batch joins and when one completes, so this check
            // keeps at most one batch running. A batch added during a run waits as Idle and is
            // picked in list order.
            if (_batches.Any(b => b.IsBusy))
                return;
            var batch = _batches.FirstOrDefault(b => b.Status == UploadStatus.Idle);
            if (batch == null)
                return;
            var server = new Server(batch.Database, batch.Server);
            var skipUploaded = batch.PreProcessingSettings.SkipFlickrImages;
            // The image list is read from the server before the status becomes Busy, and this call
            // blocks the form until it returns.
            batch.Images = (batch.Source == UploadSource.Album) ? server.GetAlbumImages(batch.Album.Id, skipUploaded) : server.GetSeriesImages(batch.Series.Id, skipUploaded);
            batch.Status = UploadStatus.Busy;
            RefreshBatch(batch);
            // The task is not awaited. The batch reports progress and its end only through the
            // events wired in frmUpload_NewUpload.
            _ = batch.PreProcess();
        }

        private void btnAuthenticate_Click(object sender, EventArgs e)
        {
            Authenticate();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            Upload();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only the selected row is cancelled. With no rows, Current is null and nothing
            // happens.
            var batch = bsBatches.Current as UploadBatch;
            if (batch != null)
                batch.Cancel();
        }
    }
}
