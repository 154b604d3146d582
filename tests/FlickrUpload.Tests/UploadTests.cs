/*
 * Runs uploads through the wizard against a test archive, then checks the returned batches, the
 * photos that SetPhotos reports for a set key, and the keys written back to archive rows. xUnit
 * builds this class anew for each test, so each test gets a fresh archive holding category 1,
 * Family, and a signed-in session. Albums are favorieten rows under that category and series are
 * reportage rows. Wizard choices are made inside the callback given to UploadThroughWizard, which
 * returns one batch per album or series uploaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using braleto.pa.flickr.Model;
using Xunit;

namespace braleto.pa.flickr.Tests
{
    public class UploadTests
    {
        /// <summary>
        /// Each test starts from an empty archive because each test gets its own instance.
        /// </summary>
        private readonly TestArchive _archive = new TestArchive();

        public UploadTests()
        {
            // Every album that AddAlbum inserts sits under this category, which ChooseAlbums
            // selects.
            _archive.Execute("INSERT INTO favcat (favcatid, favcategorienaam, parentcatid) VALUES (1, 'Family', NULL)");
            TestArchive.SignIn();
        }

        /// <summary>
        /// Inserts album id under category 1, then one photo per given id: a 60 by 40 JPEG named
        /// after the id, with the id as photo number, 0 as the series argument and the album id
        /// last.
        /// </summary>
        private void AddAlbum(int id, string name, params int[] photoIds)
        {
            _archive.Execute("INSERT INTO favorieten (favorietid, favomschrijving, favcatid) VALUES (@p0, @p1, 1)", id, name);
            foreach (var photoId in photoIds)
                _archive.AddPhoto(photoId, photoId.ToString(), _archive.MakeJpeg(photoId + ".jpg", 60, 40), 0, id);
        }

        /// <summary>
        /// The tree's first node is the only category here, and checking select-all queues every
        /// album in it, so each album becomes its own batch.
        /// </summary>
        private static void ChooseAlbums(FrmUpload wizard)
        {
            var tree = TestArchive.Get<TreeView>(wizard, "tvCategories");
            tree.SelectedNode = tree.Nodes[0];
            TestArchive.Get<CheckBox>(wizard, "cbSelectAllAlbums").Checked = true;
        }

        /// <summary>
        /// Table and column are concatenated, which is fine only for the literals passed here; a
        /// key that is not a string, such as a database null, comes back as null through the as
        /// cast.
        /// </summary>
        private string Key(string table, string idColumn, int id)
        {
            return _archive.Execute("SELECT flickrkey FROM " + table + " WHERE " + idColumn + " = @p0", id) as string;
        }

        [Fact]
        public void WizardUploadsAlbumsOneAfterAnotherIntoSetsAndWritesKeys()
        {
            AddAlbum(10, "Beach", 101, 102, 103);
            AddAlbum(11, "Mountains", 104, 105);

            // Two albums give two batches, which are run in order.
            var batches = TestArchive.UploadThroughWizard(ChooseAlbums);

            Assert.Equal(2, batches.Length);
            foreach (var batch in batches)
            {
                Assert.Equal(UploadStatus.Complete, batch.Status);
                Assert.Equal(batch.ImageCount, batch.Uploaded);
                Assert.Equal(0, batch.ToDo);
            }
            // Set photos come back in set order, with titles built from each photo number.
            Assert.Equal(new[] { "2001 / 7 - 101", "2001 / 7 - 102", "2001 / 7 - 103" }, TestArchive.SetPhotos(Key("favorieten", "favorietid", 10)).Select(p => (string)p.Attribute("title")));
            Assert.Equal(2, TestArchive.SetPhotos(Key("favorieten", "favorietid", 11)).Length);
            // The uploader recorded per photo is the signed-in user, which sign-in sets to
            // Environment.UserName.
            Assert.Equal(Environment.UserName, _archive.Execute("SELECT flickruser FROM foto WHERE fotoid = 105"));
            // The archive key of photo 101 is the Flickr id of the first photo in the album's set.
            Assert.Equal(TestArchive.SetPhotos(Key("favorieten", "favorietid", 10))[0].Attribute("id").Value, Key("foto", "fotoid", 101));
        }

        [Fact]
        public void UploadingAnAlbumAgainSkipsThePhotosInItsSet()
        {
            AddAlbum(10, "Beach", 101, 102);
            TestArchive.UploadThroughWizard(ChooseAlbums);
            // A photo whose key was lost is found in the set by its title, and gets its key back.
            _archive.Execute("UPDATE foto SET flickrkey = '' WHERE fotoid = 102");

            // Photo 101 still has its key, and photo 102 is matched by title, so both are skipped
            // and nothing new is added to the set.
            var batch = TestArchive.UploadThroughWizard(ChooseAlbums).Single();

            Assert.Equal(UploadStatus.Complete, batch.Status);
            Assert.Equal(2, batch.Skipped);
            Assert.Equal(0, batch.Uploaded);
            var photos = TestArchive.SetPhotos(Key("favorieten", "favorietid", 10));
            Assert.Equal(2, photos.Length);
            Assert.Equal(photos[1].Attribute("id").Value, Key("foto", "fotoid", 102));
        }

        [Fact]
        public void SkippingUploadedPhotosSendsThoseWithoutKeyInAnArchiveOfAnotherVersion()
        {
            // A version that Server holds no statements of gets those of 4.4.0.
            _archive.Execute("UPDATE systeem SET txtvalue = '4.3.0' WHERE systeemkey = 'dbVersion'");
            AddAlbum(10, "Beach", 101, 102, 103);
            _archive.Execute("UPDATE foto SET flickrkey = '' WHERE fotoid = 102");
            // Photo 103 carries a key, so with skipping on it leaves the batch: ImageCount is 2
            // (photos 101 and 102), and both of those are uploaded.
            _archive.Execute("UPDATE foto SET flickrkey = '999' WHERE fotoid = 103");

            var batch = TestArchive.UploadThroughWizard(wizard =>
            {
                ChooseAlbums(wizard);
                TestArchive.Get<CheckBox>(wizard, "cbxSkipFlickrImage").Checked = true;
            }).Single();

            Assert.Equal(UploadStatus.Complete, batch.Status);
            Assert.Equal(new[] { 2, 2, 0 }, new[] { batch.ImageCount, batch.Uploaded, batch.ToDo });
            Assert.Equal(2, TestArchive.SetPhotos(Key("favorieten", "favorietid", 10)).Length);
            Assert.Equal("999", Key("foto", "fotoid", 103));
        }

        [Fact]
        public void PhotoWhoseKeyIsInTheSetUnderAnotherTitleIsUploadedAgain()
        {
            AddAlbum(10, "Beach", 101);
            TestArchive.UploadThroughWizard(ChooseAlbums);
            // A new photo number changes the title to 2001 / 7 - 1b, so the set photo under the
            // old title no longer matches the key and the photo is sent again.
            _archive.Execute("UPDATE foto SET fotonr = '1b' WHERE fotoid = 101");

            var batch = TestArchive.UploadThroughWizard(ChooseAlbums).Single();

            Assert.Equal(UploadStatus.Complete, batch.Status);
            Assert.Equal(1, batch.Uploaded);
            var photos = TestArchive.SetPhotos(Key("favorieten", "favorietid", 10));
            Assert.Equal(new[] { "2001 / 7 - 101", "2001 / 7 - 1b" }, photos.Select(p => (string)p.Attribute("title")));
            // After the second upload, the photo's key points to the newer set photo.
            Assert.Equal(photos[1].Attribute("id").Value, Key("foto", "fotoid", 101));
        }

        [Fact]
        public void SavedBatchLoadsWithItsStatusAndSourceAndAClearedListCountsNothing()
        {
            var file = Path.Combine(_archive.Folder, "batch.xml");
            // The status and source must survive a save and load through the XML file.
            XPersistent.SaveToFile(new UploadBatch { Status = UploadStatus.CompleteWithErrors, Source = UploadSource.Series }, file);
            var loaded = XPersistent.LoadFromFile<UploadBatch>(file);
            Assert.Equal(UploadStatus.CompleteWithErrors, loaded.Status);
            Assert.Equal(UploadSource.Series, loaded.Source);

            // One image counts as uploaded because it has a key, and one counts as skipped; after
            // Clear both counts must drop to zero.
            var images = new Model.ImageList { new UploadImage { FlickrKey = "1" }, new UploadImage { SkipUpload = true } };
            images.Clear();
            Assert.Equal(new[] { 0, 0 }, new[] { images.Uploaded, images.Skipped });
        }

        [Fact]
        public void SeriesUploadCountsMissingFileAsErrorAndOtherFileAsSkipped()
        {
            _archive.Execute("INSERT INTO categorie (categorieid, categorie) VALUES (1, 'Travel')");
            _archive.Execute("INSERT INTO reportage (reportageid, omschrijving, periodevan, periodetot, categorie) VALUES (20, 'Italy', '2019-05-01', '2019-05-10', 1)");
            // The three photos cover a readable JPEG, a path with no file behind it, and a file
            // that is not an image.
            _archive.AddPhoto(201, "1", _archive.MakeJpeg("good.jpg", 60, 40), 20, 0);
            _archive.AddPhoto(202, "2", Path.Combine(_archive.Folder, "missing.jpg"), 20, 0);
            var notes = Path.Combine(_archive.Folder, "notes.txt");
            File.WriteAllText(notes, "not an image");
            _archive.AddPhoto(203, "3", notes, 20, 0);

            var batch = TestArchive.UploadThroughWizard(wizard =>
            {
                TestArchive.Get<RadioButton>(wizard, "rbSeries").Checked = true;
                var grid = TestArchive.Get<DataGridView>(wizard, "dgSeries");
                // Double-clicking a series goes on to the target page.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
            }).Single();

            Assert.Equal(UploadStatus.CompleteWithErrors, batch.Status);
            // The good JPEG is uploaded, the missing file counts as an error that turns the status
            // into CompleteWithErrors, and the text file counts as skipped.
            Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { batch.Uploaded, batch.Errors, batch.Skipped, batch.ToDo });
            Assert.Equal(new[] { "2001 / 7 - 1" }, TestArchive.SetPhotos(Key("reportage", "reportageid", 20)).Select(p => (string)p.Attribute("title")));
            // A failed photo gets no key written.
            Assert.True(string.IsNullOrEmpty(Key("foto", "fotoid", 202)));
        }

        [Fact]
        public void PreProcessingTurnsResizesAndDescribesTheUploadedCopy()
        {
            _archive.Execute("INSERT INTO favorieten (favorietid, favomschrijving, favcatid) VALUES (10, 'Beach', 1)");
            var file = _archive.MakeJpeg("turned.jpg", 600, 300);
            // EXIF orientation 6 asks viewers to turn the image a quarter turn clockwise; the
            // pixels themselves stay 600 by 300.
            TestArchive.Run("exiftool", "-q -overwrite_original -ExifByteOrder=II -Orientation#=6 " + file);
            // Title Sunset and description Nice go into the uploaded description together with the
            // category and album names.
            _archive.AddPhoto(101, "1", file, 0, 10, "Sunset", "Nice");

            var batch = TestArchive.UploadThroughWizard(wizard =>
            {
                ChooseAlbums(wizard);
                TestArchive.Get<CheckBox>(wizard, "cbxImageOrientation").Checked = true;
                TestArchive.Get<CheckBox>(wizard, "cbxResizeImage").Checked = true;
                // Turning 600 by 300 gives 300 by 600; scaling the longest side to 200 gives the
                // 100 by 200 checked below.
                TestArchive.Get<NumericUpDown>(wizard, "udImageSize").Value = 200;
                TestArchive.Get<CheckBox>(wizard, "cbxChangeDescription").Checked = true;
                TestArchive.Get<CheckBox>(wizard, "cbxAddCatDescToDesc").Checked = true;
                TestArchive.Get<CheckBox>(wizard, "cbxAddSrcDescToDesc").Checked = true;
                TestArchive.Get<CheckBox>(wizard, "cbxAddLocationToDesc").Checked = true;
            }).Single();

            Assert.Equal(UploadStatus.Complete, batch.Status);
            var photo = TestArchive.SetPhotos(Key("favorieten", "favorietid", 10)).Single();
            // Description lines come in the order title, category, album, description.
            Assert.Equal(new[] { "Sunset", "Family", "Beach", "Nice" }, photo.Attribute("description").Value.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            using (var uploaded = new Bitmap(Path.Combine(FlickrNet.Flickr.StoreDirectory, photo.Attribute("file").Value)))
            {
                // A quarter turn clockwise brings the red left half to the top.
                Assert.Equal(new Size(100, 200), uploaded.Size);
                Assert.True(uploaded.GetPixel(50, 20).R > 200 && uploaded.GetPixel(50, 20).B < 60);
                Assert.True(uploaded.GetPixel(50, 180).B > 200 && uploaded.GetPixel(50, 180).R < 60);
            }
            // The archive's own file stays as it was.
            using (var original = new Bitmap(file))
                Assert.Equal(new Size(600, 300), original.Size);
        }

        [Fact]
        public void ChosenPrivacyReachesNewPhotosAndPhotosThatHaveAKey()
        {
            AddAlbum(10, "Beach", 101, 102);
            TestArchive.UploadThroughWizard(wizard =>
            {
                ChooseAlbums(wizard);
                // Friends only: not public and not family.
                TestArchive.Get<CheckBox>(wizard, "cbFriends").Checked = true;
            });
            var photos = TestArchive.SetPhotos(Key("favorieten", "favorietid", 10));
            Assert.All(photos, p => Assert.Equal(new[] { "false", "true", "false" }, new[] { "isPublic", "isFriend", "isFamily" }.Select(a => p.Attribute(a).Value)));

            // With the set's key gone, the photos keep their keys: they go public into a new set.
            _archive.Execute("UPDATE favorieten SET flickrkey = '' WHERE favorietid = 10");
            var batch = TestArchive.UploadThroughWizard(wizard =>
            {
                ChooseAlbums(wizard);
                TestArchive.Get<RadioButton>(wizard, "rbPublic").Checked = true;
            }).Single();

            Assert.Equal(2, batch.Uploaded);
            var again = TestArchive.SetPhotos(Key("favorieten", "favorietid", 10));
            // The same ids in the same order show that no photo was sent again; the two counted as
            // uploaded were added to the new set under their old keys.
            Assert.Equal(photos.Select(p => p.Attribute("id").Value), again.Select(p => p.Attribute("id").Value));
            // The public choice also reaches photos that already had a key.
            Assert.All(again, p => Assert.Equal("true", p.Attribute("isPublic").Value));
        }
    }
}
