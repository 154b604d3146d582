/*
 * Declares an uploader as a BackgroundWorker that adds no members.
 */
using System.ComponentModel;

namespace braleto.pa.flickr.Model
{
    class Uploader : BackgroundWorker
    {
    }
}
