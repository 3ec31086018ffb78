/*
 * Builds a two-level picker from the file system. Load lists the category folders, picking a
 * category lists that folder's sorted .txt names, and picking a verse loads the file into the
 * editable box. Every path is rebuilt from the selected names by plain concatenation, so
 * Common.Config.FilesFolder must end with a backslash. OK passes whatever the box holds, edited or
 * typed, to the MainForm.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Win.Presentation
{
    /// <summary>
    /// Offers the verses under Files\Sentiments, one folder per category and one .txt file per
    /// verse; OK adds the verse, as edited in the box, to the current sheet. Tag must hold the
    /// MainForm.
    /// </summary>
    public class SelectSentimentForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblSentiment;
        private DevExpress.XtraEditors.ListBoxControl lbCategory;
        private DevExpress.XtraEditors.ListBoxControl lbSentiment;
        private DevExpress.XtraEditors.MemoEdit memoText;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.ComponentModel.IContainer components = null;

        public SelectSentimentForm()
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
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblSentiment = new DevExpress.XtraEditors.LabelControl();
            this.lbCategory = new DevExpress.XtraEditors.ListBoxControl();
            this.lbSentiment = new DevExpress.XtraEditors.ListBoxControl();
            this.memoText = new DevExpress.XtraEditors.MemoEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lbCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSentiment)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            this.lblCategory.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCategory.Appearance.Options.UseFont = true;
            this.lblCategory.Location = new System.Drawing.Point(12, 12);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(128, 13);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "Categories";
            // 
            // lblSentiment
            // 
            this.lblSentiment.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSentiment.Appearance.Options.UseFont = true;
            this.lblSentiment.Location = new System.Drawing.Point(146, 12);
            this.lblSentiment.Name = "lblSentiment";
            this.lblSentiment.Size = new System.Drawing.Size(128, 13);
            this.lblSentiment.TabIndex = 2;
            this.lblSentiment.Text = "Sentiments";
            // 
            // lbCategory
            // 
            this.lbCategory.Location = new System.Drawing.Point(12, 31);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(128, 200);
            this.lbCategory.TabIndex = 1;
            this.lbCategory.SelectedIndexChanged += new System.EventHandler(this.lbCategory_SelectedIndexChanged);
            // 
            // lbSentiment
            // 
            this.lbSentiment.Location = new System.Drawing.Point(146, 31);
            this.lbSentiment.Name = "lbSentiment";
            this.lbSentiment.Size = new System.Drawing.Size(128, 200);
            this.lbSentiment.TabIndex = 3;
            this.lbSentiment.SelectedIndexChanged += new System.EventHandler(this.lbSentiment_SelectedIndexChanged);
            // 
            // memoText
            // 
            this.memoText.Location = new System.Drawing.Point(280, 31);
            this.memoText.Name = "memoText";
            this.memoText.Size = new System.Drawing.Size(260, 200);
            this.memoText.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(286, 243);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(124, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 243);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(124, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // SelectSentimentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(552, 278);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblSentiment);
            this.Controls.Add(this.lbCategory);
            this.Controls.Add(this.lbSentiment);
            this.Controls.Add(this.memoText);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSentimentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sentiments";
            this.Load += new System.EventHandler(this.SelectSentimentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lbCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSentiment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void SelectSentimentForm_Load(object sender, EventArgs e)
        {
            string path = Common.Config.FilesFolder + "Sentiments\\";
            // With no Sentiments folder both lists stay empty. OK then works only with text the
            // user types into the box.
            if (!Directory.Exists(path)) return;
            foreach (string dir in Directory.GetDirectories(path))
            {
                // GetFileName on a folder path keeps its last segment: "...\Sentiments\Birthday"
                // becomes "Birthday". Folders are added in the order GetDirectories returns them,
                // with no sort.
                lbCategory.Items.Add(Path.GetFileName(dir));
            }
        }

        private void lbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means a deselected category leaves no verses from the previous one.
            lbSentiment.Items.Clear();
            if (lbCategory.SelectedValue == null) return;
            string[] files = Directory.GetFiles(string.Format("{0}Sentiments\\{1}", Common.Config.FilesFolder, lbCategory.SelectedValue), "*.txt");
            // The sort compares strings, so "10.txt" comes before "2.txt".
            Array.Sort(files);
            foreach (string file in files)
            {
                // The extension is dropped for display and added back when the file is read.
                lbSentiment.Items.Add(Path.GetFileNameWithoutExtension(file));
            }
        }

        private void lbSentiment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbSentiment.SelectedValue == null) return;
            // Replaces the box contents, so any edits made to the previous verse are lost.
            memoText.Text = File.ReadAllText(string.Format("{0}Sentiments\\{1}\\{2}.txt", Common.Config.FilesFolder, lbCategory.SelectedValue, lbSentiment.SelectedValue));
        }

        /// <summary>
        /// Adds the text as a new text object is added (undo step, label at the middle of the
        /// design panel), then shows it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty box returns without closing, and the dialog stays open.
            if (string.IsNullOrEmpty(memoText.Text)) return;
            MainForm mainForm = Tag as MainForm;
            mainForm.TextAction().Text = memoText.Text;
            mainForm.PnlMainRefresh();
            Close();
        }
    }
}
