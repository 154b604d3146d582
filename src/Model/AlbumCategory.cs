/*
 * Builds a category from one database row, taking its id, its name and the id of its parent
 * category.
 */
using System;
using System.Data;

namespace braleto.pa.flickr.Model
{
    public class AlbumCategory : ArchiveObject
    {
        public AlbumCategory(IDataRecord rdr)
            : base()
        {
            this.Id = ReadInt(rdr, "favcatid");
            this.Name = ReadString(rdr, "favcategorienaam");
            // A null parentcatid becomes -1, which marks a category that has no parent.
            this.ParentCategory = (rdr["parentcatid"] == DBNull.Value) ? -1 : ReadInt(rdr, "parentcatid");
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public int ParentCategory { get; set; }
    }
}
