/*
 * Defines two event argument classes: one holds an upload batch, and the other holds a progress
 * value plus an image's title and default file name, copied when the arguments are built.
 */
using System;


namespace braleto.pa.flickr.Model
{
    public class NewUploadEventHandlerArgs
    {
        public NewUploadEventHandlerArgs(UploadBatch uploadBatch)
        {
            UploadBatch = uploadBatch; 
        }

        protected UploadParam UploadParam
        {
            get;
            set;
        }

        public UploadBatch UploadBatch 
        { 
            get; 
            set; 
        }
    }

    public class ImageEventHandlerArgs
    {
        /// <summary>
        /// Chains to the other constructor with zero progress.
        /// </summary>
        public ImageEventHandlerArgs(UploadImage image) : this(0, image)
        {
        }

        public ImageEventHandlerArgs(int progress, UploadImage image)
        {
            Progress = progress;
            // The image must not be null, since its members are read here.
            Title = image.Title;
            Filename = image.DefaultFileName;
        }

        public int Progress { get; set; }
        public string Filename { get; set; }
        public string Title { get; set; }
    }
}
