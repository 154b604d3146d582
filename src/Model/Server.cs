/*
 * Reads and updates photo archive records in a Firebird database: series, albums, their categories
 * and their images, along with the Flickr key and user stored on each. A Server builds one
 * FbConnection in its constructor, and every public method opens it, runs one command and closes
 * it in a finally block, so calls on one instance must not overlap. The constructor reads the
 * schema version from the systeem table once. The SeriesFields, AlbumFields and ImageFields
 * properties and the album and series updates switch on that version, and an unknown or unread
 * version is handled like 4.4.0. Each reader hands its rows one at a time to a model constructor
 * that takes the data reader, and collects the results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace braleto.pa.flickr.Model
{
    class Server
    {
        #region Private Variables
        /// <summary>
        /// Column list for series reads under schema 4.4.0 and any unrecognised version;
        /// c.categorie is aliased categorieoms so it does not clash with r.categorie in the same
        /// row.
        /// </summary>
        private const string CSeriesFields440 = "r.reportageid, r.omschrijving, r.periodevan, r.periodetot, r.locatie, r.categorie, c.categorie as categorieoms, r.flickrkey, r.flickruser ";
        /// <summary>
        /// Same as the 4.4.0 list plus r.flickrcomplete, returned for version 4.4.1.
        /// </summary>
        private const string CSeriesFields441 = "r.reportageid, r.omschrijving, r.periodevan, r.periodetot, r.locatie, r.categorie, c.categorie as categorieoms, r.flickrkey, r.flickruser, r.flickrcomplete ";
        private const string CSeriesWhere440 = "";
        /// <summary>
        /// Filter for 4.4.1 that keeps series whose flickrcomplete is '0'; it starts with AND so it
        /// can be appended to an existing WHERE clause.
        /// </summary>
        private const string CSeriesWhere441 = " AND r.flickrcomplete = '0'";
        private const string CAlbumFields440 = "f.favorietid ,f.favomschrijving , f.favcatid, c.favcategorienaam, f.flickrkey, f.flickruser";
        /// <summary>
        /// The 4.4.1 album list adds f.flickrcomplete and, unlike the 4.4.0 list, does not select
        /// f.favcatid.
        /// </summary>
        private const string CAlbumFields441 = "f.favorietid ,f.favomschrijving ,c.favcategorienaam, f.flickrkey, f.flickruser, f.flickrcomplete";
        private const string CAlbumWhere440 = "";
        private const string CAlbumWhere441 = " AND f.flickrcomplete = '0'";
        /// <summary>
        /// The filter of the image readers and counters for skipUploaded: an empty or NULL
        /// flickrkey counts as not uploaded.
        /// </summary>
        private const string CNotUploadedWhere = " AND (foto.flickrkey = '' OR foto.flickrkey is NULL)";
        /// <summary>
        /// Image columns come from both foto and film, so every query using this list must join
        /// film on filmid.
        /// </summary>
        private const string CImageFields440 = "foto.fotoid, foto.fotonr, foto.defaultfilename, foto.photographer, film.jaar, film.volgnr, foto.omschrijving, foto.locatie, foto.flickrkey, foto.flickruser, foto.filename";
        #endregion
        /// <summary>
        /// The single connection shared by every method; it is closed between calls.
        /// </summary>
        readonly FbConnection _conn;
        /// <summary>
        /// Schema version text set by Connect; it stays null when Connect fails or systeem has no
        /// dbVersion row, and the version switches then take their default branch.
        /// </summary>
        string _version;

        #region Construction
        public Server(ArchiveDatabase archive)
            : this (archive.Database, archive.Server)
        {}

        /// <summary>
        /// A null server becomes localhost. The result of Connect is not checked, so a failed
        /// connection still yields an object, and later calls try to open the connection again.
        /// </summary>
        public Server(string database, string server = null)
        {
            var connString = new FbConnectionStringBuilder
            {
                ServerType = FbServerType.Default,
                UserID = "SYSDBA",
                Password = "masterkey",
                Database = database,
                DataSource = server ?? "localhost"
            };
            _conn = new FbConnection(connString.ConnectionString);
            Connect();
        }
        #endregion

        #region Connection
        /// <summary>
        /// Opens the connection and reads the version; GetDbVersion closes it again in its finally
        /// block, so after a true result the connection is closed. Any exception from opening or
        /// reading is swallowed and reported as false, leaving _version as it was.
        /// </summary>
        internal bool Connect()
        {
            try
            {
                _conn.Open();
                _version = GetDbVersion();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string GetDbVersion()
        {
            var sql = String.Format("SELECT txtvalue FROM systeem WHERE systeemkey = 'dbVersion'");
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                {
                    // ExecuteScalar gives null when no row matches, and the cast passes that
                    // through; a non-string value makes the cast throw, which Connect turns into
                    // false.
                    return (string) cmd.ExecuteScalar();
                }
            }
            finally
            {
                _conn.Close();
            }
        }
        #endregion

        #region Series
        public ArchiveSeries GetSeries(int id)
        {
            // Example: id 7 under 4.4.1 gives SELECT r.reportageid, ..., r.flickrcomplete FROM
            // reportage r INNER JOIN categorie c ON r.categorie = c.categorieid WHERE reportageid
            // = 7.
            var sql = String.Format("SELECT {1} FROM reportage r INNER JOIN categorie c ON r.categorie = c.categorieid WHERE reportageid = {0}", id, SeriesFields);
            // Each method relies on the connection being closed when it starts; the finally block
            // below is what restores that state for the next call.
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                using (var dr = cmd.ExecuteReader())
                {
                    // Only the first row is used: the return inside the loop leaves at once, and
                    // the finally block still closes the connection. With no row the method falls
                    // through to null.
                    while (dr.Read())
                    {
                        return new ArchiveSeries(dr);
                    }
                }
            }
            finally
            {
                _conn.Close();
            }
            return null;
        }

        public string SeriesFields
        {
            get
            {
                // Matches the exact version text; anything else, including null, falls back to the
                // 4.4.0 list.
                switch (_version)
                {
                    case ("4.4.0"):
                        return CSeriesFields440;
                    case ("4.4.1"):
                        return CSeriesFields441;
                    default:
                        return CSeriesFields440;
                }
            }
        }

        public string SeriesWhere
        {
            get
            {
                switch (_version)
                {
                    case ("4.4.0"):
                        return CSeriesWhere440;
                    case ("4.4.1"):
                        return CSeriesWhere441;
                    default:
                        return CSeriesWhere440;
                }
            }
        }

        public string AlbumFields
        {
            get
            {
                switch (_version)
                {
                    case ("4.4.0"):
                        return CAlbumFields440;
                    case ("4.4.1"):
                        return CAlbumFields441;
                    default:
                        return CAlbumFields440;
                }
            }
        }

        public string AlbumWhere
        {
            get
            {
                switch (_version)
                {
                    case ("4.4.0"):
                        return CAlbumWhere440;
                    case ("4.4.1"):
                        return CAlbumWhere441;
                    default:
                        return CAlbumWhere440;
                }
            }
        }

        /// <summary>
        /// Both branches give the same list, so the image columns do not depend on the version.
        /// </summary>
        public string ImageFields
        {
            get
            {
                switch (_version)
                {
                    case ("4.4.0"):
                        return CImageFields440;
                    default:
                        return CImageFields440;
                }
            }
        }

        #endregion

        #region Albums
        public ArchiveAlbum GetAlbum(int id)
        {
            // Like GetSeries, this returns the first row or null; because of the inner join, an
            // album whose favcatid has no favcat row is not found.
            var sql = String.Format("SELECT {1} FROM favorieten f INNER JOIN favcat c ON f.favcatid = c.favcatid WHERE f.favorietid = {0}", id, AlbumFields);
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        return new ArchiveAlbum(dr);
                    }
                }
            }
            finally
            {
                _conn.Close();
            }
            return null;
        }
        public ImageList GetSeriesImages(int id, bool skipUploaded = false)
        {
            var ret = new ImageList();
            // Example: id 12 with skipUploaded gives WHERE foto.reportageid = 12 AND
            // (foto.flickrkey = '' OR foto.flickrkey is NULL). There is no ORDER BY, so row order
            // is whatever the database returns.
            var include = skipUploaded ? CNotUploadedWhere : String.Empty;
            var sql = String.Format("SELECT {1} FROM foto INNER JOIN film ON foto.filmid = film.filmid WHERE foto.reportageid = {0}{2}", id, ImageFields, include);
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ret.Add(new UploadImage(dr));
                    }
                }
            }
            finally
            {
                _conn.Close();
            }
            return ret; 
        }

        public List<AlbumCategory> GetAlbumCategoryList()
        {
            var ret = new List<AlbumCategory>();
            // Sorted by parentcatid, so categories that share a parent come out together; the
            // order within one parent is not fixed.
            var sql = String.Format("SELECT * FROM favcat ORDER BY parentcatid");
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ret.Add(new AlbumCategory(dr));
                    }
                }
            }
            finally
            {
                _conn.Close();
            }
            return ret;
        }
        public List<SeriesCategory> GetSeriesCategoryList()
        {
            var ret = new List<SeriesCategory>();
            // Sorted by the categorie column.
            var sql = String.Format("SELECT * FROM categorie ORDER BY categorie");
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ret.Add(new SeriesCategory(dr));
                    }
                }
            }
            finally
            {
                _conn.Close();
            }
            return ret;
        }

        public List<ArchiveAlbum> GetAlbumsList(int categoryId)
        {
            var ret = new List<ArchiveAlbum>();
            // Sorted by f.favomschrijving; the inner join drops albums that have no matching
            // favcat row.
            var sql = String.Format("SELECT {1} FROM favorieten f INNER JOIN favcat c ON f.favcatid = c.favcatid WHERE f.favcatid = {0} ORDER BY f.favomschrijving", categoryId, AlbumFields);
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ret.Add(new ArchiveAlbum(dr));
                    }
                }
            }
            catch (Exception exception)
            {
                // Unlike the other readers, this one catches any failure, shows it and returns the
                // rows read so far, possibly none, instead of throwing.
                HandleException(exception);
            }
            finally
            {
                _conn.Close();
            }
            return ret;
        }

        private void HandleException(Exception exception)
        {
             // Shows the message and stack trace in a modal box titled Server error; the call
             // blocks until the user closes it.
             MessageBox.Show(exception.Message + "\n" + exception.StackTrace, "Server error");
        }
        #endregion

        #region Series
        public BindingList<ArchiveSeries> GetSeriesList(int categoryId)
        {
            // A BindingList raises list-change notifications that data-bound controls can follow.
            var ret = new BindingList<ArchiveSeries>();
            var sql = String.Format("SELECT {1} FROM reportage r INNER JOIN categorie c ON r.categorie = c.categorieid WHERE r.categorie = {0} ORDER BY r.omschrijving", categoryId, SeriesFields);
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ret.Add(new ArchiveSeries(dr));
                    }
                }
            }
            finally
            {
                _conn.Close();
            }
            return ret; 
        }
                #endregion

        #region Images

        /// <summary>
        /// With skipUploaded set, images count as not uploaded when flickrkey is either empty or
        /// NULL, as in GetSeriesImages.
        /// </summary>
        public int GetSeriesImagesCount(int id, bool skipUploaded = false)
        {
            var include = skipUploaded ? CNotUploadedWhere : String.Empty;
            // Counts foto rows only, without the film join used by GetSeriesImages, so an image
            // whose filmid has no film row is counted here but not read there.
            var sql = String.Format("SELECT count(*) FROM foto WHERE reportageid = {0}{1}", id, include);
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                {
                    // Convert.ToInt32 accepts whatever numeric type the count comes back as,
                    // whereas an unboxing cast to int would need exactly an int.
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            finally
            {
                _conn.Close();
            }
        }

        public int GetAlbumImagesCount(int id, bool skipUploaded = false)
        {
            var include = skipUploaded ? CNotUploadedWhere : String.Empty;
            // Counts images linked to the album through al_assoc, with parentid as the album id
            // and childid as the fotoid; an image linked twice is counted twice.
            var sql = String.Format("SELECT count(*) FROM al_assoc INNER JOIN foto ON foto.fotoid = al_assoc.childid WHERE parentid = {0}{1}", id, include);
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                {
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            finally
            {
                _conn.Close();
            }
        }

        public void UpdateAlbum(ArchiveAlbum album)
        {
            string sql = string.Empty;
            // 4.4.0 and unknown versions share one statement; only 4.4.1 also writes
            // flickrcomplete, placed in quotes inside the SQL text as String.Format renders
            // album.FlickrComplete.
            switch (_version)
            {
                case ("4.4.0"):
                default:
                    sql = String.Format("UPDATE favorieten SET flickrkey = @key, flickruser = @user WHERE favorietid = {0}", album.Id);
                    break;
                case ("4.4.1"):
                    sql = String.Format("UPDATE favorieten SET flickrkey = @key, flickruser = @user, flickrcomplete = '{1}' WHERE favorietid = {0}", album.Id, album.FlickrComplete);
                    break;
            }
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                {
                    // A null key or user is stored as an empty string, which the skipUploaded
                    // filters still treat as not uploaded.
                    cmd.Parameters.AddWithValue("@key", album.FlickrKey ?? string.Empty);
                    cmd.Parameters.AddWithValue("@user", album.FlickrUser ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                _conn.Close();
            }
        }

        public void UpdateSeries(ArchiveSeries series)
        {
            string sql = string.Empty;
            // Same version split as UpdateAlbum, writing to reportage by reportageid.
            switch (_version)
            {
                case ("4.4.0"):
                default:
                    sql = String.Format("UPDATE reportage SET flickrkey = @key, flickruser = @user WHERE reportageid = {0}", series.Id);
                    break;
                case ("4.4.1"):
                    sql = String.Format("UPDATE reportage SET flickrkey = @key, flickruser = @user, flickrcomplete = '{1}'  WHERE reportageid = {0}", series.Id, series.FlickrComplete);
                    break;
            }
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                {
                    // Nulls become empty strings, as in UpdateAlbum.
                    cmd.Parameters.AddWithValue("@key", series.FlickrKey ?? string.Empty);
                    cmd.Parameters.AddWithValue("@user", series.FlickrUser ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                _conn.Close();
            }
        }

        /// <summary>
        /// With skipUploaded set, an empty or NULL flickrkey counts as not uploaded. The parentid
        /// test is part of the join condition, which for an inner join gives the same rows as a
        /// WHERE clause. Images are sorted by fotoid.
        /// </summary>
        public ImageList GetAlbumImages(int id, bool skipUploaded = false)
        {
            var ret = new ImageList();
            var include = skipUploaded ? CNotUploadedWhere : String.Empty;
            // The skipUploaded text is appended after the parentid test, so it also becomes part
            // of the ON clause of the al_assoc join; for this inner join it still filters the
            // result rows.
            var sql = String.Format("SELECT {1} FROM foto " +
                                    " INNER JOIN film ON foto.filmid = film.filmid" +
                                    " INNER JOIN al_assoc a ON foto.fotoid = a.childid AND a.parentid = {0}{2} ORDER BY foto.fotoid", id, ImageFields, include);
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        ret.Add(new UploadImage(dr));
                    }
                }
            }
            finally
            {
                _conn.Close();
            }
            return ret;
        }

        public void UpdateImage(UploadImage image)
        {
            // Writes only flickrkey and flickruser, whatever the schema version; null values
            // become empty strings as in the other updates.
            var sql = String.Format("UPDATE foto SET flickrkey = @key, flickruser = @user WHERE fotoid = {0}", image.Id);
            _conn.Open();
            try
            {
                using (var cmd = new FbCommand(sql, _conn))
                {
                    cmd.Parameters.AddWithValue("@key", image.FlickrKey ?? string.Empty);
                    cmd.Parameters.AddWithValue("@user", image.FlickrUser ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                _conn.Close();
            }
        }

        #endregion
    }
}
