/*
 * Lists the states an upload run moves through, including transitional ones.
 */
namespace braleto.pa.flickr.Model
{
    public enum UploadStatus
    {
        Idle,
        Busy,
        Paused,
        Cancelled,
        Complete,
        Cancelling,
        Pausing,
        CompleteWithErrors
    };
}
