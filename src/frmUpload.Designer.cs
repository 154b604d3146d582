namespace braleto.pa.flickr
{
	partial class FrmUpload
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblSubHeader = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnUpload = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tpArchive = new System.Windows.Forms.TabPage();
			this.dgArchives = new System.Windows.Forms.DataGridView();
			this.serverDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.aliasDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.databaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsArchives = new System.Windows.Forms.BindingSource(this.components);
			this.tpSource = new System.Windows.Forms.TabPage();
			this.gbxSeries = new System.Windows.Forms.GroupBox();
			this.cbSelectAllSeries = new System.Windows.Forms.CheckBox();
			this.btnResetFilter = new System.Windows.Forms.Button();
			this.udYear = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.txtFilterDescription = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.dgSeries = new System.Windows.Forms.DataGridView();
			this.InFlickr = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.categoryDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.locationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dateFromDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dateUntilDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsSeries = new System.Windows.Forms.BindingSource(this.components);
			this.cmbxCategories = new System.Windows.Forms.ComboBox();
			this.bsSeriesCategory = new System.Windows.Forms.BindingSource(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.gbxAlbum = new System.Windows.Forms.GroupBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tvCategories = new System.Windows.Forms.TreeView();
			this.bsAlbums = new System.Windows.Forms.BindingSource(this.components);
			this.gbxSourceSelection = new System.Windows.Forms.GroupBox();
			this.rbSeries = new System.Windows.Forms.RadioButton();
			this.rbAlbum = new System.Windows.Forms.RadioButton();
			this.tpTarget = new System.Windows.Forms.TabPage();
			this.gbxPrivacy = new System.Windows.Forms.GroupBox();
			this.cbFamily = new System.Windows.Forms.CheckBox();
			this.cbFriends = new System.Windows.Forms.CheckBox();
			this.rbPublic = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.rbPrivate = new System.Windows.Forms.RadioButton();
			this.gbxFlickrSet = new System.Windows.Forms.GroupBox();
			this.txtSetDescription = new System.Windows.Forms.TextBox();
			this.txtSetName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tpPreprocessing = new System.Windows.Forms.TabPage();
			this.gbxImageProperties = new System.Windows.Forms.GroupBox();
			this.pnlChangeDesc = new System.Windows.Forms.Panel();
			this.cbxAddLocationToDesc = new System.Windows.Forms.CheckBox();
			this.cbxAddSrcDescToDesc = new System.Windows.Forms.CheckBox();
			this.cbxAddCatDescToDesc = new System.Windows.Forms.CheckBox();
			this.cbxOverwriteDesc = new System.Windows.Forms.CheckBox();
			this.cbxChangeDescription = new System.Windows.Forms.CheckBox();
			this.gbxImgFormat = new System.Windows.Forms.GroupBox();
			this.pnlImgRotation = new System.Windows.Forms.Panel();
			this.cbxForceRotation = new System.Windows.Forms.CheckBox();
			this.pnlImageResize = new System.Windows.Forms.Panel();
			this.udImageQuality = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.udImageSize = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.cbxResizeImage = new System.Windows.Forms.CheckBox();
			this.cbxImageOrientation = new System.Windows.Forms.CheckBox();
			this.pnlSkip = new System.Windows.Forms.Panel();
			this.cbxSkipFlickrImage = new System.Windows.Forms.CheckBox();
			this.tpUpload = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblPrivacy = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblSet = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblImageCount = new System.Windows.Forms.Label();
			this.lblAlbumOrSeriesName = new System.Windows.Forms.Label();
			this.lblCategory = new System.Windows.Forms.Label();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.lblServer = new System.Windows.Forms.Label();
			this.lblAlbumOrSeries = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.dgAlbums = new System.Windows.Forms.DataGridView();
			this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.categoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cbSelectAllAlbums = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.tpArchive.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgArchives)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsArchives)).BeginInit();
			this.tpSource.SuspendLayout();
			this.gbxSeries.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSeries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSeries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSeriesCategory)).BeginInit();
			this.gbxAlbum.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsAlbums)).BeginInit();
			this.gbxSourceSelection.SuspendLayout();
			this.tpTarget.SuspendLayout();
			this.gbxPrivacy.SuspendLayout();
			this.gbxFlickrSet.SuspendLayout();
			this.tpPreprocessing.SuspendLayout();
			this.gbxImageProperties.SuspendLayout();
			this.pnlChangeDesc.SuspendLayout();
			this.gbxImgFormat.SuspendLayout();
			this.pnlImgRotation.SuspendLayout();
			this.pnlImageResize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udImageQuality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udImageSize)).BeginInit();
			this.pnlSkip.SuspendLayout();
			this.tpUpload.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAlbums)).BeginInit();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 629);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(928, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblSubHeader);
			this.panel1.Controls.Add(this.lblHeader);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(928, 70);
			this.panel1.TabIndex = 1;
			// 
			// lblSubHeader
			// 
			this.lblSubHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblSubHeader.Location = new System.Drawing.Point(13, 21);
			this.lblSubHeader.Name = "lblSubHeader";
			this.lblSubHeader.Size = new System.Drawing.Size(843, 46);
			this.lblSubHeader.TabIndex = 1;
			this.lblSubHeader.Text = "label3";
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeader.Location = new System.Drawing.Point(7, 4);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(41, 13);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "label3";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnBack);
			this.panel2.Controls.Add(this.btnNext);
			this.panel2.Controls.Add(this.btnUpload);
			this.panel2.Controls.Add(this.btnCancel);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 593);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(928, 36);
			this.panel2.TabIndex = 2;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Location = new System.Drawing.Point(574, 7);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.TabIndex = 3;
			this.btnBack.Text = "< Back";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Location = new System.Drawing.Point(655, 7);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next >";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnUpload
			// 
			this.btnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpload.Location = new System.Drawing.Point(760, 7);
			this.btnUpload.Name = "btnUpload";
			this.btnUpload.Size = new System.Drawing.Size(75, 23);
			this.btnUpload.TabIndex = 1;
			this.btnUpload.Text = "Upload";
			this.btnUpload.UseVisualStyleBackColor = true;
			this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(841, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// tcMain
			// 
			this.tcMain.Controls.Add(this.tpArchive);
			this.tcMain.Controls.Add(this.tpSource);
			this.tcMain.Controls.Add(this.tpTarget);
			this.tcMain.Controls.Add(this.tpPreprocessing);
			this.tcMain.Controls.Add(this.tpUpload);
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.Location = new System.Drawing.Point(0, 70);
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(928, 523);
			this.tcMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tcMain.TabIndex = 0;
			this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
			// 
			// tpArchive
			// 
			this.tpArchive.Controls.Add(this.dgArchives);
			this.tpArchive.Location = new System.Drawing.Point(4, 22);
			this.tpArchive.Name = "tpArchive";
			this.tpArchive.Padding = new System.Windows.Forms.Padding(10);
			this.tpArchive.Size = new System.Drawing.Size(920, 534);
			this.tpArchive.TabIndex = 4;
			this.tpArchive.Text = "Photo Archive";
			this.tpArchive.ToolTipText = "Photo Archive|Select your Photo Archive";
			this.tpArchive.UseVisualStyleBackColor = true;
			this.tpArchive.Enter += new System.EventHandler(this.tpSource_Enter);
			// 
			// dgArchives
			// 
			this.dgArchives.AllowUserToAddRows = false;
			this.dgArchives.AllowUserToDeleteRows = false;
			this.dgArchives.AutoGenerateColumns = false;
			this.dgArchives.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgArchives.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.serverDataGridViewTextBoxColumn,
			this.aliasDataGridViewTextBoxColumn,
			this.databaseDataGridViewTextBoxColumn});
			this.dgArchives.DataSource = this.bsArchives;
			this.dgArchives.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgArchives.Location = new System.Drawing.Point(10, 10);
			this.dgArchives.MultiSelect = false;
			this.dgArchives.Name = "dgArchives";
			this.dgArchives.ReadOnly = true;
			this.dgArchives.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgArchives.Size = new System.Drawing.Size(900, 514);
			this.dgArchives.TabIndex = 1;
			this.dgArchives.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgArchives_CellDoubleClick);
			// 
			// serverDataGridViewTextBoxColumn
			// 
			this.serverDataGridViewTextBoxColumn.DataPropertyName = "Server";
			this.serverDataGridViewTextBoxColumn.HeaderText = "Server";
			this.serverDataGridViewTextBoxColumn.Name = "serverDataGridViewTextBoxColumn";
			this.serverDataGridViewTextBoxColumn.ReadOnly = true;
			this.serverDataGridViewTextBoxColumn.Width = 150;
			// 
			// aliasDataGridViewTextBoxColumn
			// 
			this.aliasDataGridViewTextBoxColumn.DataPropertyName = "Alias";
			this.aliasDataGridViewTextBoxColumn.HeaderText = "Alias";
			this.aliasDataGridViewTextBoxColumn.Name = "aliasDataGridViewTextBoxColumn";
			this.aliasDataGridViewTextBoxColumn.ReadOnly = true;
			this.aliasDataGridViewTextBoxColumn.Width = 150;
			// 
			// databaseDataGridViewTextBoxColumn
			// 
			this.databaseDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.databaseDataGridViewTextBoxColumn.DataPropertyName = "Database";
			this.databaseDataGridViewTextBoxColumn.HeaderText = "Database";
			this.databaseDataGridViewTextBoxColumn.Name = "databaseDataGridViewTextBoxColumn";
			this.databaseDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// bsArchives
			// 
			this.bsArchives.DataSource = typeof(braleto.pa.flickr.Model.ArchiveDatabase);
			this.bsArchives.PositionChanged += new System.EventHandler(this.bsArchives_PositionChanged);
			// 
			// tpSource
			// 
			this.tpSource.Controls.Add(this.gbxSeries);
			this.tpSource.Controls.Add(this.gbxAlbum);
			this.tpSource.Controls.Add(this.gbxSourceSelection);
			this.tpSource.Location = new System.Drawing.Point(4, 22);
			this.tpSource.Name = "tpSource";
			this.tpSource.Padding = new System.Windows.Forms.Padding(10);
			this.tpSource.Size = new System.Drawing.Size(920, 497);
			this.tpSource.TabIndex = 1;
			this.tpSource.Text = "Image source";
			this.tpSource.ToolTipText = "Image source|Select an Album or a Series as image source";
			this.tpSource.UseVisualStyleBackColor = true;
			this.tpSource.Enter += new System.EventHandler(this.tpSource_Enter);
			// 
			// gbxSeries
			// 
			this.gbxSeries.Controls.Add(this.cbSelectAllSeries);
			this.gbxSeries.Controls.Add(this.btnResetFilter);
			this.gbxSeries.Controls.Add(this.udYear);
			this.gbxSeries.Controls.Add(this.label12);
			this.gbxSeries.Controls.Add(this.txtFilterDescription);
			this.gbxSeries.Controls.Add(this.label8);
			this.gbxSeries.Controls.Add(this.dgSeries);
			this.gbxSeries.Controls.Add(this.cmbxCategories);
			this.gbxSeries.Controls.Add(this.label1);
			this.gbxSeries.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxSeries.Location = new System.Drawing.Point(10, 65);
			this.gbxSeries.Name = "gbxSeries";
			this.gbxSeries.Size = new System.Drawing.Size(900, 422);
			this.gbxSeries.TabIndex = 3;
			this.gbxSeries.TabStop = false;
			this.gbxSeries.Text = "Series";
			this.gbxSeries.Visible = false;
			// 
			// cbSelectAllSeries
			// 
			this.cbSelectAllSeries.AutoSize = true;
			this.cbSelectAllSeries.Location = new System.Drawing.Point(23, 78);
			this.cbSelectAllSeries.Name = "cbSelectAllSeries";
			this.cbSelectAllSeries.Size = new System.Drawing.Size(70, 17);
			this.cbSelectAllSeries.TabIndex = 8;
			this.cbSelectAllSeries.Text = "Select All";
			this.cbSelectAllSeries.UseVisualStyleBackColor = true;
			this.cbSelectAllSeries.CheckedChanged += new System.EventHandler(this.cbSelectAllSeries_CheckedChanged);
			// 
			// btnResetFilter
			// 
			this.btnResetFilter.Image = global::braleto.pa.flickr.Properties.Resources.DeleteHS;
			this.btnResetFilter.Location = new System.Drawing.Point(12, 51);
			this.btnResetFilter.Margin = new System.Windows.Forms.Padding(0);
			this.btnResetFilter.Name = "btnResetFilter";
			this.btnResetFilter.Size = new System.Drawing.Size(20, 20);
			this.btnResetFilter.TabIndex = 7;
			this.btnResetFilter.UseVisualStyleBackColor = true;
			this.btnResetFilter.Click += new System.EventHandler(this.btnResetFilter_Click);
			// 
			// udYear
			// 
			this.udYear.Location = new System.Drawing.Point(778, 51);
			this.udYear.Maximum = new decimal(new int[] {
			2100,
			0,
			0,
			0});
			this.udYear.Name = "udYear";
			this.udYear.Size = new System.Drawing.Size(116, 20);
			this.udYear.TabIndex = 6;
			this.udYear.ValueChanged += new System.EventHandler(this.udYear_ValueChanged);
			// 
			// label12
			// 
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(743, 51);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(29, 13);
			this.label12.TabIndex = 5;
			this.label12.Text = "Year";
			// 
			// txtFilterDescription
			// 
			this.txtFilterDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFilterDescription.Location = new System.Drawing.Point(124, 51);
			this.txtFilterDescription.Name = "txtFilterDescription";
			this.txtFilterDescription.Size = new System.Drawing.Size(613, 20);
			this.txtFilterDescription.TabIndex = 4;
			this.txtFilterDescription.TextChanged += new System.EventHandler(this.txtFilterDescription_TextChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(37, 51);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 13);
			this.label8.TabIndex = 3;
			this.label8.Text = "Description";
			// 
			// dgSeries
			// 
			this.dgSeries.AllowUserToAddRows = false;
			this.dgSeries.AllowUserToDeleteRows = false;
			this.dgSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgSeries.AutoGenerateColumns = false;
			this.dgSeries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgSeries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.InFlickr,
			this.categoryDataGridViewTextBoxColumn1,
			this.descriptionDataGridViewTextBoxColumn1,
			this.locationDataGridViewTextBoxColumn,
			this.dateFromDataGridViewTextBoxColumn,
			this.dateUntilDataGridViewTextBoxColumn});
			this.dgSeries.DataSource = this.bsSeries;
			this.dgSeries.Location = new System.Drawing.Point(12, 101);
			this.dgSeries.Name = "dgSeries";
			this.dgSeries.ReadOnly = true;
			this.dgSeries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgSeries.Size = new System.Drawing.Size(888, 315);
			this.dgSeries.TabIndex = 2;
			this.dgSeries.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSeries_CellDoubleClick);
			// 
			// InFlickr
			// 
			this.InFlickr.DataPropertyName = "InFlickr";
			this.InFlickr.HeaderText = "Flickr";
			this.InFlickr.Name = "InFlickr";
			this.InFlickr.ReadOnly = true;
			// 
			// categoryDataGridViewTextBoxColumn1
			// 
			this.categoryDataGridViewTextBoxColumn1.DataPropertyName = "Category";
			this.categoryDataGridViewTextBoxColumn1.HeaderText = "Category";
			this.categoryDataGridViewTextBoxColumn1.Name = "categoryDataGridViewTextBoxColumn1";
			this.categoryDataGridViewTextBoxColumn1.ReadOnly = true;
			this.categoryDataGridViewTextBoxColumn1.Width = 200;
			// 
			// descriptionDataGridViewTextBoxColumn1
			// 
			this.descriptionDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.descriptionDataGridViewTextBoxColumn1.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn1.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn1.Name = "descriptionDataGridViewTextBoxColumn1";
			this.descriptionDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// locationDataGridViewTextBoxColumn
			// 
			this.locationDataGridViewTextBoxColumn.DataPropertyName = "Location";
			this.locationDataGridViewTextBoxColumn.HeaderText = "Location";
			this.locationDataGridViewTextBoxColumn.Name = "locationDataGridViewTextBoxColumn";
			this.locationDataGridViewTextBoxColumn.ReadOnly = true;
			this.locationDataGridViewTextBoxColumn.Width = 200;
			// 
			// dateFromDataGridViewTextBoxColumn
			// 
			this.dateFromDataGridViewTextBoxColumn.DataPropertyName = "DateFrom";
			this.dateFromDataGridViewTextBoxColumn.HeaderText = "DateFrom";
			this.dateFromDataGridViewTextBoxColumn.Name = "dateFromDataGridViewTextBoxColumn";
			this.dateFromDataGridViewTextBoxColumn.ReadOnly = true;
			this.dateFromDataGridViewTextBoxColumn.Width = 75;
			// 
			// dateUntilDataGridViewTextBoxColumn
			// 
			this.dateUntilDataGridViewTextBoxColumn.DataPropertyName = "DateUntil";
			this.dateUntilDataGridViewTextBoxColumn.HeaderText = "DateUntil";
			this.dateUntilDataGridViewTextBoxColumn.Name = "dateUntilDataGridViewTextBoxColumn";
			this.dateUntilDataGridViewTextBoxColumn.ReadOnly = true;
			this.dateUntilDataGridViewTextBoxColumn.Width = 75;
			// 
			// bsSeries
			// 
			this.bsSeries.DataSource = typeof(braleto.pa.flickr.Model.ArchiveSeries);
			this.bsSeries.PositionChanged += new System.EventHandler(this.bsSeries_PositionChanged);
			// 
			// cmbxCategories
			// 
			this.cmbxCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbxCategories.DataSource = this.bsSeriesCategory;
			this.cmbxCategories.DisplayMember = "Name";
			this.cmbxCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxCategories.FormattingEnabled = true;
			this.cmbxCategories.Location = new System.Drawing.Point(124, 16);
			this.cmbxCategories.Name = "cmbxCategories";
			this.cmbxCategories.Size = new System.Drawing.Size(770, 21);
			this.cmbxCategories.TabIndex = 1;
			this.cmbxCategories.ValueMember = "Id";
			this.cmbxCategories.SelectedIndexChanged += new System.EventHandler(this.cmbxCategories_SelectedIndexChanged);
			// 
			// bsSeriesCategory
			// 
			this.bsSeriesCategory.DataSource = typeof(braleto.pa.flickr.Model.SeriesCategory);
			this.bsSeriesCategory.PositionChanged += new System.EventHandler(this.bsSeriesCategory_PositionChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(37, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Category";
			// 
			// gbxAlbum
			// 
			this.gbxAlbum.Controls.Add(this.splitContainer1);
			this.gbxAlbum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxAlbum.Location = new System.Drawing.Point(10, 65);
			this.gbxAlbum.Name = "gbxAlbum";
			this.gbxAlbum.Size = new System.Drawing.Size(900, 422);
			this.gbxAlbum.TabIndex = 2;
			this.gbxAlbum.TabStop = false;
			this.gbxAlbum.Text = "Album";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 16);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tvCategories);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.dgAlbums);
			this.splitContainer1.Panel2.Controls.Add(this.panel3);
			this.splitContainer1.Size = new System.Drawing.Size(894, 403);
			this.splitContainer1.SplitterDistance = 297;
			this.splitContainer1.TabIndex = 0;
			// 
			// tvCategories
			// 
			this.tvCategories.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvCategories.HideSelection = false;
			this.tvCategories.Location = new System.Drawing.Point(20, 0);
			this.tvCategories.Name = "tvCategories";
			this.tvCategories.Size = new System.Drawing.Size(277, 403);
			this.tvCategories.TabIndex = 0;
			this.tvCategories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategories_AfterSelect);
			// 
			// bsAlbums
			// 
			this.bsAlbums.DataSource = typeof(braleto.pa.flickr.Model.ArchiveAlbum);
			this.bsAlbums.PositionChanged += new System.EventHandler(this.bsAlbums_PositionChanged);
			// 
			// gbxSourceSelection
			// 
			this.gbxSourceSelection.Controls.Add(this.rbSeries);
			this.gbxSourceSelection.Controls.Add(this.rbAlbum);
			this.gbxSourceSelection.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxSourceSelection.Location = new System.Drawing.Point(10, 10);
			this.gbxSourceSelection.Name = "gbxSourceSelection";
			this.gbxSourceSelection.Size = new System.Drawing.Size(900, 55);
			this.gbxSourceSelection.TabIndex = 1;
			this.gbxSourceSelection.TabStop = false;
			this.gbxSourceSelection.Text = "Source selection";
			// 
			// rbSeries
			// 
			this.rbSeries.AutoSize = true;
			this.rbSeries.Location = new System.Drawing.Point(109, 19);
			this.rbSeries.Name = "rbSeries";
			this.rbSeries.Size = new System.Drawing.Size(54, 17);
			this.rbSeries.TabIndex = 1;
			this.rbSeries.Text = "Series";
			this.rbSeries.UseVisualStyleBackColor = true;
			// 
			// rbAlbum
			// 
			this.rbAlbum.AutoSize = true;
			this.rbAlbum.Checked = true;
			this.rbAlbum.Location = new System.Drawing.Point(37, 19);
			this.rbAlbum.Name = "rbAlbum";
			this.rbAlbum.Size = new System.Drawing.Size(54, 17);
			this.rbAlbum.TabIndex = 0;
			this.rbAlbum.TabStop = true;
			this.rbAlbum.Text = "Album";
			this.rbAlbum.UseVisualStyleBackColor = true;
			this.rbAlbum.CheckedChanged += new System.EventHandler(this.rbAlbum_CheckedChanged);
			// 
			// tpTarget
			// 
			this.tpTarget.Controls.Add(this.gbxPrivacy);
			this.tpTarget.Controls.Add(this.gbxFlickrSet);
			this.tpTarget.Location = new System.Drawing.Point(4, 22);
			this.tpTarget.Name = "tpTarget";
			this.tpTarget.Padding = new System.Windows.Forms.Padding(10);
			this.tpTarget.Size = new System.Drawing.Size(920, 534);
			this.tpTarget.TabIndex = 2;
			this.tpTarget.Text = "Flickr target";
			this.tpTarget.ToolTipText = "Flickr target|Name your set and choose your privacy settng";
			this.tpTarget.UseVisualStyleBackColor = true;
			this.tpTarget.Enter += new System.EventHandler(this.tpSource_Enter);
			// 
			// gbxPrivacy
			// 
			this.gbxPrivacy.Controls.Add(this.cbFamily);
			this.gbxPrivacy.Controls.Add(this.cbFriends);
			this.gbxPrivacy.Controls.Add(this.rbPublic);
			this.gbxPrivacy.Controls.Add(this.label4);
			this.gbxPrivacy.Controls.Add(this.rbPrivate);
			this.gbxPrivacy.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxPrivacy.Location = new System.Drawing.Point(10, 125);
			this.gbxPrivacy.Name = "gbxPrivacy";
			this.gbxPrivacy.Size = new System.Drawing.Size(900, 135);
			this.gbxPrivacy.TabIndex = 1;
			this.gbxPrivacy.TabStop = false;
			this.gbxPrivacy.Text = "Privacy";
			// 
			// cbFamily
			// 
			this.cbFamily.AutoSize = true;
			this.cbFamily.Location = new System.Drawing.Point(99, 79);
			this.cbFamily.Name = "cbFamily";
			this.cbFamily.Size = new System.Drawing.Size(77, 17);
			this.cbFamily.TabIndex = 5;
			this.cbFamily.Text = "Your family";
			this.cbFamily.UseVisualStyleBackColor = true;
			// 
			// cbFriends
			// 
			this.cbFriends.AutoSize = true;
			this.cbFriends.Location = new System.Drawing.Point(99, 55);
			this.cbFriends.Name = "cbFriends";
			this.cbFriends.Size = new System.Drawing.Size(82, 17);
			this.cbFriends.TabIndex = 4;
			this.cbFriends.Text = "Your friends";
			this.cbFriends.UseVisualStyleBackColor = true;
			// 
			// rbPublic
			// 
			this.rbPublic.AutoSize = true;
			this.rbPublic.Location = new System.Drawing.Point(84, 103);
			this.rbPublic.Name = "rbPublic";
			this.rbPublic.Size = new System.Drawing.Size(98, 17);
			this.rbPublic.TabIndex = 3;
			this.rbPublic.Text = "Anyone (public)";
			this.rbPublic.UseVisualStyleBackColor = true;
			this.rbPublic.CheckedChanged += new System.EventHandler(this.rbPublic_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(137, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "Who can see your photo's?";
			// 
			// rbPrivate
			// 
			this.rbPrivate.AutoSize = true;
			this.rbPrivate.Checked = true;
			this.rbPrivate.Location = new System.Drawing.Point(84, 32);
			this.rbPrivate.Name = "rbPrivate";
			this.rbPrivate.Size = new System.Drawing.Size(107, 17);
			this.rbPrivate.TabIndex = 0;
			this.rbPrivate.TabStop = true;
			this.rbPrivate.Text = "Only you (private)";
			this.rbPrivate.UseVisualStyleBackColor = true;
			this.rbPrivate.CheckedChanged += new System.EventHandler(this.rbPrivate_CheckedChanged);
			// 
			// gbxFlickrSet
			// 
			this.gbxFlickrSet.Controls.Add(this.txtSetDescription);
			this.gbxFlickrSet.Controls.Add(this.txtSetName);
			this.gbxFlickrSet.Controls.Add(this.label3);
			this.gbxFlickrSet.Controls.Add(this.label2);
			this.gbxFlickrSet.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxFlickrSet.Location = new System.Drawing.Point(10, 10);
			this.gbxFlickrSet.Name = "gbxFlickrSet";
			this.gbxFlickrSet.Size = new System.Drawing.Size(900, 115);
			this.gbxFlickrSet.TabIndex = 0;
			this.gbxFlickrSet.TabStop = false;
			this.gbxFlickrSet.Text = "Set";
			// 
			// txtSetDescription
			// 
			this.txtSetDescription.AcceptsReturn = true;
			this.txtSetDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSetDescription.Location = new System.Drawing.Point(84, 44);
			this.txtSetDescription.Multiline = true;
			this.txtSetDescription.Name = "txtSetDescription";
			this.txtSetDescription.Size = new System.Drawing.Size(810, 50);
			this.txtSetDescription.TabIndex = 3;
			// 
			// txtSetName
			// 
			this.txtSetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSetName.Location = new System.Drawing.Point(84, 17);
			this.txtSetName.Name = "txtSetName";
			this.txtSetName.Size = new System.Drawing.Size(810, 20);
			this.txtSetName.TabIndex = 2;
			this.txtSetName.TextChanged += new System.EventHandler(this.txtSetName_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Description";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Name";
			// 
			// tpPreprocessing
			// 
			this.tpPreprocessing.Controls.Add(this.gbxImageProperties);
			this.tpPreprocessing.Controls.Add(this.gbxImgFormat);
			this.tpPreprocessing.Controls.Add(this.pnlSkip);
			this.tpPreprocessing.Location = new System.Drawing.Point(4, 22);
			this.tpPreprocessing.Name = "tpPreprocessing";
			this.tpPreprocessing.Padding = new System.Windows.Forms.Padding(10);
			this.tpPreprocessing.Size = new System.Drawing.Size(920, 534);
			this.tpPreprocessing.TabIndex = 5;
			this.tpPreprocessing.Text = "Pre processing";
			this.tpPreprocessing.ToolTipText = "Pre processing|Set preprocessing options for image-processing before uploading them";
			this.tpPreprocessing.UseVisualStyleBackColor = true;
			// 
			// gbxImageProperties
			// 
			this.gbxImageProperties.Controls.Add(this.pnlChangeDesc);
			this.gbxImageProperties.Controls.Add(this.cbxChangeDescription);
			this.gbxImageProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxImageProperties.Location = new System.Drawing.Point(10, 205);
			this.gbxImageProperties.Name = "gbxImageProperties";
			this.gbxImageProperties.Size = new System.Drawing.Size(900, 159);
			this.gbxImageProperties.TabIndex = 4;
			this.gbxImageProperties.TabStop = false;
			this.gbxImageProperties.Text = "Image properties";
			// 
			// pnlChangeDesc
			// 
			this.pnlChangeDesc.Controls.Add(this.cbxAddLocationToDesc);
			this.pnlChangeDesc.Controls.Add(this.cbxAddSrcDescToDesc);
			this.pnlChangeDesc.Controls.Add(this.cbxAddCatDescToDesc);
			this.pnlChangeDesc.Controls.Add(this.cbxOverwriteDesc);
			this.pnlChangeDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlChangeDesc.Enabled = false;
			this.pnlChangeDesc.Location = new System.Drawing.Point(3, 38);
			this.pnlChangeDesc.Name = "pnlChangeDesc";
			this.pnlChangeDesc.Size = new System.Drawing.Size(894, 118);
			this.pnlChangeDesc.TabIndex = 1;
			// 
			// cbxAddLocationToDesc
			// 
			this.cbxAddLocationToDesc.AutoSize = true;
			this.cbxAddLocationToDesc.Location = new System.Drawing.Point(31, 84);
			this.cbxAddLocationToDesc.Name = "cbxAddLocationToDesc";
			this.cbxAddLocationToDesc.Size = new System.Drawing.Size(85, 17);
			this.cbxAddLocationToDesc.TabIndex = 3;
			this.cbxAddLocationToDesc.Text = "Add location";
			this.cbxAddLocationToDesc.UseVisualStyleBackColor = true;
			// 
			// cbxAddSrcDescToDesc
			// 
			this.cbxAddSrcDescToDesc.AutoSize = true;
			this.cbxAddSrcDescToDesc.Location = new System.Drawing.Point(31, 60);
			this.cbxAddSrcDescToDesc.Name = "cbxAddSrcDescToDesc";
			this.cbxAddSrcDescToDesc.Size = new System.Drawing.Size(134, 17);
			this.cbxAddSrcDescToDesc.TabIndex = 2;
			this.cbxAddSrcDescToDesc.Text = "Add source description";
			this.cbxAddSrcDescToDesc.UseVisualStyleBackColor = true;
			// 
			// cbxAddCatDescToDesc
			// 
			this.cbxAddCatDescToDesc.AutoSize = true;
			this.cbxAddCatDescToDesc.Location = new System.Drawing.Point(31, 36);
			this.cbxAddCatDescToDesc.Name = "cbxAddCatDescToDesc";
			this.cbxAddCatDescToDesc.Size = new System.Drawing.Size(92, 17);
			this.cbxAddCatDescToDesc.TabIndex = 1;
			this.cbxAddCatDescToDesc.Text = "Add categorie";
			this.cbxAddCatDescToDesc.UseVisualStyleBackColor = true;
			// 
			// cbxOverwriteDesc
			// 
			this.cbxOverwriteDesc.AutoSize = true;
			this.cbxOverwriteDesc.Location = new System.Drawing.Point(31, 12);
			this.cbxOverwriteDesc.Name = "cbxOverwriteDesc";
			this.cbxOverwriteDesc.Size = new System.Drawing.Size(161, 17);
			this.cbxOverwriteDesc.TabIndex = 0;
			this.cbxOverwriteDesc.Text = "Overwrite original description";
			this.cbxOverwriteDesc.UseVisualStyleBackColor = true;
			// 
			// cbxChangeDescription
			// 
			this.cbxChangeDescription.AutoSize = true;
			this.cbxChangeDescription.Location = new System.Drawing.Point(7, 20);
			this.cbxChangeDescription.Name = "cbxChangeDescription";
			this.cbxChangeDescription.Size = new System.Drawing.Size(117, 17);
			this.cbxChangeDescription.TabIndex = 0;
			this.cbxChangeDescription.Text = "Change description";
			this.cbxChangeDescription.UseVisualStyleBackColor = true;
			this.cbxChangeDescription.CheckedChanged += new System.EventHandler(this.cbxChangeDescription_CheckedChanged);
			// 
			// gbxImgFormat
			// 
			this.gbxImgFormat.Controls.Add(this.pnlImgRotation);
			this.gbxImgFormat.Controls.Add(this.pnlImageResize);
			this.gbxImgFormat.Controls.Add(this.cbxResizeImage);
			this.gbxImgFormat.Controls.Add(this.cbxImageOrientation);
			this.gbxImgFormat.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxImgFormat.Location = new System.Drawing.Point(10, 41);
			this.gbxImgFormat.Name = "gbxImgFormat";
			this.gbxImgFormat.Size = new System.Drawing.Size(900, 164);
			this.gbxImgFormat.TabIndex = 3;
			this.gbxImgFormat.TabStop = false;
			this.gbxImgFormat.Text = "Image format";
			// 
			// pnlImgRotation
			// 
			this.pnlImgRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlImgRotation.Controls.Add(this.cbxForceRotation);
			this.pnlImgRotation.Enabled = false;
			this.pnlImgRotation.Location = new System.Drawing.Point(2, 42);
			this.pnlImgRotation.Name = "pnlImgRotation";
			this.pnlImgRotation.Size = new System.Drawing.Size(892, 29);
			this.pnlImgRotation.TabIndex = 3;
			// 
			// cbxForceRotation
			// 
			this.cbxForceRotation.AutoSize = true;
			this.cbxForceRotation.Location = new System.Drawing.Point(32, 3);
			this.cbxForceRotation.Name = "cbxForceRotation";
			this.cbxForceRotation.Size = new System.Drawing.Size(91, 17);
			this.cbxForceRotation.TabIndex = 0;
			this.cbxForceRotation.Text = "Force rotation";
			this.cbxForceRotation.UseVisualStyleBackColor = true;
			// 
			// pnlImageResize
			// 
			this.pnlImageResize.Controls.Add(this.udImageQuality);
			this.pnlImageResize.Controls.Add(this.label14);
			this.pnlImageResize.Controls.Add(this.udImageSize);
			this.pnlImageResize.Controls.Add(this.label13);
			this.pnlImageResize.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlImageResize.Enabled = false;
			this.pnlImageResize.Location = new System.Drawing.Point(3, 96);
			this.pnlImageResize.Name = "pnlImageResize";
			this.pnlImageResize.Size = new System.Drawing.Size(894, 65);
			this.pnlImageResize.TabIndex = 2;
			// 
			// udImageQuality
			// 
			this.udImageQuality.Location = new System.Drawing.Point(126, 37);
			this.udImageQuality.Minimum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.udImageQuality.Name = "udImageQuality";
			this.udImageQuality.Size = new System.Drawing.Size(120, 20);
			this.udImageQuality.TabIndex = 3;
			this.udImageQuality.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.udImageQuality.Value = new decimal(new int[] {
			80,
			0,
			0,
			0});
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(28, 37);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(39, 13);
			this.label14.TabIndex = 2;
			this.label14.Text = "Quality";
			// 
			// udImageSize
			// 
			this.udImageSize.Location = new System.Drawing.Point(126, 9);
			this.udImageSize.Maximum = new decimal(new int[] {
			8000,
			0,
			0,
			0});
			this.udImageSize.Minimum = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.udImageSize.Name = "udImageSize";
			this.udImageSize.Size = new System.Drawing.Size(120, 20);
			this.udImageSize.TabIndex = 1;
			this.udImageSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.udImageSize.Value = new decimal(new int[] {
			1600,
			0,
			0,
			0});
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(28, 9);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(57, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "Image size";
			// 
			// cbxResizeImage
			// 
			this.cbxResizeImage.AutoSize = true;
			this.cbxResizeImage.Location = new System.Drawing.Point(7, 77);
			this.cbxResizeImage.Name = "cbxResizeImage";
			this.cbxResizeImage.Size = new System.Drawing.Size(89, 17);
			this.cbxResizeImage.TabIndex = 1;
			this.cbxResizeImage.Text = "Resize image";
			this.cbxResizeImage.UseVisualStyleBackColor = true;
			this.cbxResizeImage.CheckedChanged += new System.EventHandler(this.cbxResizeImage_CheckedChanged);
			// 
			// cbxImageOrientation
			// 
			this.cbxImageOrientation.AutoSize = true;
			this.cbxImageOrientation.Location = new System.Drawing.Point(6, 19);
			this.cbxImageOrientation.Name = "cbxImageOrientation";
			this.cbxImageOrientation.Size = new System.Drawing.Size(143, 17);
			this.cbxImageOrientation.TabIndex = 0;
			this.cbxImageOrientation.Text = "Correct image orientation";
			this.cbxImageOrientation.UseVisualStyleBackColor = true;
			this.cbxImageOrientation.CheckedChanged += new System.EventHandler(this.cbxImageOrientation_CheckedChanged);
			// 
			// pnlSkip
			// 
			this.pnlSkip.Controls.Add(this.cbxSkipFlickrImage);
			this.pnlSkip.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSkip.Location = new System.Drawing.Point(10, 10);
			this.pnlSkip.Name = "pnlSkip";
			this.pnlSkip.Size = new System.Drawing.Size(900, 31);
			this.pnlSkip.TabIndex = 2;
			// 
			// cbxSkipFlickrImage
			// 
			this.cbxSkipFlickrImage.AutoSize = true;
			this.cbxSkipFlickrImage.Location = new System.Drawing.Point(6, 3);
			this.cbxSkipFlickrImage.Name = "cbxSkipFlickrImage";
			this.cbxSkipFlickrImage.Size = new System.Drawing.Size(167, 17);
			this.cbxSkipFlickrImage.TabIndex = 0;
			this.cbxSkipFlickrImage.Text = "Skip already uploaded images";
			this.cbxSkipFlickrImage.UseVisualStyleBackColor = true;
			// 
			// tpUpload
			// 
			this.tpUpload.Controls.Add(this.groupBox2);
			this.tpUpload.Controls.Add(this.groupBox1);
			this.tpUpload.Location = new System.Drawing.Point(4, 22);
			this.tpUpload.Name = "tpUpload";
			this.tpUpload.Padding = new System.Windows.Forms.Padding(10);
			this.tpUpload.Size = new System.Drawing.Size(920, 534);
			this.tpUpload.TabIndex = 3;
			this.tpUpload.Text = "Check";
			this.tpUpload.ToolTipText = "Check|Check the choices you've made before you click the upload button";
			this.tpUpload.UseVisualStyleBackColor = true;
			this.tpUpload.Enter += new System.EventHandler(this.tpSource_Enter);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblPrivacy);
			this.groupBox2.Controls.Add(this.lblDescription);
			this.groupBox2.Controls.Add(this.lblSet);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(10, 165);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(900, 148);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Target";
			// 
			// lblPrivacy
			// 
			this.lblPrivacy.AutoSize = true;
			this.lblPrivacy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPrivacy.Location = new System.Drawing.Point(155, 114);
			this.lblPrivacy.Name = "lblPrivacy";
			this.lblPrivacy.Size = new System.Drawing.Size(27, 13);
			this.lblPrivacy.TabIndex = 5;
			this.lblPrivacy.Text = "[ - ]";
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDescription.Location = new System.Drawing.Point(155, 53);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(739, 57);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "[ - ]";
			// 
			// lblSet
			// 
			this.lblSet.AutoSize = true;
			this.lblSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSet.Location = new System.Drawing.Point(155, 30);
			this.lblSet.Name = "lblSet";
			this.lblSet.Size = new System.Drawing.Size(27, 13);
			this.lblSet.TabIndex = 3;
			this.lblSet.Text = "[ - ]";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(29, 114);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(42, 13);
			this.label11.TabIndex = 2;
			this.label11.Text = "Privacy";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(26, 53);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(60, 13);
			this.label10.TabIndex = 1;
			this.label10.Text = "Description";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(26, 30);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(23, 13);
			this.label9.TabIndex = 0;
			this.label9.Text = "Set";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblImageCount);
			this.groupBox1.Controls.Add(this.lblAlbumOrSeriesName);
			this.groupBox1.Controls.Add(this.lblCategory);
			this.groupBox1.Controls.Add(this.lblDatabase);
			this.groupBox1.Controls.Add(this.lblServer);
			this.groupBox1.Controls.Add(this.lblAlbumOrSeries);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(10, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(900, 155);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Source";
			// 
			// lblImageCount
			// 
			this.lblImageCount.AutoSize = true;
			this.lblImageCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImageCount.Location = new System.Drawing.Point(155, 121);
			this.lblImageCount.Name = "lblImageCount";
			this.lblImageCount.Size = new System.Drawing.Size(14, 13);
			this.lblImageCount.TabIndex = 8;
			this.lblImageCount.Text = "0";
			// 
			// lblAlbumOrSeriesName
			// 
			this.lblAlbumOrSeriesName.AutoSize = true;
			this.lblAlbumOrSeriesName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAlbumOrSeriesName.Location = new System.Drawing.Point(155, 94);
			this.lblAlbumOrSeriesName.Name = "lblAlbumOrSeriesName";
			this.lblAlbumOrSeriesName.Size = new System.Drawing.Size(27, 13);
			this.lblAlbumOrSeriesName.TabIndex = 7;
			this.lblAlbumOrSeriesName.Text = "[   ]";
			// 
			// lblCategory
			// 
			this.lblCategory.AutoSize = true;
			this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCategory.Location = new System.Drawing.Point(155, 71);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(27, 13);
			this.lblCategory.TabIndex = 6;
			this.lblCategory.Text = "[   ]";
			// 
			// lblDatabase
			// 
			this.lblDatabase.AutoSize = true;
			this.lblDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDatabase.Location = new System.Drawing.Point(155, 48);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(27, 13);
			this.lblDatabase.TabIndex = 5;
			this.lblDatabase.Text = "[   ]";
			// 
			// lblServer
			// 
			this.lblServer.AutoSize = true;
			this.lblServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblServer.Location = new System.Drawing.Point(155, 25);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(27, 13);
			this.lblServer.TabIndex = 4;
			this.lblServer.Text = "[   ]";
			// 
			// lblAlbumOrSeries
			// 
			this.lblAlbumOrSeries.AutoSize = true;
			this.lblAlbumOrSeries.Location = new System.Drawing.Point(26, 94);
			this.lblAlbumOrSeries.Name = "lblAlbumOrSeries";
			this.lblAlbumOrSeries.Size = new System.Drawing.Size(84, 13);
			this.lblAlbumOrSeries.TabIndex = 3;
			this.lblAlbumOrSeries.Text = "Album_or_series";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(26, 71);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(49, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "Category";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(26, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "Database";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(26, 25);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(38, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Server";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.cbSelectAllAlbums);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(593, 34);
			this.panel3.TabIndex = 1;
			// 
			// dgAlbums
			// 
			this.dgAlbums.AllowUserToAddRows = false;
			this.dgAlbums.AllowUserToDeleteRows = false;
			this.dgAlbums.AutoGenerateColumns = false;
			this.dgAlbums.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgAlbums.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewCheckBoxColumn1,
			this.categoryDataGridViewTextBoxColumn,
			this.descriptionDataGridViewTextBoxColumn});
			this.dgAlbums.DataSource = this.bsAlbums;
			this.dgAlbums.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgAlbums.Location = new System.Drawing.Point(0, 34);
			this.dgAlbums.Name = "dgAlbums";
			this.dgAlbums.ReadOnly = true;
			this.dgAlbums.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgAlbums.Size = new System.Drawing.Size(593, 369);
			this.dgAlbums.TabIndex = 2;
			// 
			// dataGridViewCheckBoxColumn1
			// 
			this.dataGridViewCheckBoxColumn1.DataPropertyName = "InFlickr";
			this.dataGridViewCheckBoxColumn1.HeaderText = "Flickr";
			this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
			this.dataGridViewCheckBoxColumn1.ReadOnly = true;
			// 
			// categoryDataGridViewTextBoxColumn
			// 
			this.categoryDataGridViewTextBoxColumn.DataPropertyName = "Category";
			this.categoryDataGridViewTextBoxColumn.HeaderText = "Category";
			this.categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
			this.categoryDataGridViewTextBoxColumn.ReadOnly = true;
			this.categoryDataGridViewTextBoxColumn.Width = 200;
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// cbSelectAllAlbums
			// 
			this.cbSelectAllAlbums.AutoSize = true;
			this.cbSelectAllAlbums.Location = new System.Drawing.Point(19, 11);
			this.cbSelectAllAlbums.Name = "cbSelectAllAlbums";
			this.cbSelectAllAlbums.Size = new System.Drawing.Size(70, 17);
			this.cbSelectAllAlbums.TabIndex = 0;
			this.cbSelectAllAlbums.Text = "Select All";
			this.cbSelectAllAlbums.UseVisualStyleBackColor = true;
			this.cbSelectAllAlbums.CheckedChanged += new System.EventHandler(this.cbSelectAllAlbums_CheckedChanged);
			// 
			// FrmUpload
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(928, 651);
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusStrip1);
			this.Name = "FrmUpload";
			this.Text = "Photo Archive upload to Flickr";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.tpArchive.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgArchives)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsArchives)).EndInit();
			this.tpSource.ResumeLayout(false);
			this.gbxSeries.ResumeLayout(false);
			this.gbxSeries.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSeries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSeries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSeriesCategory)).EndInit();
			this.gbxAlbum.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bsAlbums)).EndInit();
			this.gbxSourceSelection.ResumeLayout(false);
			this.gbxSourceSelection.PerformLayout();
			this.tpTarget.ResumeLayout(false);
			this.gbxPrivacy.ResumeLayout(false);
			this.gbxPrivacy.PerformLayout();
			this.gbxFlickrSet.ResumeLayout(false);
			this.gbxFlickrSet.PerformLayout();
			this.tpPreprocessing.ResumeLayout(false);
			this.gbxImageProperties.ResumeLayout(false);
			this.gbxImageProperties.PerformLayout();
			this.pnlChangeDesc.ResumeLayout(false);
			this.pnlChangeDesc.PerformLayout();
			this.gbxImgFormat.ResumeLayout(false);
			this.gbxImgFormat.PerformLayout();
			this.pnlImgRotation.ResumeLayout(false);
			this.pnlImgRotation.PerformLayout();
			this.pnlImageResize.ResumeLayout(false);
			this.pnlImageResize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udImageQuality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udImageSize)).EndInit();
			this.pnlSkip.ResumeLayout(false);
			this.pnlSkip.PerformLayout();
			this.tpUpload.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAlbums)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblSubHeader;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnUpload;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tcMain;
		private System.Windows.Forms.TabPage tpSource;
		private System.Windows.Forms.TabPage tpTarget;
		private System.Windows.Forms.TabPage tpUpload;
		private System.Windows.Forms.GroupBox gbxAlbum;
		private System.Windows.Forms.GroupBox gbxSourceSelection;
		private System.Windows.Forms.TabPage tpArchive;
		private System.Windows.Forms.DataGridView dgArchives;
		private System.Windows.Forms.DataGridViewTextBoxColumn serverDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn aliasDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn databaseDataGridViewTextBoxColumn;
		private System.Windows.Forms.BindingSource bsArchives;
		private System.Windows.Forms.GroupBox gbxSeries;
		private System.Windows.Forms.RadioButton rbSeries;
		private System.Windows.Forms.RadioButton rbAlbum;
		private System.Windows.Forms.DataGridView dgSeries;
		private System.Windows.Forms.BindingSource bsSeries;
		private System.Windows.Forms.ComboBox cmbxCategories;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TreeView tvCategories;
		private System.Windows.Forms.BindingSource bsAlbums;
		private System.Windows.Forms.GroupBox gbxPrivacy;
		private System.Windows.Forms.CheckBox cbFamily;
		private System.Windows.Forms.CheckBox cbFriends;
		private System.Windows.Forms.RadioButton rbPublic;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton rbPrivate;
		private System.Windows.Forms.GroupBox gbxFlickrSet;
		private System.Windows.Forms.TextBox txtSetDescription;
		private System.Windows.Forms.TextBox txtSetName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.BindingSource bsSeriesCategory;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblPrivacy;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblSet;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblImageCount;
		private System.Windows.Forms.Label lblAlbumOrSeriesName;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Label lblAlbumOrSeries;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtFilterDescription;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnResetFilter;
		private System.Windows.Forms.NumericUpDown udYear;
		private System.Windows.Forms.TabPage tpPreprocessing;
		private System.Windows.Forms.Panel pnlSkip;
		private System.Windows.Forms.GroupBox gbxImgFormat;
		private System.Windows.Forms.Panel pnlImgRotation;
		private System.Windows.Forms.CheckBox cbxForceRotation;
		private System.Windows.Forms.Panel pnlImageResize;
		private System.Windows.Forms.NumericUpDown udImageQuality;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.NumericUpDown udImageSize;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox cbxResizeImage;
		private System.Windows.Forms.CheckBox cbxImageOrientation;
		private System.Windows.Forms.GroupBox gbxImageProperties;
		private System.Windows.Forms.Panel pnlChangeDesc;
		private System.Windows.Forms.CheckBox cbxAddLocationToDesc;
		private System.Windows.Forms.CheckBox cbxAddSrcDescToDesc;
		private System.Windows.Forms.CheckBox cbxAddCatDescToDesc;
		private System.Windows.Forms.CheckBox cbxOverwriteDesc;
		private System.Windows.Forms.CheckBox cbxChangeDescription;
		private System.Windows.Forms.CheckBox cbxSkipFlickrImage;
		private System.Windows.Forms.DataGridViewCheckBoxColumn InFlickr;
		private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dateFromDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dateUntilDataGridViewTextBoxColumn;
		private System.Windows.Forms.CheckBox cbSelectAllSeries;
		private System.Windows.Forms.DataGridView dgAlbums;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.CheckBox cbSelectAllAlbums;
	}
}
