/*
 * Finds the photo archive's install folder and reads its archive4.asf settings file into a list of
 * database connections. Load asks GetArchiveDirectory for the folder, keeps only the lines that
 * name archives, and turns each one into an ArchiveDatabase holding a server, an alias and a
 * database name.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace braleto.pa.flickr.Model
{
    public class ApplicationSettings
    {
        public List<ArchiveDatabase> ArchiveDatabases { get; set; }

        public ApplicationSettings()
        {
            this.ArchiveDatabases = new List<ArchiveDatabase>();
        }

        public static ApplicationSettings Load()
        {
            ApplicationSettings result = new ApplicationSettings();
            String directory = ApplicationSettings.GetArchiveDirectory();

            // When GetArchiveDirectory returns an empty string, Path.Combine yields the bare file
            // name, which is then looked up relative to the current directory.
            String asf = Path.Combine(directory, "archive4.asf");
            // A missing file is reported in a message box and gives an empty list rather than an
            // exception.
            if (!File.Exists(asf))
            {
                MessageBox.Show(String.Format("File not found:{0}", asf));
                return result;
            }

            var parameters = File.ReadLines(asf);
            var databases = from a in parameters where a.StartsWith("TArchiveList.archive") select a;
            foreach (var p in databases)
            {
                // For "TArchiveList.archive1=SRV|Main|Photos" this gives Server SRV, Alias Main
                // and Database Photos. Each line needs an '=' and at least three '|' parts, and
                // any text after a second '=' is dropped.
                String[] db = p.Split(Convert.ToChar("="));
                String[] v = db[1].Split(Convert.ToChar("|"));
                ArchiveDatabase adb = new ArchiveDatabase() { Server = v[0], Alias = v[1], Database = v[2] };
                result.ArchiveDatabases.Add(adb);
            }

            return result;
        }

        public static String GetArchiveDirectory()
        {
            String result = Properties.Settings.Default.ArchiveDirectory;
            // With no configured folder the default install path is tried, and a folder that does
            // not exist yields an empty string.
            if (String.IsNullOrEmpty(result))
            {
                result = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"braleTo\Photo Archive 4");
            }
            if (Directory.Exists(result))
            {
                return result;
            }

            return String.Empty;
        }

    }

    public class ArchiveDatabase
    {
        public String Server { get; set; }
        public String Alias { get; set; }
        public String Database { get; set; }
    }
}
