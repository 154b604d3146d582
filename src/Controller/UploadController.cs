/*
 * Declares an upload controller whose only member is an empty constructor.
 */
using FlickrNet;
using System.Windows.Forms;
using braleto.pa.flickr.Model;

namespace braleto.pa.flickr.Controller
{
    class UploadController
    {
        public UploadController()
        {
        }
    }
}
