/*
 * Modal notice whose buttons hand DialogResult OK or Abort to the caller. No CancelButton is set,
 * so Escape maps to no button, and closing from the title bar returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace Win.Presentation
{
    /// <summary>
    /// Tells a trial user what the trial lacks. Continue returns OK; Exit returns Abort and closes
    /// the program.
    /// </summary>
    public class TrialSplashForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblTrial;
        private DevExpress.XtraEditors.SimpleButton btnContinue;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private System.ComponentModel.IContainer components = null;

        public TrialSplashForm()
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
            this.lblTrial = new DevExpress.XtraEditors.LabelControl();
            this.btnContinue = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblTrial
            // 
            this.lblTrial.Location = new System.Drawing.Point(12, 12);
            this.lblTrial.Name = "lblTrial";
            this.lblTrial.Size = new System.Drawing.Size(300, 52);
            this.lblTrial.TabIndex = 0;
            this.lblTrial.Text = "This copy of the card editor is a trial version.\r\n\r\nExport, print and e-mail need a registered copy.";
            // 
            // btnContinue
            // 
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContinue.Location = new System.Drawing.Point(58, 76);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(124, 23);
            this.btnContinue.TabIndex = 1;
            this.btnContinue.Text = "Continue";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnExit.Location = new System.Drawing.Point(188, 76);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(124, 23);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // TrialSplashForm
            // 
            this.AcceptButton = this.btnContinue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 111);
            this.Controls.Add(this.lblTrial);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrialSplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trial version";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The exit is queued on the owner, so it runs after this dialog has returned Abort.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Owner must be set by the caller before ShowDialog, or there is no form to queue the
            // exit on.
            Owner.BeginInvoke(new MethodInvoker(Application.Exit));
        }
    }
}
