/*
 * Keeps a bindable list of upload batches and moves it to and from an XML file whose root holds
 * one UploadBatch element per batch. Load reads each element's FileName child and loads the batch
 * stored in that named file. Save builds a fresh document from each batch's own XML and writes it
 * over the target file.
 */
using System.ComponentModel;
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    class UploadBatchList : BindingList<UploadBatch>
    {
        /// <summary>
        /// Appends to the items already in the list without clearing them; a missing root adds
        /// nothing, and an UploadBatch element without a FileName child is skipped.
        /// </summary>
        public void Load(string filename)
        {
            XDocument doc = XDocument.Load(filename);
            XElement root = doc.Root;
            if (root != null)
            {
                var batches = root.Elements("UploadBatch");
                foreach (var batch in batches)
                {
                    XElement element = batch.Element("FileName");
                    if (element != null)
                    {
                        string ufilename = element.Value;
                        UploadBatch ub = XPersistent.LoadFromFile<UploadBatch>(ufilename);
                        Add(ub);
                    }                  
                }
            }
        }

        public void Save(string filename)
        {
            XDocument doc = new XDocument();
            XElement root = new XElement("UploadBatchList");
            doc.Add(root);
            foreach (UploadBatch batch in this)
            {
                XElement element = new XElement("UploadBatch");
                batch.ToXElement(element);
                root.Add(element); 
            }
            doc.Save(filename);
        }
    }

}
