using System;

namespace braleto.pa.flickr.Model
{
    /// <summary>
    /// Finding, creating or updating the photo set failed; ends the upload run.
    /// </summary>
    public class PhotoSetException : Exception
    {
        public PhotoSetException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The service could not be reached; ends the upload run.
    /// </summary>
    public class ConnectionException : Exception
    {
        public ConnectionException(string message) : base(message) { }
        public ConnectionException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// One image could not be uploaded or added to the set; the run goes on with the next image.
    /// </summary>
    public class ImageUploadException : Exception
    {
        public ImageUploadException(string message, Exception innerException) : base(message, innerException) { }
    }
}
