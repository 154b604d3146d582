/*
 * Names the two kinds of source an upload can come from.
 */
namespace braleto.pa.flickr.Model
{
    public enum UploadSource
    {
        Album,
        Series,
    }
}
