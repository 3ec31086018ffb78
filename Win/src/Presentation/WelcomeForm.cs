/*
 * Start dialog offering three routes to a card in the MainForm that owns it. New and From a
 * template open child dialogs that get the MainForm as Owner and this form as Tag, so they can
 * both act on the main window and close this form. Open loads a chosen .ewp file directly. WndProc
 * lets a close request succeed while the form is disabled under those child dialogs.
 */
using System;
using System.Windows.Forms;

namespace Win.Presentation
{
    /// <summary>
    /// Shown at start and by New: a new card, a card from a template, or a saved card. Owner must
    /// hold the MainForm.
    /// </summary>
    public class WelcomeForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblWelcome;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnTemplate;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.OpenFileDialog ofdProject;
        private System.ComponentModel.IContainer components = null;

        public WelcomeForm()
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
            this.lblWelcome = new DevExpress.XtraEditors.LabelControl();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.ofdProject = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblWelcome
            // 
            this.lblWelcome.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblWelcome.Appearance.Options.UseFont = true;
            this.lblWelcome.Location = new System.Drawing.Point(12, 12);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(200, 13);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "What would you like to do?";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(12, 37);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(200, 23);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New card";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnTemplate
            // 
            this.btnTemplate.Location = new System.Drawing.Point(12, 66);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(200, 23);
            this.btnTemplate.TabIndex = 2;
            this.btnTemplate.Text = "From a template";
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(12, 95);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(200, 23);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "Open a card";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(12, 134);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(200, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ofdProject
            // 
            this.ofdProject.Filter = "Card files (*.ewp)|*.ewp";
            // 
            // WelcomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(224, 169);
            this.Controls.Add(this.lblWelcome);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnTemplate);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WelcomeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Welcome";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// SelectFoldForm closes this form through its Tag and creates the card in its Owner.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            SelectFoldForm frm = new SelectFoldForm() { Owner = this.Owner, Tag = this };
            // ShowDialog blocks here and disables this form until the child closes, which is the
            // situation WndProc handles.
            frm.ShowDialog();
        }

        /// <summary>
        /// SelectTemplateForm closes this form through its Tag, since the Tag is not the MainForm.
        /// </summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            SelectTemplateForm frm = new SelectTemplateForm() { Owner = this.Owner, Tag = this };
            frm.ShowDialog();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog leaves this form open so the user can pick another
            // option.
            if (ofdProject.ShowDialog() == DialogResult.OK)
            {
                (Owner as MainForm).OpenProject(ofdProject.FileName);
                // Runs only after OpenProject returns. If it throws, this form stays open.
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The button's Cancel result already ends a modal form. The explicit Close also closes
            // it when it is shown with Show.
            Close();
        }

        /// <summary>
        /// SelectFoldForm and SelectTemplateForm close this form while their own dialog has it
        /// disabled, and Mono drops Close on a disabled form; a dialog result closes it instead.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x10;
            // Only a disabled form takes this path. In both cases the message still goes on to
            // base.
            if (m.Msg == WM_CLOSE && !Enabled) DialogResult = DialogResult.Cancel;
            base.WndProc(ref m);
        }
    }
}
