/*
 * Prepares a batch of archive images and uploads them to a Flickr photoset, reporting progress
 * through events and storing the resulting Flickr keys back to the archive. PreProcess copies each
 * image into a per-batch temp folder and can rewrite descriptions. It can also rotate or resize
 * the copies on a background worker, and then calls StartUpload, which runs the upload loop on a
 * second BackgroundWorker. The upload loop reads the existing photoset's photos, skips titles
 * already present, uploads the rest, and creates the photoset from the first uploaded photo when
 * none exists yet. Counters on the shared ImageList, ErrorMessage and the cancel flag feed
 * UpdateBusy, which turns the run's outcome into Status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using FlickrNet;
using braleto.pa.flickr.Properties;

namespace braleto.pa.flickr.Model
{
    public class UploadBatch : XPersistent
    {
        /// <summary>
        /// The four per-image upload events are raised from _uploader_ProgressChanged, so they
        /// arrive through the BackgroundWorker's progress marshalling, not directly from the worker
        /// thread.
        /// </summary>
        public event ImageEventHandler ImageUploadStarted;
        public event ImageEventHandler ImageUploadError;
        public event ImageEventHandler ImageUploadProgress;
        public event ImageEventHandler ImageUploadCompleted;
        public event EventHandler UploadComplete;
        public event EventHandler UploadStarted;
        /// <summary>
        /// PreprocessStart and PreprocessComplete frame the copy pass; PreprocessComplete is raised
        /// again when the resize/rotate worker finishes.
        /// </summary>
        public event EventHandler PreprocessStart;
        public event EventHandler PreprocessComplete;
        public event ImageEventHandler PreprocessProgress;
        public PreProcessingSettings PreProcessingSettings { get; set; }

        protected virtual void OnPreprocessProgress(ImageEventHandlerArgs args)
        {
            var handler = PreprocessProgress;
            if (handler != null) handler(this, args);
        }

        protected virtual void OnPreprocessStart()
        {
            var handler = PreprocessStart;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        protected virtual void OnPreprocessComplete()
        {
            var handler = PreprocessComplete;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        /// <summary>
        /// Created in StartUpload and released and set to null in _uploader_RunWorkerCompleted, so
        /// a non-null value means a run is in progress or has not yet reported completion.
        /// </summary>
        private BackgroundWorker _uploader;
        private BackgroundWorker _preprocessor;
        
        private Flickr _flickr;
        /// <summary>
        /// Set once preprocessing has finished, so a later PreProcess call goes straight to
        /// StartUpload without copying or converting again.
        /// </summary>
        private bool _preprocessed;
        /// <summary>
        /// Only Cancel sets this; UpdateBusy checks it after the worker has stopped to report
        /// Cancelled instead of Complete.
        /// </summary>
        private bool _cancelRequested;
        /// <summary>
        /// Opened at the start of each upload run from Database and Server and used to write Flickr
        /// keys back to albums, series and images.
        /// </summary>
        private Server _server;

        protected virtual void OnImageUploadError(ImageEventHandlerArgs args)
        {
            var handler = ImageUploadError;
            if (handler != null) handler(this, args);
        }
        protected virtual void OnImageUploadProgress(ImageEventHandlerArgs args)
        {
            var handler = ImageUploadProgress;
            if (handler != null) handler(this, args);
        }
        protected virtual void OnUploadStarted()
        {
            var handler = UploadStarted;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        protected virtual void OnUploadComplete()
        {
            var handler = UploadComplete;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        protected virtual void OnImageUploadCompleted(ImageEventHandlerArgs args)
        {
            var handler = ImageUploadCompleted;
            if (handler != null) handler(this, args);
        }
        protected virtual void OnImageUploadStarted(ImageEventHandlerArgs args)
        {
            var handler = ImageUploadStarted;
            if (handler != null) handler(this, args);
        }
        public bool Loaded { get; set; }
        
        /// <summary>
        /// Snapshot of the machine's drive roots taken at construction; SearchFile tries each one
        /// as a replacement root for a missing file path.
        /// </summary>
        private readonly List<string> _localDrives = new List<string>();
        
        public UploadBatch()
        {
            
            // Every new batch gets a fresh Id; FromXElement replaces it with the stored one.
            Id = Guid.NewGuid();
            Images = new ImageList();
            // DateTime.MinValue serves as the "not yet happened" value for all three timestamps.
            Started = DateTime.MinValue;
            Restarted = DateTime.MinValue;
            Completed = DateTime.MinValue;
            Stopwatch = new Stopwatch();
            PreProcessingSettings = new PreProcessingSettings();
            _localDrives.AddRange(Environment.GetLogicalDrives());
        }
        /// <summary>
        /// Incremented once per finished upload run in _uploader_RunWorkerCompleted.
        /// </summary>
        public int Processed { get; set; }
        public Guid Id { get; set; }
        public string Server { get; set; }
        public string Database { get; set; }
        private ArchiveSeries _series;
        /// <summary>
        /// Assigning a non-null series copies its FlickrKey onto the batch; assigning null leaves
        /// FlickrKey unchanged.
        /// </summary>
        public ArchiveSeries Series
        {
            get { return _series; }
            set
            {
                _series = value;
                if (value != null)
                {
                    FlickrKey = value.FlickrKey;
                }
            }
        }

        private ArchiveAlbum _album;
        /// <summary>
        /// Same key copying as Series; whichever of Album or Series is assigned last determines
        /// FlickrKey.
        /// </summary>
        public ArchiveAlbum Album
        {
            get { return _album; }
            set
            {
                _album = value;
                if (value != null)
                {
                    FlickrKey = value.FlickrKey;
                }
            }
        }
        public ImageList Images { get; set; }
        public FlickrSet Set { get; set; }
        public UploadStatus Status { get; set; }
        public UploadSource Source { get; set; }
        public DateTime Started { get; set; }
        public DateTime Restarted { get; set; }
        public DateTime Completed { get; set; }
        public Stopwatch Stopwatch { get; set; }
        public string FlickrKey { get; set; }
        public bool Process { get; set; }
        /// <summary>
        /// A batch counts as uploaded as soon as it carries a photoset key, whatever the state of
        /// its images.
        /// </summary>
        public bool IsUploaded { get { return !string.IsNullOrEmpty(FlickrKey); } }

        /// <summary>
        /// Reads from Album or Series according to Source and falls back to the "[ --- ]"
        /// placeholder when that source object is missing.
        /// </summary>
        public string Category
        {
            get
            {
                switch (Source)
                {
                    case UploadSource.Album:
                        return Album != null ? Album.Category : "[ --- ]";
                    case UploadSource.Series:
                        return Series != null ? Series.Category : "[ --- ]";
                    default:
                        return "[ --- ]";
                }
            }
        }

        /// <summary>
        /// Used in trace messages, as a description line in ChangeImageDescriptions and as the temp
        /// folder name, so the placeholder also becomes a folder name when no source object is set.
        /// </summary>
        public string Description
        {
            get
            {
                switch (Source)
                {
                    case UploadSource.Album:
                        return Album != null ? Album.Description : "[ --- ]";
                    case UploadSource.Series:
                        return Series != null ? Series.Description : "[ --- ]";
                    default:
                        return "[ --- ]";
                }
            }
        }

        public int ImageCount { get; set; }
        /// <summary>
        /// Images not yet accounted for; with ImageCount 50, Uploaded 30, Skipped 5 and Errors 2
        /// this gives 50 - 37 = 13.
        /// </summary>
        public int ToDo
        {
            get
            {
                return ImageCount - (Uploaded + Skipped + Errors);
            }
        }
        public int Uploaded { get { return Images.Uploaded; } }
        public int Errors { get { return Images.Errors; } }
        public bool IsBusy { get { return Status == UploadStatus.Busy; } }

        

        /// <summary>
        /// Persists only identity, connection, source objects and enum values; Status and Source
        /// are written as integers, and images, timestamps and FlickrKey are not written.
        /// </summary>
        public override void ToXElement(XElement result)
        {
            result.Add(new XElement("Id", Id));

            result.Add(new XElement("Server", Server));
            result.Add(new XElement("DataSource", Database));
            if (Series != null)
            {
                var series = new XElement("Series");
                Series.ToXElement(series);
                result.Add(series);
            }
            if (Album != null)
            {
                var album = new XElement("Album");
                Album.ToXElement(album);
                result.Add(album);
            }
            if (Set != null)
            {
                var set = new XElement("Set");
                Set.ToXElement(set);
                result.Add(set);
            }
            result.Add(new XElement("Status", (int)Status));
            result.Add(new XElement("Source", (int)Source));
        }
        /// <summary>
        /// Reads back the elements ToXElement writes; Album is assigned before Series, so when both
        /// are present the Series setter runs last.
        /// </summary>
        public override void FromXElement(XElement item)
        {
            Id = new Guid(GetElementStringValue(item, "Id"));
            Server = GetElementStringValue(item, "Server");
            Database = GetElementStringValue(item, "DataSource");
            var albumElement = item.Element("Album");
            if (albumElement != null)
            {
                Album = new ArchiveAlbum();
                Album.FromXElement(albumElement);
            }
            var serieselement = item.Element("Series");
            if (serieselement != null)
            {
                Series = new ArchiveSeries();
                Series.FromXElement(serieselement);
            }
            var setElement = item.Element("Set");
            if (setElement != null)
            {
                Set = new FlickrSet();
                Set.FromXElement(setElement);
            }

            // The stored integers are cast straight back to the enums, matching the (int) casts in
            // ToXElement.
            Status = (UploadStatus)GetElementInt32Value(item, "Status");
            Source = (UploadSource)GetElementInt32Value(item, "Source");

        }

        /// <summary>
        /// Timing starts before the Flickr connection is set up, so the ping retries in
        /// InitializeFlickr count toward the elapsed time.
        /// </summary>
        public void StartUpload()
        {
            Started = DateTime.Now;
            Stopwatch.Start();
            // Runs synchronously on the caller's thread before the worker starts.
            InitializeFlickr();
            _uploader = new BackgroundWorker { WorkerReportsProgress = true , WorkerSupportsCancellation = true};
            _uploader.DoWork += _uploader_DoWork;
            _uploader.ProgressChanged += _uploader_ProgressChanged;
            _uploader.RunWorkerCompleted += _uploader_RunWorkerCompleted;
            _uploader.RunWorkerAsync();
        }
        /// <summary>
        /// Leaves _flickr null whenever the API host cannot be pinged or authentication throws; the
        /// failure is logged and not rethrown.
        /// </summary>
        private void InitializeFlickr()
        {
            try
            {
                _flickr = null;
                if (PingOk("api.flickr.com"))
                {
                    _flickr = FlickrManager.GetAuthInstance();
                }
                else
                {
                    throw new Exception(ErrorMessage);
                }
            }
            catch (Exception exc)
            {
                Program._exceptionController.Log(exc, "Initialize Flickr error", true);
            }
        }
        /// <summary>
        /// The worker is no longer busy here, so UpdateBusy resolves to Cancelled,
        /// CompleteWithErrors or Complete; UploadComplete is raised only after Status and Completed
        /// are set.
        /// </summary>
        private void _uploader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Completed = DateTime.Now;
            Stopwatch.Stop();
            UpdateBusy();
            _uploader.Dispose();
            _uploader = null;
            Processed++;
            OnUploadComplete(); 
        }
        private void _uploader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // DoWork encodes each image's outcome in the percentage: 100 means done or skipped,
            // negative means failed, and any other value (0) means the upload is starting.
            var image = e.UserState as UploadImage;
            if (image == null) return;
            if (e.ProgressPercentage == 100)
            {
                OnImageUploadCompleted(new ImageEventHandlerArgs(image));
                return;
            }
            if (e.ProgressPercentage < 0)
            {
                OnImageUploadError(new ImageEventHandlerArgs(image));
                return;
            }
            OnImageUploadStarted(new ImageEventHandlerArgs(image));
        }

        /// <summary>
        /// Runs on the worker thread. An ImageUploadException fails only the current image and the
        /// loop moves on. A ConnectionException, PhotoSetException or any other exception ends the
        /// whole run and is logged with the step name.
        /// </summary>
        private void _uploader_DoWork(object sender, DoWorkEventArgs e)
        {
            Program._exceptionController.Trace(this, "Upload: " + Description, "Started");
            ErrorMessage = string.Empty;
            var step = "Initializing";
            try
            {
                // A fresh connection for each run, shared by UpdateImage and UpdatePhotoset.
                _server = new Server(Database, Server);
                
                // Null when the batch has no photoset key yet; in that case the first uploaded
                // photo creates the set further down.
                Photoset photoset = FindPhotoset(FlickrKey);
                 
                var photos = new PhotosetPhotoCollection();
                if (photoset != null)
                {
                    step = "Getting Flickr Set images";
                    // eerst alle foto's uitlezen
                    UpdatePhotoset(photoset, Set.Name);
                    var n = photoset.NumberOfPhotos;
                    // Number of 500-photo pages, rounded up: 1234 photos gives 1234 / 500 = 2,
                    // plus 1 for the remaining 234, so three pages.
                    var m = n / 500;
                    if (n % 500 > 0) m++;
                    for (int i = 1; i <= m; i++)
                    {
                        // Cancellation is checked between pages and between images; returning ends
                        // the run without raising an error.
                        if (_uploader.CancellationPending)
                        {
                            return;
                        }
                        if (PingOk("api.flickr.com"))
                        {
                            var p = _flickr.PhotosetsGetPhotos(photoset.PhotosetId, i, 500);
                            foreach (var photo in p)
                            {
                                photos.Add(photo);
                            }
                        }
                        else
                            throw new ConnectionException("Ping failed. Error getting photoset photos");

                    }
                }
                step = "Processing images";
                // foto's verwerken
                foreach (UploadImage image in Images)
                {
                    if (_uploader.CancellationPending)
                    {
                        return;
                    }
                    // The Current counter advances even for images that are ignored or skipped
                    // below.
                    Images.Current++;
                    if (image.Ignore) continue;
                    
                    // Matching with the existing photoset is done on title alone, ignoring case.
                    bool found = photos.Any(s => s.Title.Equals(image.Title, StringComparison.InvariantCultureIgnoreCase));
                    // Images that already have a key and whose title is already in the set are
                    // counted as skipped only when SkipFlickrImages is on; otherwise they go on to
                    // the checks below.
                    if (!string.IsNullOrEmpty(image.FlickrKey) && found && photoset != null && PreProcessingSettings.SkipFlickrImages)
                    {
                        Images.Skipped++;
                        image.Ignore = true;
                        _uploader.ReportProgress(100, image);
                        continue;
                    }

                    // DefaultFileName points at the temp copy when PreProcess ran first.
                    if (!File.Exists(image.DefaultFileName))
                    {
                        image.Error = "File not found";
                        Images.Errors++;
                        _uploader.ReportProgress(-1, image);
                        image.Ignore = true;
                        continue;
                    }

                    if (!Utilities.IsImageFile(image.DefaultFileName))
                    {
                        Images.Skipped++;
                        image.Ignore = true;
                        _uploader.ReportProgress(100, image);
                        continue;
                    }

                    // Progress 0 raises ImageUploadStarted for images that passed the file checks.
                    _uploader.ReportProgress(0, image);
                    try
                    {
                        if (photos != null)
                        {
                            // A title already in the photoset is not uploaded again; if the
                            // archive image has no key yet, it takes the key of the matching
                            // Flickr photo.
                            if (found)
                            {
                                Images.Skipped++;
                                image.Ignore = true;
                                _uploader.ReportProgress(100, image);
                                if (string.IsNullOrEmpty(image.FlickrKey))
                                {
                                    var photo = photos.SingleOrDefault(s => s.Title.Equals(image.Title, StringComparison.OrdinalIgnoreCase));
                                    if (photo != null)
                                    {
                                        step = "Update archive image with flickrKey (1)";
                                        UpdateImage(image, photo.PhotoId);
                                    }
                                }
                                continue;
                            }   
                        }
                        // A non-empty key means the photo is already on Flickr, so only its
                        // permissions are brought in line with the target set's privacy flags.
                        string id = image.FlickrKey;

                        if (string.IsNullOrEmpty(id))
                        {
                            step = "Uploading image";
                            id = Upload(image);
                        }
                        else
                        {
                            _flickr.PhotosSetPerms(id, Set.IsPublic, Set.IsFriend, Set.IsFamily, PermissionComment.Everybody, PermissionAddMeta.Owner);
                        }

                        // With no photoset yet, the current photo becomes the primary photo of a
                        // newly created set, so it is not added separately; later images go to the
                        // else branch.
                        if (photoset == null)
                        {
                            step = "Creating photoset";
                            if (PingOk("api.flickr.com"))
                            {
                                try
                                {
                                    // eerste item
                                    photoset = _flickr.PhotosetsCreate(Set.Name, Set.Description, id);
                                    UpdatePhotoset(photoset, Set.Name);
                                 }
                                catch (PhotoSetException)
                                {
                                    throw;
                                }
                                catch (Exception ex)
                                {
                                    throw new PhotoSetException("Create photoset failed: " + Set.Name, ex);
                                }
                            }
                        }
                        else
                        {
                            step = "Adding image to photoset";
                            if (PingOk("api.flickr.com"))
                            {
                                try
                                {
                                    _flickr.PhotosetsAddPhoto(photoset.PhotosetId, id);
                                }
                                catch (Exception exc)
                                {
                                    // The retry applies only when the failing id came from the
                                    // image's stored key: the photo is uploaded again and the new
                                    // id is added. A failure during the retry, or a failure with a
                                    // freshly uploaded id, marks this image as failed.
                                    if (image.FlickrKey == id)
                                    {
                                        // blijkbaar bij upload overschreven
                                        try
                                        {
                                            step = "Uploading image";
                                            id = Upload(image);
                                            _flickr.PhotosetsAddPhoto(photoset.PhotosetId, id);
                                        }
                                        catch (Exception retryExc)
                                        {
                                            throw new ImageUploadException("Error adding image to photoset (1):" + image.FotoNo, retryExc);
                                        }

                                    }
                                    else
                                        throw new ImageUploadException("Error adding image to photoset (1):" + image.FotoNo, exc);
                                }
                            }
                        }
                        // The image's key is written to the archive only after the photo is in the
                        // photoset.
                        step = "Updating archive image with flickrKey (2)";
                        UpdateImage(image, id);
                        image.Ignore = true;
                    }
                    catch (ImageUploadException exc)
                    {
                        image.Error = FormatImageUploadError(exc);
                        Images.Errors++;
                        _uploader.ReportProgress(-1, image);
                        Program._exceptionController.Log(exc, "Flickr upload error - " + step, false);
                        continue;
                    }
                    // Reached only when every step for this image succeeded; the skip paths above
                    // leave through continue.
                    Images.Uploaded++;
                    _uploader.ReportProgress(100, image);
                }
            }
            catch (ConnectionException exc)
            {
                ErrorMessage = "Connection error: " + exc.Message;
                Program._exceptionController.Log(exc, "Flickr connection error - " + step, true);
                // Waits WaitAfterConnError minutes on the worker thread before the run completes;
                // a setting of 2 gives 2 * 60 * 1000 = 120000 ms.
                Thread.Sleep((int) (Settings.Default.WaitAfterConnError*60*1000));
            }
            catch (Exception exc)
            {
                this.ErrorMessage = "Upload error: " + exc.Message;
                Program._exceptionController.Log(exc, "Flickr upload error - " + step, true);
            }
            Program._exceptionController.Trace(this, "Upload: " + Description, string.Format("Completed with {0} errors", Errors));
        }
        /// <summary>
        /// Produces the exception type name, then the message and the stack trace on new lines,
        /// each indented by a tab.
        /// </summary>
        private string FormatImageUploadError(Exception exc)
        {
            return string.Format("{1} Exception:{0}\t{2}{0}\t{3}", Environment.NewLine, exc.GetType().Name, exc.Message, exc.StackTrace);
        }

        /// <summary>
        /// Stamps the image with the authenticated user's name and the Flickr photo id, then saves
        /// the image through the run's server connection.
        /// </summary>
        private void UpdateImage(UploadImage image, string id)
        {
            image.FlickrUser = FlickrManager.OAuthToken.Username;
            image.FlickrKey = id;
            
            _server.UpdateImage(image);
        }

        /// <summary>
        /// Writes the photoset id to the album when Source is Album and to the series for any other
        /// source. Failures are logged and rethrown as PhotoSetException, which ends the upload
        /// run.
        /// </summary>
        private void UpdatePhotoset(Photoset photoset, string name)
        {
            try
            {
                if (Source == UploadSource.Album)
                {
                    Album.FlickrKey = photoset.PhotosetId;
                    Album.FlickrUser = FlickrManager.OAuthToken.Username;
                    _server.UpdateAlbum(Album);
                }
                else
                {
                    Series.FlickrKey = photoset.PhotosetId;
                    Series.FlickrUser = FlickrManager.OAuthToken.Username;
                    _server.UpdateSeries(Series);

                }
            }
            catch (Exception exc)
            {
                ErrorMessage = "Update photoset error";
                Program._exceptionController.Log(exc, "Update photoset failed: " + name, false);
                throw new PhotoSetException("Update photoset error:" + name, exc);
            }
        }

        /// <summary>
        /// Returns null when there is no key, so that the caller creates a new set. A failed ping
        /// gives ConnectionException and a failed API lookup gives PhotoSetException; either one
        /// ends the run.
        /// </summary>
        private Photoset FindPhotoset(string flickrKey)
        {
            if (string.IsNullOrEmpty(flickrKey))
            {
                return null;
            }
            Photoset result;
            if (PingOk("up.flickr.com"))
            {
                // nakijken of de set nog steeds bestaat
                try
                {
                    result = _flickr.PhotosetsGetInfo(flickrKey);
                }
                catch (Exception exc)
                {
                    ErrorMessage = "Networkconnection failed";
                    throw new PhotoSetException("Error finding photoset", exc);
                }
            }
            else
            {
                ErrorMessage = "Networkconnection failed";
                throw new ConnectionException("Ping failed. Error finding photoset");
            }
            return result;
        }
        /// <summary>
        /// Returns the new Flickr photo id. API failures become ImageUploadException, which fails
        /// only this image, while a failed ping becomes ConnectionException, which ends the run.
        /// </summary>
        private string Upload(UploadImage image)
        {
            string result;
            if (PingOk("up.flickr.com"))
            {
                try
                {
                    // upload
                    result = _flickr.UploadPicture(image.DefaultFileName, image.Title, image.Description, string.Empty, Set.IsPublic, Set.IsFamily, Set.IsFriend);
                }
                catch (Exception exc)
                {
                    throw new ImageUploadException("Image upload failed", exc);
                }
            }
            else
            {
                throw new ConnectionException("Ping failed. Image upload failed");
            }

         
            return result;
        }

        /// <summary>
        /// Tries up to ten pings with a 100 ms timeout and sleeps 5 seconds after each failed
        /// reply, so an unreachable host costs about 50 seconds before false is returned. A ping
        /// that throws is turned into a ConnectionException at once. Without any network, false is
        /// returned immediately; either false path also clears Process.
        /// </summary>
        private bool PingOk(string host)
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                using (var ping = new Ping())
                for (int i = 0; i < 10; i++)
                {
                    try
                    {
                        var reply = ping.Send(host, 100);
                        if (reply != null && reply.Status == IPStatus.Success)
                        {
                            // A successful ping clears any earlier network error text, which
                            // UpdateBusy would otherwise count as an error.
                            ErrorMessage = string.Empty;
                            return true;
                        }
                    }
                    catch (Exception e)
                    {
                        ErrorMessage = "Networkconnection failed";
                        throw new ConnectionException(e.Message, e);
                    }
                    Thread.Sleep(5000);
                }
            }
            Process = false;
            ErrorMessage = "Networkconnection failed";
            return false;
        }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// Only requests cancellation; the upload worker stops at its next page or image check.
        /// Status stays Busy here because the worker is still running, and becomes Cancelled in the
        /// completion handler.
        /// </summary>
        public void Cancel()
        {
            if (_uploader != null)
            {
                _cancelRequested = true;
                Stopwatch.Stop();
                UpdateBusy();
                _uploader.CancelAsync();
            }

            if (_preprocessor != null)
            {
                _preprocessor.CancelAsync();
            }
        }
        /// <summary>
        /// Busy while the upload worker runs; once it has ended, the outcome of the run.
        /// </summary>
        public void UpdateBusy()
        {
            if (_uploader != null && _uploader.IsBusy)
                Status = UploadStatus.Busy;
            else if (_cancelRequested)
                Status = UploadStatus.Cancelled;
            else if (Errors > 0 || !string.IsNullOrEmpty(ErrorMessage))
                Status = UploadStatus.CompleteWithErrors;
            else
                Status = UploadStatus.Complete;
        }

        /// <summary>
        /// The steps run in order: recreate the empty temp folder, copy the images into it, rewrite
        /// descriptions, then either start the resize/rotate worker or start the upload directly.
        /// When the worker is started, its completion handler marks the batch preprocessed and
        /// starts the upload, so this method returns early.
        /// </summary>
        public async Task PreProcess()
        {
            if (_preprocessed)
            {
                StartUpload();
                return;
            }
            // Deleting the folder first removes copies left by an earlier run, so every image is
            // copied again from its source.
            if (Directory.Exists(TempDirectory))
            {
                Directory.Delete(TempDirectory, true);
            }
            Directory.CreateDirectory(TempDirectory);

            await CopyImagesAsync();

            if (PreProcessingSettings.ChangeImageDescription && (PreProcessingSettings.AddCatDescription | PreProcessingSettings.AddLocation | PreProcessingSettings.AddSrcDescription))
            {
                ChangeImageDescriptions();
            }
            if (PreProcessingSettings.CorrectOrientation | PreProcessingSettings.ChangeImageSize)
            {
                ChangeImageFormats();
                return;
            }
            _preprocessed = true;
            StartUpload();
        }

        /// <summary>
        /// Runs on the caller's context between awaits and redirects each usable image's
        /// DefaultFileName to its copy in the temp folder, so later steps only touch the copy.
        /// Missing files, non-image files and already uploaded images are marked Ignore and counted
        /// before any copying.
        /// </summary>
        private async Task CopyImagesAsync()
        {
            OnPreprocessStart();
            foreach (UploadImage image in Images)
            {
                if (image.SkipUpload) continue;
                if (image.Uploaded && PreProcessingSettings.SkipFlickrImages)
                {
                    image.SkipUpload = true;
                    image.Ignore = true;
                    Images.Skipped++;
                    continue;
                }

                var fileName = image.DefaultFileName;

                if (!File.Exists(image.DefaultFileName))
                {
                    // Falls back to searching the same path on other drives, first for
                    // DefaultFileName and then for OriginalFileName.
                    fileName = FindFile(image.DefaultFileName, image.OriginalFileName);
                    if (!File.Exists(fileName))
                    {
                        image.Ignore = true;
                        image.Error = "File not found";
                        Images.Errors++;
                        continue;
                    }
                }

                if (!Utilities.IsImageFile(fileName))
                {
                    Images.Skipped++;
                    image.Ignore = true;
                    continue;
                }

                var fileNaam = Path.GetFileName(fileName);

                if (fileNaam == null) continue;
                var kleineFileNaam = Path.Combine(TempDirectory, fileNaam);
                // A file already present in the temp folder is not copied again, but the image is
                // still pointed at it.
                if (!File.Exists(kleineFileNaam))
                {
                    try
                    {
                        await CopyFileAsync(fileName, kleineFileNaam);
                        OnPreprocessProgress(new ImageEventHandlerArgs(image));
                    }
                    catch (Exception e)
                    {
                        image.Ignore = true;
                        image.Error = e.Message;
                        Images.Errors++;
                        // On a failed copy the image keeps its original path and is marked Ignore
                        // with the error text.
                        continue;
                    }
                }
                // uploaden vanaf kleine bestanden
                image.DefaultFileName = kleineFileNaam;
            }
            OnPreprocessComplete();

        }

        private async Task CopyFileAsync(string sourcePath, string destinationPath)
        {
            using (Stream source = File.Open(sourcePath, FileMode.Open, FileAccess.Read))
            using (Stream destination = File.Create(destinationPath))
            {
                await source.CopyToAsync(destination);
            }
        }

        /// <summary>
        /// Returns the first path found on any local drive, trying the default name before the
        /// original; when neither is found it returns the unchanged default name, which the caller
        /// then reports as not found.
        /// </summary>
        private string FindFile(string defaultFileName, string originalFileName)
        {
            var fileName = SearchFile(defaultFileName);
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = SearchFile(originalFileName);
            }
            if (!string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }
            return defaultFileName;
        }

        /// <summary>
        /// Replaces the path's first three characters with each drive root in turn; for example
        /// "E:\fotos\a.jpg" is tried as "C:\fotos\a.jpg" when "C:\" is a local drive.
        /// </summary>
        private string SearchFile(string filename)
        {

            foreach (var drive in _localDrives)
            {
                var first = filename.Substring(0, 3);
                var searchFileName = filename.Replace(first, drive);
                if (File.Exists(searchFileName))
                {
                    return searchFileName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The worker reports progress and supports cancellation, so Cancel can stop it and
        /// PreprocessProgress is raised for each image.
        /// </summary>
        private void ChangeImageFormats()
        {
            _preprocessor = new BackgroundWorker { WorkerReportsProgress = true

, WorkerSupportsCancellation = true };
            _preprocessor.DoWork += _preprocessor_DoWork;
            _preprocessor.RunWorkerCompleted += _preprocessor_RunWorkerCompleted;
            _preprocessor.ProgressChanged += _preprocessor_ProgressChanged;
            _preprocessor.RunWorkerAsync();
        }

        private void _preprocessor_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnPreprocessProgress(new ImageEventHandlerArgs((UploadImage)e.UserState));
        }

        /// <summary>
        /// Runs whether or not the worker was cancelled or failed, so the upload always follows the
        /// conversion step.
        /// </summary>
        private void _preprocessor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnPreprocessComplete();
            _preprocessed = true;
            StartUpload();
        }
        /// <summary>
        /// Reports every image, including ones it then skips, and changes only images that are
        /// readable image files with no Flickr key (when SkipFlickrImages is on). A failure on one
        /// image is logged and the image is left as it was, still queued for upload.
        /// </summary>
        private void _preprocessor_DoWork(object sender, DoWorkEventArgs e)
        {
           
            foreach (UploadImage image in Images)
            {
                _preprocessor.ReportProgress(1, image);
                if (image.Ignore) continue;
                if (!string.IsNullOrEmpty(image.FlickrKey) && PreProcessingSettings.SkipFlickrImages) continue;
                if (!Utilities.IsImageFile(image.DefaultFileName))
                {
                    image.Ignore = true;
                    continue;
                }
                if (!File.Exists(image.DefaultFileName))
                {
                    image.Ignore = true;
                    continue;
                }
                try
                {

                    // Loaded from a copy: the image holds its file open, and the file itself is
                    // replaced below.
                    var sourceFileName = image.DefaultFileName + ".source";
                    // The ".source" copy stays in the temp folder until PostProcess deletes the
                    // folder.
                    File.Copy(image.DefaultFileName, sourceFileName, true);
                    using (Image bmp = Image.FromFile(sourceFileName))
                    {
                        bool change = false;
                        if (PreProcessingSettings.CorrectOrientation) 
                        {
                            var exifReader = new ExifReader(bmp);
                            var orientation = exifReader.OrientationCorrection;
                            var landscape = bmp.Width >= bmp.Height;
                            if (orientation != RotateFlipType.RotateNoneFlipNone)
                            {
                                // Portrait-shaped images are rotated only when ForceRotation is
                                // set.
                                if (landscape || PreProcessingSettings.ForceRotation)
                                {
                                    bmp.RotateFlip(orientation);
                                    change = true;
                                }
                            }
                        }
                        // eventucle grootte aanpassen
                        if (PreProcessingSettings.ChangeImageSize)
                        {
                            // The resize works on the already rotated bitmap, so a rotated and
                            // resized image is saved once, at ImageQuality; an image that was only
                            // rotated is saved at quality 100.
                            var resizedImage = ResizeImage(bmp, PreProcessingSettings.ImageSize);
                            if (resizedImage != null)
                            {
                                SaveImage(image, resizedImage, PreProcessingSettings.ImageQuality);
                                resizedImage.Dispose();
                            }
                        }
                        else if (change)
                        {
                            SaveImage(image, bmp, 100);
                        }
                        bmp.Dispose();
                    }
                }
                catch (Exception exc)
                {
                    Program._exceptionController.Log(exc, "Preprocess error", false);
                }


            }
        }
        /// <summary>
        /// Always writes JPEG data to the image's current path, replacing the file. Errors are
        /// logged and swallowed; if the save fails after the delete, the file is gone and the
        /// upload loop later reports it as not found.
        /// </summary>
        private void SaveImage(UploadImage image, Image bmp, int imageQuality)
        {
            try
            {
                ImageCodecInfo jpgEncoder = GetEncoder(ImageFormat.Jpeg);

                // Create an Encoder object based on the GUID

                // for the Quality parameter category.
                System.Drawing.Imaging.Encoder myEncoder =
                    System.Drawing.Imaging.Encoder.Quality;

                // Create an EncoderParameters object.
                // An EncoderParameters object has an array of EncoderParameter
                // objects. In this case, there is only one
                // EncoderParameter object in the array.
                EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, imageQuality);
                EncoderParameters myEncoderParameters = new EncoderParameters(1);
                myEncoderParameters.Param[0] = myEncoderParameter;
                // bestand verwijderen en opslaan na het rotaten
                File.Delete(image.DefaultFileName);
                bmp.Save(image.DefaultFileName, jpgEncoder, myEncoderParameters);

            }
            catch (Exception exc)
            {
                Program._exceptionController.Log(exc, "Save image error", false);
                // niet echt fatale fout
            }
        }

        /// <summary>
        /// Picks the codec whose FormatID matches the requested format's Guid, or null when none
        /// matches.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            return codecs.FirstOrDefault(codec => codec.FormatID == format.Guid);
        }

        /// <summary>
        /// One subfolder per batch, named after Description, under the shared temp root.
        /// </summary>
        private string TempDirectory
        {
            get
            {
                return Path.Combine(TempFilesDir, Description);
            }
        }

        /// <summary>
        /// Uses the TempFilesDirectory setting when it is set, otherwise a "TempFiles" folder under
        /// the application directory.
        /// </summary>
        public static string TempFilesDir
        {
            get
            {
                var result = Settings.Default.TempFilesDirectory;
                if (string.IsNullOrEmpty(result))
                {
                    result = Path.Combine(Program.ApplicationDir, "TempFiles");
                }
                return result;
            }
        }

        public int Skipped
        {
            get { return Images.Skipped; }
        }

        /// <summary>
        /// Scales the longer side to size and keeps the aspect ratio: 4000x3000 with size 1024
        /// gives f = 0.256 and 1024x768. Smaller images are enlarged the same way, and null is
        /// returned when drawing fails.
        /// </summary>
        private Image ResizeImage(Image image, int size)
        {
            try
            {
                var width = image.Width;
                var height = image.Height;
                // verhouding lengte breedte
                float f = width > height ? (float)size / width : (float)size / height;
                // definitieve afmetingen
                var newWidth = (int)(width * f);
                var newHeight = (int)(height * f);
                
                Bitmap result = new Bitmap(newWidth, newHeight);
                using (Graphics g = Graphics.FromImage(result))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(image, 0, 0, newWidth, newHeight);
                }
                return result;
            }
            catch (Exception exc)
            {
                Program._exceptionController.Log(exc, "Resize image error", false);
                return null;
            }
        }

        /// <summary>
        /// Rebuilds each description as separate lines: the existing text unless
        /// OverwriteDescription is set, then category, source description and location as enabled.
        /// AppendLine ends every part, including the last, with a newline. Images with a Flickr key
        /// are left unchanged when SkipFlickrImages is on.
        /// </summary>
        private void ChangeImageDescriptions()
        {
            foreach (UploadImage image in Images)
            {
                if (!string.IsNullOrEmpty(image.FlickrKey) && PreProcessingSettings.SkipFlickrImages) continue;
                var desc = new StringBuilder();
                if (!PreProcessingSettings.OverwriteDescription)
                {
                    desc.AppendLine(image.Description);
                }
                if (PreProcessingSettings.AddCatDescription)
                {
                    desc.AppendLine(Category);
                }
                if (PreProcessingSettings.AddSrcDescription)
                {
                    desc.AppendLine(Description);
                }
                if (PreProcessingSettings.AddLocation)
                {
                    desc.AppendLine(image.Location);
                }

                image.Description = desc.ToString();
            }
        }
        /// <summary>
        /// Removes the batch's temp folder with all copies and ".source" files.
        /// </summary>
        public void PostProcess()
        {
            Directory.Delete(TempDirectory, true);
        }
    }
}
