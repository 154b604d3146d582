/*
 * A five-page wizard in which the user picks an archive database, one or more albums or series
 * from it, a Flickr set name and privacy, and preprocessing options, then receives one UploadBatch
 * per selected row through the NewUpload event. Program._uploadParam is shared state: when present
 * it restores the previous choices as the pages load, and DoUpload writes the current choices back
 * into it. Loading runs as a chain: OnLoad, RefreshArchives, bsArchives_PositionChanged,
 * RefreshSources, the two category loaders, then RefreshAlbums or RefreshSeries. Nearly every
 * handler ends in SetWizardButtons, which gates the pages and buttons and redraws the set name and
 * the Check page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using braleto.pa.flickr.Model;

namespace braleto.pa.flickr
{
	public partial class FrmUpload : Form
	{
		#region Fields

		/// <summary>
		/// Connection to the current archive, rebuilt by RefreshSources each time a different
		/// archive becomes current; every album and series query goes through it.
		/// </summary>
		private Server                 _server;
		private List<ArchiveDatabase>  _archives;
		/// <summary>
		/// When true, RefreshSetInfo stops overwriting the set name, so text the user typed on the
		/// target page survives later source changes; loading a new album or series list clears it.
		/// </summary>
		private bool                   _setNameLocked;
		/// <summary>
		/// The unfiltered series of the current category; FilterSeries always filters from this
		/// list, never from what the grid currently shows.
		/// </summary>
		private BindingList<ArchiveSeries> _series;

		/// <summary>
		/// While true, bsArchives_PositionChanged does nothing, so binding the archive list during
		/// OnLoad does not load sources early.
		/// </summary>
		private bool                   _loading = false;

		#endregion Fields

		public FrmUpload()
		{
			InitializeComponent();
		}

		#region Events

		public event NewUploadEventHandler NewUpload;

		protected virtual void OnNewUpload(NewUploadEventHandlerArgs args)
		{
			// Copying the delegate to a local means a handler removed between the null check and
			// the call cannot cause a null invocation.
			NewUploadEventHandler newUpload = NewUpload;
			if (newUpload != null)
			{
				newUpload(this, args);
			}
		}

		#endregion Events

		#region Form events

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Set before the refresh calls so the position changes raised by binding are ignored;
			// SelectArchive may clear it earlier.
			this._loading = true;

			SetWizardButtons();
			RefreshPreProcessingOptions();
			RefreshArchives();

			this._loading = false;
			// Binding makes the first archive current, and choosing it again raises no
			// PositionChanged, so its sources are loaded here unless a restored archive loaded them.
			if (this._server == null)
				bsArchives_PositionChanged(this, EventArgs.Empty);
		}

		private void RefreshPreProcessingOptions()
		{
			// Without saved parameters, the designer defaults stay, for example size 1600 and
			// quality 80.
			if (Program._uploadParam == null)
				return;

			cbxAddCatDescToDesc.Checked = Program._uploadParam.PreProcessingSettings.AddCatDescription;
			cbxAddLocationToDesc.Checked = Program._uploadParam.PreProcessingSettings.AddLocation;
			cbxAddSrcDescToDesc.Checked = Program._uploadParam.PreProcessingSettings.AddSrcDescription;
			cbxChangeDescription.Checked = Program._uploadParam.PreProcessingSettings.ChangeImageDescription;
			cbxResizeImage.Checked = Program._uploadParam.PreProcessingSettings.ChangeImageSize;
			// A stored size below the control minimum, such as 0 from never-saved settings, keeps
			// the default; a value above the maximum of 8000 would make the Value setter throw
			// ArgumentOutOfRangeException.
			if (Program._uploadParam.PreProcessingSettings.ImageSize >= udImageSize.Minimum)
				udImageSize.Value = Program._uploadParam.PreProcessingSettings.ImageSize;
			if (Program._uploadParam.PreProcessingSettings.ImageQuality >= udImageQuality.Minimum)
				udImageQuality.Value = Program._uploadParam.PreProcessingSettings.ImageQuality;
			cbxOverwriteDesc.Checked = Program._uploadParam.PreProcessingSettings.OverwriteDescription;
			cbxImageOrientation.Checked = Program._uploadParam.PreProcessingSettings.CorrectOrientation;
			cbxForceRotation.Checked = Program._uploadParam.PreProcessingSettings.ForceRotation;
			cbxSkipFlickrImage.Checked = Program._uploadParam.PreProcessingSettings.SkipFlickrImages;
		}

		private void RefreshArchives()
		{
			// Archives come from the application settings, not from the saved upload parameters,
			// which only choose among them.
			var appSettings = ApplicationSettings.Load();
			this._archives          = appSettings.ArchiveDatabases;

			bsArchives.DataSource = this._archives;

			if (Program._uploadParam != null)
				SelectArchive(Program._uploadParam.Server, Program._uploadParam.Database);
		}
		private void SelectArchive(string server, string database)
		{
			// Server and database are matched without regard to case; SingleOrDefault throws if
			// two entries match, and gives null if none does.
			var archive = this._archives.SingleOrDefault(a => a.Server.Equals(server, StringComparison.InvariantCultureIgnoreCase)
																	&& a.Database.Equals(database, StringComparison.InvariantCultureIgnoreCase));
			// Clearing the flag here lets the position change below run
			// bsArchives_PositionChanged, so a restored archive loads its sources at once and sets
			// _server.
			this._loading = false;

			// If the archive is already at the current position no PositionChanged is raised,
			// which is why OnLoad checks _server afterwards.
			if (archive != null)
				this.bsArchives.Position = this.bsArchives.IndexOf(archive);

			this._setNameLocked = false;
		}

		#endregion Form events

		#region Properties

		public bool Authenticated
		{
			get { return GetAuthenticated(); }
		}
		private bool GetAuthenticated()
		{
			return Program._authenticated;
		}
		public bool ArchiveSelected
		{
			get { return GetArchiveSelected(); }
		}
		private bool GetArchiveSelected()
		{
			// True as soon as the archive grid has any selected row.
			return this.dgArchives.SelectedRows.Count > 0;
		}
		public bool SourceSelected
		{
			get { return GetSourceSelected(); }
		}
		/// <summary>
		/// Only the grid of the chosen source kind counts; rows selected in the hidden grid are
		/// ignored.
		/// </summary>
		private bool GetSourceSelected()
		{
			if (this.rbAlbum.Checked)
				return (this.dgAlbums.SelectedRows.Count > 0);
			else
				return (this.dgSeries.SelectedRows.Count > 0);
		}
		public bool TargetSelected
		{
			get { return GetTargetSelected(); }
		}
		private bool GetTargetSelected()
		{
			// A set name is required; the radio buttons start with Private checked, so the second
			// part holds unless code clears both.
			return !String.IsNullOrEmpty(this.txtSetName.Text)
						&&
						(this.rbPrivate.Checked || this.rbPublic.Checked);
		}
		public bool InputComplete
		{
			// Upload is only possible on the Check page, index 4, even when every other condition
			// already holds.
			get { return (Authenticated && SourceSelected && TargetSelected && ArchiveSelected && (this.tcMain.SelectedIndex == 4)); }
		}

		#endregion Properties	

		#region Methods

		#region Controller methods

		/// <summary>
		/// Central refresh called by almost every handler; it must stay cheap because it can run
		/// several times per user action.
		/// </summary>
		protected void SetWizardButtons()
		{
			this.btnBack.Visible =
			this.btnNext.Visible =
			this.btnUpload.Visible = true;
			switch (this.tcMain.SelectedIndex)
			{
				// Enabling the next page only when the current one is complete keeps the user from
				// clicking ahead in the tab strip.
				case 0: // Archive selection
					this.btnBack.Enabled = true;
					this.btnNext.Enabled = this.ArchiveSelected;
					this.tpSource.Enabled = this.ArchiveSelected;
					SetHeaders(this.tpArchive.ToolTipText);
					break;
				case 1: // Source selection
					this.btnBack.Enabled = true;
					this.btnNext.Enabled = this.SourceSelected;
					this.tpTarget.Enabled = this.SourceSelected;
					SetHeaders(this.tpSource.ToolTipText);
					break;
				case 2: // Flickr target
					this.btnBack.Enabled = true;
					this.btnNext.Enabled = this.TargetSelected;
					SetHeaders(this.tpTarget.ToolTipText);
					break;
				case 3: // Pre-Processing
					this.btnBack.Enabled = true;
					this.btnNext.Enabled = true;
					SetHeaders(this.tpPreprocessing.ToolTipText);
					break;
				case 4: // Check
					this.btnBack.Enabled = true;
					this.btnNext.Enabled = false;
					SetHeaders(this.tpUpload.ToolTipText);
					break;
			}
			// Computed after the switch because InputComplete reads the selected tab index as well
			// as all inputs.
			this.btnUpload.Enabled = InputComplete;

			RefreshSetInfo();
			RefreshUploadInfo();
		}
		/// <summary>
		/// Proposes a set name from the current album or series. Example: an album with Category
		/// "Holidays" and Description "Rome" gives "Holidays: Rome".
		/// </summary>
		private void RefreshSetInfo()
		{
			// Setting txtSetName.Text raises txtSetName_TextChanged, which locks the name when the
			// target page is shown and calls SetWizardButtons again; the lock makes that nested
			// call return here without writing.
			if (!_setNameLocked)
			{
				if (this.rbAlbum.Checked)
				{
					if (bsAlbums.Current != null)
					{
						var album = bsAlbums.Current as ArchiveAlbum;
						if (album != null)
							this.txtSetName.Text        = String.Format("{0}: {1}", album.Category, album.Description);
					}
					// The set box is editable only for a single selection; with several rows
					// DoUpload builds each set name itself.
					this.gbxFlickrSet.Enabled   = (this.dgAlbums.SelectedRows.Count == 1);
				}
				else
				{
					if (bsSeries.Current != null)
					{
						var series = bsSeries.Current as ArchiveSeries;
						if (series != null)
						{
							// Example: a series from 2010 in category "Travel" described "Italy"
							// gives "2010 - Travel: Italy"; the description lists location and
							// both dates on separate lines.
							this.txtSetName.Text        = String.Format("{0} - {1}: {2}", series.DateFrom.Year, series.Category, series.Description);
							this.txtSetDescription.Text = String.Format("Location: {0}{3}From: {1}{3}Until: {2}", series.Location,
																												series.DateFrom.ToShortDateString(),
																												series.DateUntil.ToShortDateString(),
																												Environment.NewLine);
						}
					}
					this.gbxFlickrSet.Enabled   = (this.dgSeries.SelectedRows.Count == 1);
				}
			}
		}
		private void RefreshUploadInfo()
		{
			// Each label group updates only when its current item exists, so previous text stays
			// when a list is empty.
			var archive = bsArchives.Current as ArchiveDatabase;
			var album   = bsAlbums.Current   as ArchiveAlbum;
			var series  = bsSeries.Current   as ArchiveSeries;

			if (archive != null)
			{
				lblServer.Text   = archive.Server;
				lblDatabase.Text = archive.Database;
			}
			if (rbAlbum.Checked)
			{
				if (album != null)
				{
					lblAlbumOrSeries.Text     = "Album";
					// With several rows selected the name label shows the row count instead, for
					// example "3".
					lblAlbumOrSeriesName.Text = (dgAlbums.SelectedRows.Count>1) ? dgAlbums.SelectedRows.Count.ToString(CultureInfo.InvariantCulture) : album.Description;
					lblCategory.Text          = album.Category;
				}
			}
			else
			{
				if (series != null)
				{
					lblAlbumOrSeries.Text     = "Series";
					lblAlbumOrSeriesName.Text = (dgSeries.SelectedRows.Count > 1) ? dgSeries.SelectedRows.Count.ToString(CultureInfo.InvariantCulture) : series.Description;
					lblCategory.Text          = series.Category;
				}
			}
			lblSet.Text         = txtSetName.Text;
			lblDescription.Text = txtSetDescription.Text;
			// Example: Private with both boxes checked reads "Private + family + friends".
			if (this.rbPrivate.Checked)
				lblPrivacy.Text     = "Private" + (cbFamily.Checked ? " + family" : string.Empty) + (cbFriends.Checked ? " + friends" : string.Empty);
			else
				lblPrivacy.Text     = "Public";
		}

		/// <summary>
		/// Tab tooltips hold header and subheader separated by '|'; text without a '|' makes
		/// header[1] throw IndexOutOfRangeException.
		/// </summary>
		private void SetHeaders(string toolTipText)
		{
			var header = toolTipText.Split(new char[] { '|' });
			this.lblHeader.Text    = header[0];
			this.lblSubHeader.Text = header[1];
		}

		#endregion Controller methods

		#region Form control events

		private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetWizardButtons();
		}
		private void btnBack_Click(object sender, EventArgs e)
		{
			// The bounds 0 and 4 match the five tab pages; changing the index raises
			// tcMain_SelectedIndexChanged, which refreshes the buttons.
			if (tcMain.SelectedIndex > 0)
				tcMain.SelectedIndex--;
		}
		private void btnNext_Click(object sender, EventArgs e)
		{
			if (tcMain.SelectedIndex < 4)
				tcMain.SelectedIndex++;
		}
		private void rbAlbum_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbAlbum.Checked)
			{
				this.gbxSeries.Visible = false;
				this.gbxAlbum.Visible  = true;
			}
			else
			{
				this.gbxAlbum.Visible = false;
				this.gbxSeries.Visible = true;
			}
		}

		#endregion Form control events

		public void Start(UploadParam uploadParam)
		{
			this.ShowDialog();
		}

		private void bsArchives_PositionChanged(object sender, EventArgs e)
		{
			if (this._loading)
				return;

			// With saved parameters, choosing an archive jumps straight to the source page; the
			// single & evaluates both sides.
			if ((Program._uploadParam != null) & (bsArchives.Position >= 0))
				this.tcMain.SelectedTab = this.tpSource;

			RefreshSources();
		}
		private void RefreshSources()
		{
			var archive = bsArchives.Current as ArchiveDatabase;

			if (archive != null)
			{
				// A new Server is built for every archive change, so later queries hit the newly
				// selected database.
				_server = new Server(archive);
				if (Program._uploadParam != null)
				{
					// Restoring the source kind raises rbAlbum_CheckedChanged, which swaps the
					// visible group boxes.
					if (Program._uploadParam.Source == UploadSource.Album)
						this.rbAlbum.Checked = true;
					else
						this.rbSeries.Checked = true;
				}

				RefreshAlbumCategories();
				RefreshSeriesCategories();
			}
		}
		private void RefreshSeriesCategories()
		{
			var categories = _server.GetSeriesCategoryList();

			bsSeriesCategory.DataSource = categories;
			// Index 0, the first category, is used unless a saved series category is found.
			int categoryIndex = 0;
			if (categories.Count > 0)
			{
				if ((Program._uploadParam != null) && (Program._uploadParam.Source == UploadSource.Series))
				{
					// FindIndex gives -1 for an unknown category, which clears the combo
					// selection; the line below then falls back to the first category.
					categoryIndex = categories.FindIndex(0, c => c.Id == Program._uploadParam.SourceCat);
					this.cmbxCategories.SelectedIndex = categoryIndex;
				}
				RefreshSeries(categories[(categoryIndex < 0) ? 0 : categoryIndex].Id);
			}
		}
		private void RefreshAlbumCategories()
		{
			var categories = _server.GetAlbumCategoryList();

			tvCategories.Nodes.Clear();
			// The albums listed belong to the archive before; a category of this one lists its own.
			bsAlbums.Clear();
			// First root level nodes.
			var nodes   = from c in categories
							  where c.ParentCategory == -1
							  orderby c.Name
							  select c;
			// Category Id is stored in each node's Tag and read back as int by AddSubNodes and
			// tvCategories_AfterSelect.
			foreach (var c in nodes)
			{
				var node = tvCategories.Nodes.Add(c.Name);
				node.Tag = c.Id;
				if ((Program._uploadParam != null) && (Program._uploadParam.Source == UploadSource.Album) && (c.Id == Program._uploadParam.SourceCat))
					tvCategories.SelectedNode = node;
				AddSubNodes(node, categories);
			}

			// After the whole tree exists, the restored category is expanded and its albums
			// reloaded, with the saved album positioned.
			if ((Program._uploadParam != null) && (Program._uploadParam.Source == UploadSource.Album) && (tvCategories.SelectedNode != null))
			{
				tvCategories.SelectedNode.ExpandAll();
				RefreshAlbums((int)tvCategories.SelectedNode.Tag);
			}
		}
		/// <summary>
		/// Adds children of node recursively, sorted by name; parent links must form a tree, since
		/// a category loop would recurse without end.
		/// </summary>
		private void AddSubNodes(TreeNode node, List<AlbumCategory> categories)
		{
			var nodes = from c in categories
							where c.ParentCategory == (int)node.Tag
							orderby c.Name
							select c;
			foreach (var c in nodes)
			{
				var cnode = node.Nodes.Add(c.Name);
				cnode.Tag = c.Id;
				if ((Program._uploadParam != null) && (Program._uploadParam.Source == UploadSource.Album) && (c.Id == Program._uploadParam.SourceCat))
					tvCategories.SelectedNode = cnode;
				AddSubNodes(cnode, categories);
			}
		}

		private void tpSource_Enter(object sender, EventArgs e)
		{
			SetWizardButtons();
		}

		private void bsSeriesCategory_PositionChanged(object sender, EventArgs e)
		{
		}

		private void RefreshSeries(int id)
		{
			// A different album or series list invalidates the set name previously proposed, so it
			// is unlocked for regeneration.
			this._setNameLocked = false;
			this._series        = _server.GetSeriesList(id);
			// Writing these controls raises their change events, each of which calls FilterSeries
			// on the new list too.
			if ((Program._uploadParam != null) && (Program._uploadParam.Source == UploadSource.Series))
			{
				this.txtFilterDescription.Text = Program._uploadParam.SourceFilter;
				this.udYear.Value              = Program._uploadParam.SourceYear;
			}
			FilterSeries();
			if ((Program._uploadParam != null) && (Program._uploadParam.Source == UploadSource.Series))
			{
				// SingleOrDefault throws on duplicate Ids; a missing series gives null, IndexOf
				// then returns -1, and position 0 is used.
				var sourceSeries = this._series.SingleOrDefault(s => s.Id == Program._uploadParam.SourceId);
				int sourceSeriesIndex = bsSeries.IndexOf(sourceSeries);
				bsSeries.Position = (sourceSeriesIndex < 0) ? 0 : sourceSeriesIndex;
			}

			SetWizardButtons();
		}

		private void tvCategories_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (tvCategories.SelectedNode == null)
				return;

			var id = (int)tvCategories.SelectedNode.Tag;
			RefreshAlbums(id);
		}
		private void RefreshAlbums(int id)
		{
			this._setNameLocked = false;
			var albums = _server.GetAlbumsList(id);
			Rebind(bsAlbums, albums);
			if ((Program._uploadParam != null) && (Program._uploadParam.Source == UploadSource.Album))
			{
				// An album not found in this category leaves the position on the first row.
				var albumIndex = albums.FindIndex(0, a => a.Id == Program._uploadParam.SourceId);
				bsAlbums.Position = (albumIndex < 0) ? 0 : albumIndex;
			}

			SetWizardButtons();
		}
		private void cmbxCategories_SelectedIndexChanged(object sender, EventArgs e)
		{
			var category = cmbxCategories.SelectedItem as SeriesCategory;
			if (category != null)
				RefreshSeries(category.Id);
		}


		private void bsAlbums_PositionChanged(object sender, EventArgs e)
		{
			SetWizardButtons();
		}
		private void bsSeries_PositionChanged(object sender, EventArgs e)
		{
			SetWizardButtons();
		}
		private void txtSetName_TextChanged(object sender, EventArgs e)
		{
			// Only edits while the target page is shown lock the name; text set from code on other
			// pages keeps it unlocked.
			if (this.tcMain.SelectedTab == this.tpTarget)
				this._setNameLocked = true;
			SetWizardButtons();
		}
		private void rbPrivate_CheckedChanged(object sender, EventArgs e)
		{
			SetPrivacy();
			SetWizardButtons();
		}
		/// <summary>
		/// Family and friends apply only to private sets, so they are disabled and cleared for
		/// public ones.
		/// </summary>
		private void SetPrivacy()
		{
			this.cbFamily.Enabled = this.rbPrivate.Checked;
			this.cbFriends.Enabled = this.rbPrivate.Checked;
			if (!this.rbPrivate.Checked)
			{
				this.cbFamily.Checked = false;
				this.cbFriends.Checked = false;
			}
		}
		private void rbPublic_CheckedChanged(object sender, EventArgs e)
		{
			SetPrivacy();
			SetWizardButtons();
		}
		private void btnUpload_Click(object sender, EventArgs e)
		{
			DoUpload();
		}
		/// <summary>
		/// Builds one batch per selected row and hands each to NewUpload subscribers before closing
		/// the form.
		/// </summary>
		private void DoUpload()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{ 
				var archive = bsArchives.Current as ArchiveDatabase;

				// The first upload creates the saved parameters from the current archive; later
				// uploads reuse and overwrite them.
				if (Program._uploadParam == null)
					Program._uploadParam = new UploadParam() { Database = archive.Database, Server = archive.Server };

				Program._uploadParam.SourceFilter = this.txtFilterDescription.Text;

				GetPreprocessingSettings();

				if (rbAlbum.Checked)
				{
					// Program._uploadParam source fields are overwritten per row, so afterwards
					// they hold the values of the row the loop visits last.
					foreach (DataGridViewRow r in this.dgAlbums.SelectedRows)
					{
						var batch = new UploadBatch();
						var album = (ArchiveAlbum)r.DataBoundItem;
						batch.Album = album;
						batch.Server = null;
						batch.Source = UploadSource.Album;
						batch.ImageCount = _server.GetAlbumImagesCount(album.Id, this.cbxSkipFlickrImage.Checked);
						Program._uploadParam.Source    = UploadSource.Album;
						Program._uploadParam.SourceId  = album.Id;
						Program._uploadParam.SourceCat = album.Categoryid;

						// Example: two selected albums "Holidays: Rome" and "Holidays: Paris" get
						// those names and empty descriptions; one album takes the text boxes as
						// typed.
						var title       = (dgAlbums.SelectedRows.Count > 1) ? String.Format("{0}: {1}", album.Category, album.Description) : txtSetName.Text;
						var description = (dgAlbums.SelectedRows.Count > 1) ? String.Empty : txtSetDescription.Text;

						FillBatch(batch, archive, title, description);

						OnNewUpload(new NewUploadEventHandlerArgs(batch));
					}
				}
				else
				{
					foreach (DataGridViewRow r in this.dgSeries.SelectedRows)
					{
						var batch  = new UploadBatch();
						var series = (ArchiveSeries)r.DataBoundItem;
						batch.Series = series;
						batch.Album = null;
						batch.Source = UploadSource.Series;
						batch.ImageCount = _server.GetSeriesImagesCount(series.Id, this.cbxSkipFlickrImage.Checked);
						Program._uploadParam.Source       = UploadSource.Series;
						Program._uploadParam.SourceId     = series.Id;
						Program._uploadParam.SourceCat    = series.CategoryId;
						// The year filter is saved with the series so RefreshSeries can restore
						// the filtered view next time.
						Program._uploadParam.SourceYear   = (int)udYear.Value;

						var title       = (dgSeries.SelectedRows.Count > 1) ? String.Format("{0} - {1}: {2}", series.DateFrom.Year, series.Category, series.Description) : txtSetName.Text;
						var description = (dgSeries.SelectedRows.Count > 1) ? String.Empty                                                                       : txtSetDescription.Text;

						FillBatch(batch, archive, title, description);

						OnNewUpload(new NewUploadEventHandlerArgs(batch));
					}
				}
			}
			finally
			{
				// Restored in finally so an exception from a query or a handler does not leave the
				// wait cursor showing.
				this.Cursor = Cursors.Default;
			}

			// Reached only when no exception escaped the loop.
			this.Close();
		}

		/// <summary>
		/// Requires Program._uploadParam to be non-null, which DoUpload ensures before calling.
		/// </summary>
		private void GetPreprocessingSettings()
		{
			Program._uploadParam.PreProcessingSettings.AddCatDescription      = this.cbxAddCatDescToDesc.Checked;
			Program._uploadParam.PreProcessingSettings.AddLocation            = this.cbxAddLocationToDesc.Checked;
			Program._uploadParam.PreProcessingSettings.AddSrcDescription      = this.cbxAddSrcDescToDesc.Checked;
			Program._uploadParam.PreProcessingSettings.ChangeImageDescription = this.cbxChangeDescription.Checked;
			Program._uploadParam.PreProcessingSettings.ChangeImageSize        = this.cbxResizeImage.Checked;
			Program._uploadParam.PreProcessingSettings.ImageSize              = (int)this.udImageSize.Value;
			Program._uploadParam.PreProcessingSettings.ImageQuality           = (int)this.udImageQuality.Value;
			Program._uploadParam.PreProcessingSettings.OverwriteDescription   = this.cbxOverwriteDesc.Checked;
			Program._uploadParam.PreProcessingSettings.CorrectOrientation     = this.cbxImageOrientation.Checked;
			Program._uploadParam.PreProcessingSettings.ForceRotation          = this.cbxForceRotation.Checked;
			Program._uploadParam.PreProcessingSettings.SkipFlickrImages       = this.cbxSkipFlickrImage.Checked;
		}

		private void FillBatch(UploadBatch batch, ArchiveDatabase archive, string title, string description)
		{
			// Server and Database stay as set by the caller when no archive is current.
			batch.Set = new FlickrSet() { Name = title, Description = description };
			if (archive != null)
			{
				batch.Server =	archive.Server;
				batch.Database =	archive.Database;
			}
			if (rbPublic.Checked)
			{
				batch.Set.Privacy = Model.SetPrivacy.Public;
			}
			else
			{
				// Friends and family together map to PrivateAndFamilyAndFriends, friends alone to
				// PrivateAndFriends, family alone to PrivateAndFamily, and neither to Private.
				batch.Set.Privacy = cbFriends.Checked
										  ? (cbFamily.Checked ? Model.SetPrivacy.PrivateAndFamilyAndFriends : Model.SetPrivacy.PrivateAndFriends)
										  : (cbFamily.Checked ? Model.SetPrivacy.PrivateAndFamily : Model.SetPrivacy.Private);
			}
			// Each batch gets the result of Clone rather than the shared settings object itself.
			batch.PreProcessingSettings = Program._uploadParam.PreProcessingSettings.Clone();
		}

		private void dgArchives_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Double-clicking a row acts as Next; ResetCurrentItem refreshes bound controls for
			// the current item first.
			this.bsArchives.ResetCurrentItem();
			btnNext_Click(this, EventArgs.Empty);
		}
		private void dgSeries_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.bsSeries.ResetCurrentItem();
			btnNext_Click(this, EventArgs.Empty);
		}
		private void dgAlbums_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.bsAlbums.ResetCurrentItem();
			btnNext_Click(this, EventArgs.Empty);
		}
		private void btnResetFilter_Click(object sender, EventArgs e)
		{
			// Both changes raise their change events, so the series list is refiltered, ending
			// with the full list.
			this.txtFilterDescription.Clear();
			this.udYear.Value = 0;
		}

		private void txtFilterDescription_TextChanged(object sender, EventArgs e)
		{
			FilterSeries();
		}
		/// <summary>
		/// Filters the cached series of the current category by description text and year and
		/// rebinds the grid.
		/// </summary>
		private void FilterSeries()
		{
			// With no text and year 0 the full list is shown, avoiding a LINQ pass.
			if (String.IsNullOrEmpty(this.txtFilterDescription.Text) && (this.udYear.Value == 0))
			{
				Rebind(this.bsSeries, this._series);
				return;
			}
			IEnumerable<ArchiveSeries> filteredSeries = this._series;
			if (!String.IsNullOrEmpty(this.txtFilterDescription.Text))
				filteredSeries = filteredSeries.Where(s => s.Description.ToLower().Contains(this.txtFilterDescription.Text.ToLower()));
			if (this.udYear.Value > 0)
				filteredSeries = filteredSeries.Where(s => (s.DateFrom.Year == this.udYear.Value) || (s.DateUntil.Year == this.udYear.Value));
			Rebind(this.bsSeries, filteredSeries.ToList());
		}

		/// <summary>
		/// Refills the list that the binding source holds. Under Mono, binding another list raises
		/// PositionChanged while Current still throws, and fails when the new list is shorter than
		/// the old position. The reset selects the current row in the grid, as binding does.
		/// </summary>
		private static void Rebind(BindingSource source, System.Collections.IEnumerable items)
		{
			source.Clear();
			foreach (var item in items)
				source.Add(item);
			source.ResetBindings(false);
		}

		private void udYear_ValueChanged(object sender, EventArgs e)
		{
			FilterSeries();
		}

		private void cbxResizeImage_CheckedChanged(object sender, EventArgs e)
		{
			this.pnlImageResize.Enabled = this.cbxResizeImage.Checked;
		}
		private void cbxChangeDescription_CheckedChanged(object sender, EventArgs e)
		{
			this.pnlChangeDesc.Enabled = this.cbxChangeDescription.Checked;
		}
		private void cbxImageOrientation_CheckedChanged(object sender, EventArgs e)
		{
			this.pnlImgRotation.Enabled = this.cbxImageOrientation.Checked;
		}
		private void pnlImgRotation_Paint(object sender, PaintEventArgs e)
		{

		}

		private void cbSelectAllSeries_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking clears every row selection, not just rows selected through this box.
			foreach (DataGridViewRow row in this.dgSeries.Rows)
				row.Selected = this.cbSelectAllSeries.Checked;
		}
		private void cbSelectAllAlbums_CheckedChanged(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in this.dgAlbums.Rows)
				row.Selected = this.cbSelectAllAlbums.Checked;
		}

		#endregion Methods
	}
}
