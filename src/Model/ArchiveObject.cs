using System.Data;

namespace braleto.pa.flickr.Model
{
    /// <summary>
    /// Basis model klasse van Archief.
    /// Deze calls worden gebruikt voor het database proces.
    /// </summary>
    public class ArchiveObject
    {
        /// <summary>
        /// Helper functie.
        /// </summary>
        /// <param name="rdr">Interface van IDataRecord</param>
        /// <param name="fieldName">Veld naam van SQL</param>
        /// <returns>String leeg is string.Empty</returns>
        protected static string ReadString(IDataRecord rdr, string fieldName)
        {
            object field = rdr[fieldName];
            // A database NULL becomes an empty string, so callers cannot tell NULL from a stored
            // empty value.
            if (field != System.DBNull.Value)
            {
                // This is an unboxing cast, not a conversion: a column of any type other than
                // string throws InvalidCastException.
                return (string)field;
            }

            return string.Empty;
        }

        /// <summary>
        /// Helper functie.
        /// </summary>
        /// <param name="rdr">Interface van IDataRecord</param>
        /// <param name="fieldName">Veld naam van SQL</param>
        /// <returns>Int leeg is 0</returns>
        protected static int ReadInt(IDataRecord rdr, string fieldName)
        {
            object field = rdr[fieldName];
            if (field != System.DBNull.Value)
            {
                // Unboxes only an Int32, so a column returned as Int16 or Int64 throws
                // InvalidCastException. NULL becomes 0.
                return (int)field;
            }

            return 0;
        }

        /// <summary>
        /// Helper functie.
        /// </summary>
        /// <param name="rdr">Interface van IDatarecord</param>
        /// <param name="fieldName">Veld naam van SQL</param>
        /// <returns>Bool leeg is false</returns>
        protected static bool ReadBool(IDataRecord rdr, string fieldName)
        {
            object field = rdr[fieldName];
            // NULL reads as false, and only a boxed bool passes the cast.
            return field != System.DBNull.Value && (bool)field;
        }

        /// <summary>
        /// Helper functie.
        /// </summary>
        /// <param name="rdr">Interface van IDatarecord</param>
        /// <param name="fieldName">Veld naam van SQL</param>
        /// <returns>Als datum niet gevuld is wordt altijd <see cref="System.DateTime.MinValue"/> teruggegeven.</returns>
        protected static System.DateTime ReadDate(IDataRecord rdr, string fieldName)
        {
            object field = rdr[fieldName];
            if (field != System.DBNull.Value)
            {
                return (System.DateTime)field;
            }

            // MinValue marks an empty date, so callers must test for it before using the value.
            return System.DateTime.MinValue;
        }         
    }
}
