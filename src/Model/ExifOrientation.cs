namespace braleto.pa.flickr.Model
{
    /// <summary>
    /// EXIF Orientation tag values (0x0112): where row 0 and column 0 of the stored image lie.
    /// </summary>
    public enum ExifOrientation
    {
        Unknown = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomRight = 3,
        BottomLeft = 4,
        LeftTop = 5,
        RightTop = 6,
        RightBottom = 7,
        LeftBottom = 8
    }
}
