namespace braleto.pa.flickr
{
    partial class FrmAuthenticate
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
            this.lblAuthenticate = new System.Windows.Forms.Label();
            this.brwFlickr = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnComplete = new System.Windows.Forms.Button();
            this.btnAuthenticate = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAuthenticate
            // 
            this.lblAuthenticate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAuthenticate.Location = new System.Drawing.Point(0, 558);
            this.lblAuthenticate.Name = "lblAuthenticate";
            this.lblAuthenticate.Size = new System.Drawing.Size(880, 41);
            this.lblAuthenticate.TabIndex = 1;
            this.lblAuthenticate.Text = "Press the Authenticate button to get Authenticated with Flickr";
            this.lblAuthenticate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // brwFlickr
            // 
            this.brwFlickr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brwFlickr.Location = new System.Drawing.Point(0, 0);
            this.brwFlickr.MinimumSize = new System.Drawing.Size(20, 20);
            this.brwFlickr.Name = "brwFlickr";
            this.brwFlickr.ScriptErrorsSuppressed = true;
            this.brwFlickr.Size = new System.Drawing.Size(880, 558);
            this.brwFlickr.TabIndex = 2;
            this.brwFlickr.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.brwFlickr_Navigated);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnComplete);
            this.panel1.Controls.Add(this.btnAuthenticate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(880, 56);
            this.panel1.TabIndex = 3;
            // 
            // btnComplete
            // 
            this.btnComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnComplete.Enabled = false;
            this.btnComplete.Location = new System.Drawing.Point(459, 17);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(106, 23);
            this.btnComplete.TabIndex = 1;
            this.btnComplete.Text = "2. Complete";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnAuthenticate
            // 
            this.btnAuthenticate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnAuthenticate.Location = new System.Drawing.Point(316, 17);
            this.btnAuthenticate.Name = "btnAuthenticate";
            this.btnAuthenticate.Size = new System.Drawing.Size(106, 23);
            this.btnAuthenticate.TabIndex = 2;
            this.btnAuthenticate.Text = "1. Authenticate";
            this.btnAuthenticate.UseVisualStyleBackColor = true;
            this.btnAuthenticate.Click += new System.EventHandler(this.btnAuthenticate_Click);
            // 
            // FrmAuthenticate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 599);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.brwFlickr);
            this.Controls.Add(this.lblAuthenticate);
            this.Name = "FrmAuthenticate";
            this.Text = "Flickr Authentication";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAuthenticate;
        private System.Windows.Forms.WebBrowser brwFlickr;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnComplete;
        private System.Windows.Forms.Button btnAuthenticate;
    }
}
