namespace braleto.pa.flickr
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnAuthenticate = new System.Windows.Forms.Button();
            this.dgBatches = new System.Windows.Forms.DataGridView();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploaded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSkipped = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErrors = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colToDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErrorMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsBatches = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBatches)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnUpload);
            this.panel1.Controls.Add(this.btnAuthenticate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 48);
            this.panel1.TabIndex = 0;
            // 
            // btnAuthenticate
            // 
            this.btnAuthenticate.Location = new System.Drawing.Point(12, 12);
            this.btnAuthenticate.Name = "btnAuthenticate";
            this.btnAuthenticate.Size = new System.Drawing.Size(106, 23);
            this.btnAuthenticate.TabIndex = 0;
            this.btnAuthenticate.Text = "Sign in";
            this.btnAuthenticate.UseVisualStyleBackColor = true;
            this.btnAuthenticate.Click += new System.EventHandler(this.btnAuthenticate_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(124, 12);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(106, 23);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "Upload...";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(236, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgBatches
            // 
            this.dgBatches.AllowUserToAddRows = false;
            this.dgBatches.AllowUserToDeleteRows = false;
            this.dgBatches.AutoGenerateColumns = false;
            this.dgBatches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDescription,
            this.colCategory,
            this.colStatus,
            this.colImageCount,
            this.colUploaded,
            this.colSkipped,
            this.colErrors,
            this.colToDo,
            this.colErrorMessage});
            this.dgBatches.DataSource = this.bsBatches;
            this.dgBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgBatches.Location = new System.Drawing.Point(0, 48);
            this.dgBatches.MultiSelect = false;
            this.dgBatches.Name = "dgBatches";
            this.dgBatches.ReadOnly = true;
            this.dgBatches.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBatches.Size = new System.Drawing.Size(984, 413);
            this.dgBatches.TabIndex = 1;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colCategory
            // 
            this.colCategory.DataPropertyName = "Category";
            this.colCategory.HeaderText = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colImageCount
            // 
            this.colImageCount.DataPropertyName = "ImageCount";
            this.colImageCount.HeaderText = "ImageCount";
            this.colImageCount.Name = "colImageCount";
            this.colImageCount.ReadOnly = true;
            // 
            // colUploaded
            // 
            this.colUploaded.DataPropertyName = "Uploaded";
            this.colUploaded.HeaderText = "Uploaded";
            this.colUploaded.Name = "colUploaded";
            this.colUploaded.ReadOnly = true;
            // 
            // colSkipped
            // 
            this.colSkipped.DataPropertyName = "Skipped";
            this.colSkipped.HeaderText = "Skipped";
            this.colSkipped.Name = "colSkipped";
            this.colSkipped.ReadOnly = true;
            // 
            // colErrors
            // 
            this.colErrors.DataPropertyName = "Errors";
            this.colErrors.HeaderText = "Errors";
            this.colErrors.Name = "colErrors";
            this.colErrors.ReadOnly = true;
            // 
            // colToDo
            // 
            this.colToDo.DataPropertyName = "ToDo";
            this.colToDo.HeaderText = "ToDo";
            this.colToDo.Name = "colToDo";
            this.colToDo.ReadOnly = true;
            // 
            // colErrorMessage
            // 
            this.colErrorMessage.DataPropertyName = "ErrorMessage";
            this.colErrorMessage.HeaderText = "ErrorMessage";
            this.colErrorMessage.Name = "colErrorMessage";
            this.colErrorMessage.ReadOnly = true;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.dgBatches);
            this.Controls.Add(this.panel1);
            this.Name = "FrmMain";
            this.Text = "Flickr Upload";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgBatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBatches)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAuthenticate;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgBatches;
        private System.Windows.Forms.BindingSource bsBatches;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImageCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUploaded;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSkipped;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErrors;
        private System.Windows.Forms.DataGridViewTextBoxColumn colToDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErrorMessage;
    }
}
