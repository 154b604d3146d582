namespace braleto.pa.flickr.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Placeholder for the series filter's reset button: the art is missing, so this is a blank
        /// 16x16 image.
        /// </summary>
        internal static System.Drawing.Bitmap DeleteHS
        {
            get { return new System.Drawing.Bitmap(16, 16); }
        }
    }
}
