/*
 * Defines the callback signature for new-upload events carrying NewUploadEventHandlerArgs.
 */
namespace braleto.pa.flickr.Model
{
    public delegate void NewUploadEventHandler(object sender, NewUploadEventHandlerArgs args);
}
