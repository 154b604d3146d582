/*
 * Drives the FrmUpload wizard against databases built with TestArchive. Controls are reached by
 * name through TestArchive.Get and pressed with TestArchive.Click, and each assertion reads what
 * the wizard's binding sources or controls hold after one step. The first test covers the category
 * tree, the albums and the series filters. The second checks that switching archives clears the
 * earlier archive's lists. The third checks the message shown when the archive list file is
 * absent.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using braleto.pa.flickr.Model;
using Xunit;

namespace braleto.pa.flickr.Tests
{
    public class ArchiveTests
    {
        private static string[] Names(BindingSource source)
        {
            // Every item must be an ArchiveAlbum or an ArchiveSeries. Any other item makes the
            // cast throw.
            return source.Cast<object>().Select(o => o is ArchiveAlbum ? ((ArchiveAlbum)o).Description : ((ArchiveSeries)o).Description).ToArray();
        }

        [Fact]
        public void WizardListsCategoriesAlbumsAndSeriesAndFiltersSeries()
        {
            var archive = new TestArchive();
            archive.Execute("INSERT INTO favcat (favcatid, favcategorienaam, parentcatid) VALUES (1, 'Family', NULL)");
            archive.Execute("INSERT INTO favcat (favcatid, favcategorienaam, parentcatid) VALUES (2, 'Holidays', 1)");
            archive.Execute("INSERT INTO favcat (favcatid, favcategorienaam, parentcatid) VALUES (3, 'Work', NULL)");
            archive.Execute("INSERT INTO favorieten (favorietid, favomschrijving, favcatid) VALUES (10, 'Mountains', 2)");
            archive.Execute("INSERT INTO favorieten (favorietid, favomschrijving, favcatid) VALUES (11, 'Beach', 2)");
            archive.Execute("INSERT INTO favorieten (favorietid, favomschrijving, favcatid) VALUES (12, 'Office', 3)");
            archive.AddSeries();
            archive.Execute("INSERT INTO reportage (reportageid, omschrijving, periodevan, periodetot, categorie) VALUES (22, 'Italy again', '2021-06-01', '2021-06-02', 1)");

            using (var wizard = new FrmUpload())
            {
                wizard.Show();
                var current = (ArchiveDatabase)TestArchive.Get<BindingSource>(wizard, "bsArchives").Current;
                Assert.Equal(archive.Database, current.Database);

                TestArchive.Click(wizard, "btnNext");
                var tree = TestArchive.Get<TreeView>(wizard, "tvCategories");
                // Only categories whose parentcatid is NULL appear at the top level. Holidays
                // (parent 1) sits under Family.
                Assert.Equal(new[] { "Family", "Work" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Holidays", tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // Mountains (10) was inserted before Beach (11), yet Beach comes first, so albums
                // are listed by description. Office belongs to Work and is left out.
                Assert.Equal(new[] { "Beach", "Mountains" }, Names(TestArchive.Get<BindingSource>(wizard, "bsAlbums")));

                TestArchive.Get<RadioButton>(wizard, "rbSeries").Checked = true;
                var categories = TestArchive.Get<ComboBox>(wizard, "cmbxCategories");
                Assert.Equal(new[] { "Sports", "Travel" }, categories.Items.Cast<SeriesCategory>().Select(c => c.Name));
                categories.SelectedIndex = 1;
                var series = TestArchive.Get<BindingSource>(wizard, "bsSeries");
                Assert.Equal(new[] { "Italy", "Italy again", "Spain" }, Names(series));

                var filter = TestArchive.Get<TextBox>(wizard, "txtFilterDescription");
                var year = TestArchive.Get<NumericUpDown>(wizard, "udYear");
                filter.Text = "ITALY";
                // The filter "ITALY" still matches "Italy" and "Italy again", so the text filter
                // ignores case.
                Assert.Equal(new[] { "Italy", "Italy again" }, Names(series));
                year.Value = 2019;
                Assert.Equal(new[] { "Italy" }, Names(series));
                filter.Text = string.Empty;
                // Clearing the text while the year is still 2019 gives Italy and Spain, not all
                // three, so the year filter stays applied on its own.
                Assert.Equal(new[] { "Italy", "Spain" }, Names(series));
                year.Value = 2020;
                Assert.Equal(new[] { "Spain" }, Names(series));
                TestArchive.Click(wizard, "btnResetFilter");
                Assert.Equal(3, series.Count);
            }
        }

        [Fact]
        public void ChoosingAnotherArchiveEmptiesTheAlbumsOfTheOneBefore()
        {
            var other = new TestArchive();
            var archive = new TestArchive();
            archive.Execute("INSERT INTO favcat (favcatid, favcategorienaam, parentcatid) VALUES (1, 'Family', NULL)");
            archive.Execute("INSERT INTO favorieten (favorietid, favomschrijving, favcatid) VALUES (10, 'Beach', 1)");
            // Adds a second entry to this archive's list that names the other database, so
            // bsArchives holds two archives.
            File.AppendAllText(Path.Combine(archive.Folder, "archive4.asf"), "TArchiveList.archive1=localhost|Other|" + other.Database + "\n");

            using (var wizard = new FrmUpload())
            {
                wizard.Show();
                TestArchive.Click(wizard, "btnNext");
                var tree = TestArchive.Get<TreeView>(wizard, "tvCategories");
                tree.SelectedNode = tree.Nodes[0];
                var albums = TestArchive.Get<BindingSource>(wizard, "bsAlbums");
                Assert.Equal(new[] { "Beach" }, Names(albums));

                TestArchive.Click(wizard, "btnBack");
                TestArchive.Get<BindingSource>(wizard, "bsArchives").Position = 1;
                // After switching to the second archive, both the tree and the albums of the first
                // archive must be empty.
                Assert.Empty(tree.Nodes);
                Assert.Empty(albums);
            }
        }

        [Fact]
        public void WizardSaysWhenArchiveListIsMissing()
        {
            var archive = new TestArchive();
            File.Delete(Path.Combine(archive.Folder, "archive4.asf"));
            string message = null;
            // The handler is registered before Show, because the message box appears while the
            // wizard is being shown.
            TestArchive.WhenShown<Form>(box =>
            {
                message = TestArchive.Text(box, "File not found");
                box.Close();
            });

            using (var wizard = new FrmUpload())
            {
                wizard.Show();
                // The expected text has no space after the colon, and no archive is listed.
                Assert.Equal("File not found:archive4.asf", message);
                Assert.Empty(TestArchive.Get<BindingSource>(wizard, "bsArchives"));
            }
        }
    }
}
