/*
 * Keeps a queue of images to upload together with running counts of uploaded, failed and skipped
 * images. NextImage hands out images in order by advancing Current, Reset rebuilds the counts from
 * each image's own flags, and ToXElement and FromXElement save and restore the queue together with
 * its position.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public class ImageList : List<UploadImage>
    {
        public Int32 Uploaded { get; set; }
        public Int32 Errors { get; set; }
        public Int32 Current { get; set; }
        public Int32 Skipped { get; set; }

        /// <summary>
        /// Each read returns the image at Current and then moves Current on. With 3 images and
        /// Current at 2, a read returns the last image and sets Current to 3, and every later read
        /// gives null.
        /// </summary>
        public UploadImage NextImage
        {
            get
            {
                if (this.Current >= Count) return null;

                UploadImage result = this[this.Current];
                this.Current++;
                return result;
            }
        }

        /// <summary>
        /// Reset runs after base.Clear, once no images are left, so the counters end at 0.
        /// </summary>
        public new void Clear()
        {
            // Because this method hides List.Clear, a call made through a List<UploadImage>
            // reference skips Reset.
            base.Clear();
            Reset();
        }

        public void Reset()
        {
            this.Errors = 0;
            this.Current = 0;
            this.Skipped = 0;
            this.Uploaded = 0;

            foreach (UploadImage image in this)
            {
                image.Error = String.Empty;
                image.ErrorTime = DateTime.MinValue;

                // An image marked both uploaded and skipped counts only as uploaded. Errors is not
                // recounted here and stays 0.
                if (image.Uploaded)
                    this.Uploaded++;
                else if (image.SkipUpload)
                    this.Skipped++;
            }
        }


        public void ToXElement(XElement result)
        {
            result.Add(new XElement("Uploaded", Uploaded));
            result.Add(new XElement("Errors", Errors));
            // Skipped is not written, but Reset rebuilds it from the images' flags.
            result.Add(new XElement("Current", Current));

            XElement i = new XElement("ImageList");
            foreach (UploadImage uploadimage in this)
            {
                XElement image = new XElement("UploadImage");
                uploadimage.ToXElement(image);
                i.Add(image);
            }
            result.Add(i);
        }

        public void FromXElement(XElement item)
        {
            Uploaded = GetElementInt32Value(item, "Uploaded");
            Errors = GetElementInt32Value(item, "Errors");
            Current = GetElementInt32Value(item, "Current");
            XElement imagelist = item.Element("ImageList");
            // Images are appended, so loading into a non-empty list keeps the old entries ahead of
            // the restored ones.
            if (imagelist != null)
            {
                var images = imagelist.Elements("UploadImage");
                foreach (XElement uploadimage in images)
                {
                    UploadImage image = new UploadImage();
                    image.FromXElement(uploadimage);
                    this.Add(image);

                }
            }

        }

        /// <summary>
        /// ImageList derives from List rather than XPersistent, so it carries its own copy of this
        /// reader. A missing or non-numeric element gives 0.
        /// </summary>
        protected static int GetElementInt32Value(XContainer item, String index)
        {
            try
            {
                return (item.Element(index) == null) ? 0 : (int)item.Element(index);
            }
            catch (Exception)
            {
                return 0;
            }
        }


    }

}
