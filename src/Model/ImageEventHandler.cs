/*
 * Defines the callback signature for image events carrying ImageEventHandlerArgs.
 */
namespace braleto.pa.flickr.Model
{
    public delegate void ImageEventHandler(object sender,ImageEventHandlerArgs args);
}
