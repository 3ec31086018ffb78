/*
 * Runs the shared RemoteFilesManager update from this dialog, polls it every half second to show
 * the address being fetched, and closes when the manager raises DownloadCompleted. Load subscribes
 * to the event before starting the run, and FormClosed unsubscribes, so the static event holds
 * this form only while it is open.
 */
using System;
using System.Windows.Forms;
using Common;

namespace Win.Presentation
{
    /// <summary>
    /// Runs a library update that tells the user its result, shows the address being fetched, and
    /// closes when the update has finished.
    /// </summary>
    public class CheckForUpdatesForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        /// <summary>
        /// Created inside components, so it is disposed together with them.
        /// </summary>
        private System.Windows.Forms.Timer tmrStatus;
        private System.ComponentModel.IContainer components = null;

        public CheckForUpdatesForm()
        {
            InitializeComponent();
        }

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
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(400, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Checking the image library for new pictures and templates...";
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(12, 31);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(400, 13);
            this.lblUrl.TabIndex = 1;
            this.lblUrl.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(288, 56);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(124, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 500;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // CheckForUpdatesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 91);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckForUpdatesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check For Updates";
            this.Load += new System.EventHandler(this.CheckForUpdatesForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckForUpdatesForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void CheckForUpdatesForm_Load(object sender, EventArgs e)
        {
            // Subscribing before Run means a run that finishes quickly still reaches this handler.
            RemoteFilesManager.DownloadCompleted += RemoteFilesManager_DownloadCompleted;
            // This form never resets the flag, so it stays set on the static manager after the
            // form closes.
            RemoteFilesManager.NotifyUser = true;
            RemoteFilesManager.Run(true);
            tmrStatus.Enabled = true;
        }

        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            // When the manager is not downloading, the empty string clears the last address shown.
            lblUrl.Text = RemoteFilesManager.IsDownloading ? RemoteFilesManager.CurrentDownloadingUrl : "";
        }

        /// <summary>
        /// Raised on the download thread, so the form is closed through Invoke.
        /// </summary>
        private void RemoteFilesManager_DownloadCompleted(object sender, EventArgs e)
        {
            Invoke(new MethodInvoker(Close));
        }

        private void CheckForUpdatesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without this, the static event would keep the closed form alive, and a later
            // completion would try to Invoke on it.
            RemoteFilesManager.DownloadCompleted -= RemoteFilesManager_DownloadCompleted;
        }
    }
}
