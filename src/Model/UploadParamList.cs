/*
 * Holds a private list of upload parameter sets and stores it in XML as one Params element with an
 * UploadParam child per set. Each set is written and read by UploadParam itself.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public class UploadParamList : XPersistent
    {
        private readonly List<UploadParam> _uploadParams = new List<UploadParam>();

        public override void ToXElement(XElement result)
        {
            XElement paramsElement = new XElement("Params");
            foreach (UploadParam param in _uploadParams)
            {
                XElement paramElement = new XElement("UploadParam");
                param.ToXElement(paramElement);
                paramsElement.Add(paramElement);
            }
            result.Add(paramsElement);
        }

        /// <summary>
        /// Adds to the existing list without clearing it, so reading twice repeats entries; a
        /// missing Params element leaves the list as it was.
        /// </summary>
        public override void FromXElement(XElement item)
        {
            XElement paramsElement = item.Element("Params");
            if (paramsElement != null)
            {
                var paramList = paramsElement.Elements("UploadParam");
                foreach (var element in paramList)
                {
                    UploadParam uploadParam = new UploadParam();
                    uploadParam.FromXElement(element);
                    _uploadParams.Add(uploadParam);
                }
            }
        }
    }
}
