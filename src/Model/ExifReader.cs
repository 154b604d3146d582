using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System;

namespace braleto.pa.flickr.Model
{
    /// <summary>
    /// Exif reader class.
    /// </summary>
    public class ExifReader
    {
        /// <summary>
        /// EXIF Orientation tag ID.
        /// </summary>
        private const int COrientation = 0x0112;

        private readonly string _filename;
        private Image _image;

        /// <summary>
        /// Exif reader constructor single filename
        /// </summary>
        /// <param name="filename">Full path en filename wanneer met deze klasse genitialiseerd wordt</param>
        public ExifReader(string filename)
        {
            _filename = filename;
        }

        public ExifReader(Image image)
        {
            _image = image;
        }

        /// <summary>
        /// Geeft de orientation van de foto
        /// </summary>
        /// <value>
        /// Enum waarde ExifOrientation
        /// </value>
        public ExifOrientation Orientation
        {
            get 
            {
                return GetOrientation();
            }
        }

        /// <summary>
        /// Rotatie instructie mbv Drawing.RotateFlipType
        /// </summary>
        public RotateFlipType OrientationCorrection
        {
            get
            {
                var orient = Orientation;
                // Only the four unmirrored orientations are rotated. Mirrored values and Unknown
                // fall to the default, which leaves the image as it is.
                switch (orient)
                {
                    case ExifOrientation.TopLeft:
                        return RotateFlipType.RotateNoneFlipNone;
                    case ExifOrientation.BottomRight:
                        return RotateFlipType.Rotate180FlipNone;
                    case ExifOrientation.RightTop:
                        return RotateFlipType.Rotate90FlipNone;
                    case ExifOrientation.LeftBottom:
                        return RotateFlipType.Rotate270FlipNone;
                    default:
                        return RotateFlipType.RotateNoneFlipNone;
                }
            }
        }

        /// <summary>
        /// Haalt de Orientatie op van de foto
        /// </summary>
        /// <returns>Enum type ExifOrientation  <see cref="ExifOrientation"/></returns>
        private ExifOrientation GetOrientation()
        {
            PropertyItem item = this[COrientation];
            if (item == null)
            {
                return ExifOrientation.Unknown;
            }

            // Only the first byte is read. A value with no matching ExifOrientation member still
            // casts, and OrientationCorrection treats it as no rotation.
            return (ExifOrientation)item.Value[0];
        }

        /// <summary>
        /// Laad de foto in / retourneer de image wanneer deze bestaat...
        /// </summary>
        protected Image Image
        {
            get
            {
                // Loads the file on first access and keeps it. Image.FromFile holds the file
                // locked while the image is alive. When the Image constructor is used, the file
                // name is never read.
                return _image ?? (_image = Image.FromFile(_filename));
            }
        }

        /// <summary>
        /// De exif waarde afhankelijk van de key
        /// </summary>
        /// <param name="key">De key</param>
        /// <returns>De PropertyItem item.</returns>
        protected PropertyItem this[int key]
        {
            get
            {
                try
                {
                    // SingleOrDefault throws if the tag appears twice. The catch turns that, and
                    // any load failure, into null, so Orientation reports Unknown.
                    return Image.PropertyItems.SingleOrDefault(i => i.Id == key);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
    }
}
