/*
 * Classifies file names as still images or movies by their extension, ignoring case and the
 * leading dot; anything unrecognized counts as neither.
 */
using System;
using System.IO;

namespace braleto.pa.flickr.Model
{
    public class Utilities
    {
        public static bool IsImageFile(string filename)
        {
            // GetExtension gives null only for a null path and an empty string for a name without
            // extension, which reaches the default case and returns false.
            string ext = Path.GetExtension(filename);
            if (ext != null)
            {
                // Example: "photo.JpEg" gives ".JpEg", then "JPEG", which matches.
                string myExt = ext.ToUpper().Replace(".", string.Empty);
                switch (myExt)
                {
                    case "JPG":
                    case "JPEG":
                    case "TIF":
                    case "GIF":
                    case "PNG":
                    case "BMP":
                        return true;
                    default:
                        return false;
                }
            }
            return false;
        }

        public static bool IsMovieFile(string filename)
        {
            string ext = Path.GetExtension(filename);
            if (ext != null)
            {
                // Same normalization as IsImageFile; "clip.m2ts" becomes "M2TS".
                string myExt = ext.ToUpper().Replace(".", string.Empty);
                switch (myExt)
                {
                    case "MP4":
                    case "MOV":
                    case "AVI":
                    case "M2TS":
                    case "OGG":
                    case "OGV":
                    case "WMV":
                        return true;
                    default:
                        return false;
                }
            }
            return false;
        }

    }
}
