/*
 * Builds a series category from one database row, taking only its id and its name.
 */
using System.Data;

namespace braleto.pa.flickr.Model
{
    public class SeriesCategory : ArchiveObject
    {
        public SeriesCategory(IDataRecord rdr)
            : base()
        {
            this.Id = ReadInt(rdr, "categorieid");
            this.Name = ReadString(rdr, "categorie");
        }

        public int Id { get; set; }
        public string Name { get; set; }
    }
}
