/*
 * Serves as the base for model objects that are saved to and loaded from XML, and provides shared
 * helpers for reading typed values. The static loaders parse a file or a string, create the object
 * with its empty constructor and pass the root element to FromXElement. SaveToFile builds a root
 * element named after the object's type and lets ToXElement fill it. Both the element readers and
 * the data record readers turn a missing or unreadable value into a default instead of throwing.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public abstract class XPersistent
    {
        public static T LoadFromFile<T>(String filename) where T : XPersistent, new()
        {
            XDocument doc;
            using (XmlReader reader = XmlReader.Create(filename, CreateReaderSettings()))
            {
                doc = XDocument.Load(reader);
            }
            // The root element's name is not checked, so a document saved for another type loads
            // with defaults for every element it lacks.
            XElement item = doc.Root;
            T result = new T();
            result.FromXElement(item);
            return result;
        }

        public static T LoadFromString<T>(String param) where T : XPersistent, new()
        {
            XDocument doc;
            using (XmlReader reader = XmlReader.Create(new StringReader(param), CreateReaderSettings()))
            {
                doc = XDocument.Load(reader);
            }
            XElement item = doc.Root;
            T result = new T();
            result.FromXElement(item);
            return result;
        }

        private static XmlReaderSettings CreateReaderSettings()
        {
            // DTDs are refused, no external resources are resolved, and whitespace-only text
            // between elements is dropped.
            return new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
        }

        public static void SaveToFile(XPersistent item, String filename)
        {
            XDocument doc = new XDocument();
            // Saving an ArchiveAlbum gives a root element named ArchiveAlbum, and Save replaces
            // any existing file.
            XElement result = new XElement(item.GetType().Name);
            doc.Add(result);
            item.ToXElement(result);

            doc.Save(filename);

        }

        public abstract void ToXElement(XElement result);
        public abstract void FromXElement(XElement item);

        protected static DateTime GetElementDateTimeValue(XElement item, String index)
        {
            try
            {
                return (item.Element(index) == null) ? DateTime.MinValue : (DateTime)item.Element(index);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// An absent element casts to null and becomes an empty string, and an empty element also
        /// gives an empty string.
        /// </summary>
        protected static String GetElementStringValue(XContainer item, String index)
        {
            try
            {
                return (String)item.Element(index) ?? String.Empty;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        protected static bool GetElementBoolValue(XContainer item, String index)
        {
            try
            {
                // The cast accepts XML Schema booleans such as true or 1, while text like yes
                // throws and is turned into false.
                return ((item.Element(index) != null) && (bool)item.Element(index));
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected static int GetElementInt32Value(XContainer item, String index)
        {
            try
            {
                // A value such as 3000000000 overflows the int cast and, like non-numeric text,
                // yields 0.
                return (item.Element(index) == null) ? 0 : (int)item.Element(index);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// An unknown column name, or a value of another type, throws inside the try and gives the
        /// default.
        /// </summary>
        protected static string ReadString(IDataRecord rdr, String fieldName)
        {
            try
            {
                object tmp = rdr[fieldName];
                return (tmp == DBNull.Value) ? string.Empty : (string)tmp;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        protected static int ReadInt(IDataRecord rdr, String fieldName)
        {
            try
            {
                object tmp = rdr[fieldName];
                // The cast unboxes, so the column must hold exactly an Int32; a boxed long or
                // short gives 0.
                return (tmp == DBNull.Value) ? 0 : (int)tmp;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        protected static bool ReadBool(IDataRecord rdr, String fieldName)
        {
            try
            {
                object tmp = rdr[fieldName];
                return ((tmp != DBNull.Value) && (bool)tmp);
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected static DateTime ReadDate(IDataRecord rdr, String fieldName)
        {
            try
            {
                object tmp = rdr[fieldName];
                return (tmp == DBNull.Value) ? DateTime.MinValue : (DateTime)tmp;
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }
    }

}
