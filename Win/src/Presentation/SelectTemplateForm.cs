/*
 * Lets the user pick a greeting-card template: each subfolder of FilesFolder\Templates becomes a
 * category, and each image inside it becomes a square thumbnail that stands for a project file
 * beside it. Load fills the category list. Choosing a category rebuilds the thumbnails with
 * InitImages and places them with RearrangeImages, which also runs on every panel resize. Focusing
 * a thumbnail records its project in _selectedProject and shows that project's fold type on the
 * left. OK or a double-click then runs OpenTemplate, which relies on Owner being the MainForm and
 * on Tag holding a form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections.Generic;

namespace Win.Presentation
{
    public class SelectTemplateForm : DevExpress.XtraEditors.XtraForm
    {
        private const int IMAGE_BORDER = 10;
        /// <summary>
        /// Used for both the width and the height of a thumbnail, so every thumbnail is square.
        /// </summary>
        private const int IMAGE_WIDTH = 128;

        private DevExpress.XtraEditors.ListBoxControl lbCategory;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblGreetingCards;
        private DevExpress.XtraEditors.LabelControl lblCardFoldType;
        private DevExpress.XtraEditors.LabelControl lblCardFoldTypeComment;
        private DevExpress.XtraEditors.XtraScrollableControl spnlMain;
        private System.Windows.Forms.PictureBox pbCardFoldType;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Thumbnails of the current category in the order they were found. The list index alone
        /// decides each one's grid position in RearrangeImages.
        /// </summary>
        private List<DevExpress.XtraEditors.PictureEdit> _images = new List<DevExpress.XtraEditors.PictureEdit>();
        /// <summary>
        /// Path of the .ewp project behind the last focused thumbnail. It is null until a thumbnail
        /// is entered, and again after a project fails to parse. OpenTemplate does nothing while it
        /// is null or empty.
        /// </summary>
        private string _selectedProject = null;
        private bool _isSilent = false;

        #region Initialization

        public SelectTemplateForm()
        {
            this.InitializeComponent();
            // Clears the designer's placeholder text until a template is chosen.
            this.lblCardFoldTypeComment.Text = "";
        }

        /// <summary>
        /// Same setup as the default constructor, plus the stored flag.
        /// </summary>
        public SelectTemplateForm(bool isSilent)
        {
            this.InitializeComponent();
            this.lblCardFoldTypeComment.Text = "";
            _isSilent = isSilent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the category list and fold-type preview sit on the left, and
        /// the thumbnail panel fills the rest and grows with the form. Cancel is the form's
        /// CancelButton, so Escape closes it. OK has no DialogResult, so it acts only through
        /// OpenTemplate.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectTemplateForm));
            this.lbCategory = new DevExpress.XtraEditors.ListBoxControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblGreetingCards = new DevExpress.XtraEditors.LabelControl();
            this.lblCardFoldType = new DevExpress.XtraEditors.LabelControl();
            this.lblCardFoldTypeComment = new DevExpress.XtraEditors.LabelControl();
            this.spnlMain = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pbCardFoldType = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.lbCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCardFoldType)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCategory
            // 
            this.lbCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCategory.Location = new System.Drawing.Point(12, 31);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(128, 200);
            this.lbCategory.TabIndex = 1;
            this.lbCategory.SelectedIndexChanged += new System.EventHandler(this.lbCategory_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(587, 389);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(124, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(457, 390);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(124, 23);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "OK";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblGreetingCards
            // 
            this.lblGreetingCards.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblGreetingCards.Appearance.Options.UseFont = true;
            this.lblGreetingCards.Location = new System.Drawing.Point(12, 12);
            this.lblGreetingCards.Name = "lblGreetingCards";
            this.lblGreetingCards.Size = new System.Drawing.Size(84, 13);
            this.lblGreetingCards.TabIndex = 0;
            this.lblGreetingCards.Text = "Greeting Cards";
            // 
            // lblCardFoldType
            // 
            this.lblCardFoldType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCardFoldType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCardFoldType.Appearance.Options.UseFont = true;
            this.lblCardFoldType.Appearance.Options.UseTextOptions = true;
            this.lblCardFoldType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCardFoldType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCardFoldType.Location = new System.Drawing.Point(12, 237);
            this.lblCardFoldType.Name = "lblCardFoldType";
            this.lblCardFoldType.Size = new System.Drawing.Size(128, 13);
            this.lblCardFoldType.TabIndex = 3;
            this.lblCardFoldType.Text = "Card Fold Type";
            // 
            // lblCardFoldTypeComment
            // 
            this.lblCardFoldTypeComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCardFoldTypeComment.Appearance.Options.UseTextOptions = true;
            this.lblCardFoldTypeComment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCardFoldTypeComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCardFoldTypeComment.Location = new System.Drawing.Point(12, 390);
            this.lblCardFoldTypeComment.Name = "lblCardFoldTypeComment";
            this.lblCardFoldTypeComment.Size = new System.Drawing.Size(128, 13);
            this.lblCardFoldTypeComment.TabIndex = 4;
            this.lblCardFoldTypeComment.Text = "Card Fold Type";
            // 
            // spnlMain
            // 
            this.spnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.spnlMain.FireScrollEventOnMouseWheel = true;
            this.spnlMain.Location = new System.Drawing.Point(146, 12);
            this.spnlMain.Name = "spnlMain";
            this.spnlMain.Size = new System.Drawing.Size(565, 371);
            this.spnlMain.TabIndex = 2;
            this.spnlMain.Click += new System.EventHandler(this.spnlMain_Click);
            this.spnlMain.Resize += new System.EventHandler(this.spnlMain_Resize);
            // 
            // pbCardFoldType
            // 
            this.pbCardFoldType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbCardFoldType.Location = new System.Drawing.Point(12, 255);
            this.pbCardFoldType.Name = "pbCardFoldType";
            this.pbCardFoldType.Size = new System.Drawing.Size(128, 128);
            this.pbCardFoldType.TabIndex = 0;
            this.pbCardFoldType.TabStop = false;
            // 
            // SelectTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(723, 424);
            this.Controls.Add(this.pbCardFoldType);
            this.Controls.Add(this.spnlMain);
            this.Controls.Add(this.lblCardFoldTypeComment);
            this.Controls.Add(this.lblCardFoldType);
            this.Controls.Add(this.lblGreetingCards);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lbCategory);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 415);
            this.Name = "SelectTemplateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a Template - Greeting Card";
            this.Load += new System.EventHandler(this.SelectTemplateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lbCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCardFoldType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region UI Actions

        private void lbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbCategory.SelectedValue == null) return;
            // Same path rule as FillCategories: the listed folder name is appended under
            // Templates.
            string path = string.Format("{0}Templates\\{1}", Common.Config.FilesFolder, lbCategory.SelectedValue);
            if (Directory.Exists(path))
            {
                // InitImages repeats the null and folder checks itself, then RearrangeImages
                // positions the fresh set.
                InitImages();
                RearrangeImages();
            }
        }

        private void SelectTemplateForm_Load(object sender, EventArgs e)
        {
            // No category is selected after loading, so the thumbnail panel starts empty.
            FillCategories();
        }

        /// <summary>
        /// Lists only the immediate subfolders of Templates, with no sort, in the order
        /// Directory.GetDirectories returns them. If Templates is missing, the list is left empty.
        /// </summary>
        private void FillCategories()
        {
            // FilesFolder is joined without a separator, so it must end with a backslash.
            string path = Common.Config.FilesFolder + "Templates\\";
            lbCategory.Items.Clear();
            if (Directory.Exists(path))
            {
                string[] dirs = Directory.GetDirectories(path);
                for (int i = 0; i < dirs.Length; i++)
                {
                    // Only the last path segment, the folder name, is listed. That name is also
                    // the subfolder that lbCategory_SelectedIndexChanged and InitImages look in.
                    lbCategory.Items.Add(Path.GetFileName(dirs[i]));
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenTemplate();
        }

        private void OpenTemplate()
        {
            // Nothing is focused yet, or the focused thumbnail had no readable project, so the
            // dialog stays open and nothing happens.
            if (string.IsNullOrEmpty(_selectedProject))
            {
                return;
            }

            // The project counts as unsaved when its current serialized form differs from the
            // snapshot in Context.
            if (Common.Context.OriginalSerializedProject != Common.Serializer.SaveToString(DataContract.Project.Instance))
            {
                // No skips saving and goes on to open the template. Yes asks the owning MainForm
                // to save first.
                DialogResult result = MessageBox.Show("Do you want to Save current Card?", "Ecard Wizard", MessageBoxButtons.YesNoCancel);
                // Cancel leaves the dialog open and opens nothing.
                if (result == DialogResult.Cancel) return;

                // A failed save leaves the dialog open too.
                if (result == DialogResult.Yes && !(this.Owner as MainForm).SaveAction()) return;
            }
            // When Tag holds a form other than the main form, that form is closed before the
            // template opens.
            if (!(Tag is MainForm))
                (this.Tag as Form).Close();
            // A configured DummyTemplateProject is opened in place of the chosen template.
            string fileToOpen = string.IsNullOrEmpty(Common.Config.DummyTemplateProject) ? _selectedProject : Common.Config.DummyTemplateProject;
            (this.Owner as MainForm).OpenTemplate(fileToOpen);
            // Closes only after MainForm.OpenTemplate has returned.
            this.Close();
        }

        private void spnlMain_Resize(object sender, EventArgs e)
        {
            RearrangeImages();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only moves the existing thumbnails; positions are relative to the scrolling panel,
        /// filled row by row.
        /// </summary>
        private void RearrangeImages()
        {
            // Each grid cell is IMAGE_WIDTH plus IMAGE_BORDER, 138 px. A 565 px panel gives 565 /
            // 138 = 4 columns, so thumbnail 5 lands at column 1, row 1, at (138, 138). Narrow
            // panels still get at least 2 columns.
            int cnt = this.spnlMain.Width / (IMAGE_WIDTH + IMAGE_BORDER);
            // Example: a 200 px panel gives 200 / 138 = 1 column, which is raised to 2, so the
            // thumbnails may run past the right edge.
            cnt = cnt < 2 ? 2 : cnt;
            for (int i = 0; i < _images.Count; i++)
            {
                _images[i].Location = new Point((i % cnt) * (IMAGE_WIDTH + IMAGE_BORDER), (i / cnt) * (IMAGE_WIDTH + IMAGE_BORDER));
            }
            // Re-lays out the panel after the moves so its scroll area matches the new positions.
            spnlMain.PerformLayout();
        }

        /// <summary>
        /// Builds one PictureEdit per image file in the selected category and its subfolders. It
        /// puts them in _images and makes them the panel's only controls, but leaves their
        /// positions to RearrangeImages.
        /// </summary>
        private void InitImages()
        {
            if (lbCategory.SelectedValue == null) return;
            string path = string.Format("{0}Templates\\{1}", Common.Config.FilesFolder, lbCategory.SelectedValue);
            if (Directory.Exists(path))
            {
                string[] searchPatterns = new string[] { "*.jpg", "*.png", "*.gif", "*.ico" };
                // The list is rebuilt only when the folder exists. If it has gone, the previous
                // category's thumbnails stay on screen. Otherwise they and their pictures are released.
                foreach (DevExpress.XtraEditors.PictureEdit old in _images) { old.Image.Dispose(); old.Dispose(); }
                // Cleared only after every old thumbnail and its image have been disposed.
                _images.Clear();

                foreach (string pattern in searchPatterns)
                {
                    // Patterns run in this order and include subfolders, so thumbnails are grouped
                    // by extension: all jpg first, then png, gif and ico.
                    string[] files = Directory.GetFiles(path, pattern, SearchOption.AllDirectories);

                    for (int i = 0; i < files.Length; i++)
                    {
                        try
                        {
                            DevExpress.XtraEditors.PictureEdit pe = new DevExpress.XtraEditors.PictureEdit();
                            // Square, IMAGE_WIDTH on each side, matching the grid step used by
                            // RearrangeImages.
                            pe.Size = new System.Drawing.Size(IMAGE_WIDTH, IMAGE_WIDTH);                            

                            // GDI+ under Mono opens the file itself, past MONO_IOMAP: the path goes in this system's separators.
                            pe.Image = System.Drawing.Image.FromFile(files[i].Replace('\\', Path.DirectorySeparatorChar));
                            // The thumbnail stands for the .ewp project with the same base name in
                            // the same folder, e.g. "Birthday\a.png" selects "Birthday\a.ewp". Two
                            // images sharing a base name open the same project.
                            pe.Tag = Path.Combine(Path.GetDirectoryName(files[i]), Path.GetFileNameWithoutExtension(files[i]) + ".ewp");
                            // Focus, not a click, selects the template; see pe_Enter.
                            pe.Enter += new System.EventHandler(this.pe_Enter);
                            pe.DoubleClick += new System.EventHandler(this.pe_DoubleClick);
                            // Added only after its image has loaded, so every entry in _images has
                            // an Image for the disposal loop at the next rebuild.
                            _images.Add(pe);
                        }
                        catch (Exception e)
                        {
                            // A file that fails to load as an image is logged and skipped, so the
                            // rest of the category still shows.
                            Common.CLogger.WriteLog(Common.ELogLevel.ERROR, e.ToString());
                        }
                    }
                }

                // The old controls were already disposed above; clearing the panel drops them
                // before the new set goes in.
                this.spnlMain.Controls.Clear();
                this.spnlMain.Controls.AddRange(_images.ToArray());
                // A new category starts scrolled to the top.
                this.spnlMain.VerticalScroll.Value = 0;
                GC.Collect();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Opens whatever pe_Enter last recorded. If focus did not reach this thumbnail, nothing
        /// opens.
        /// </summary>
        private void pe_DoubleClick(object sender, EventArgs e)
        {
            OpenTemplate();
        }

        private void pe_Enter(object sender, EventArgs e)
        {
            // Selection follows focus, not clicks. Entering a thumbnail makes its project the one
            // opened by OK or double-click.
            _selectedProject = (sender as DevExpress.XtraEditors.PictureEdit).Tag.ToString();

            // Assigned only inside the try, and the catch returns, so it always holds a parsed
            // value when the switch runs.
            DataContract.BackgroundFormatEnum backgroundFormat;
            try
            {
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                // With no resolver, loading the template does not fetch external DTDs or entities.
                xml.XmlResolver = null;
                // Reads the project file named in the thumbnail's Tag, which may not exist; any
                // failure goes to the catch below.
                xml.Load(_selectedProject);
                // The .ewp must hold a /Project/BackgroundFormat element whose text is a
                // BackgroundFormatEnum member name.
                backgroundFormat = (DataContract.BackgroundFormatEnum)Enum.Parse(typeof(DataContract.BackgroundFormatEnum), xml.SelectSingleNode("//Project/BackgroundFormat").InnerText);
            }
            catch (Exception ex)
            {
                // A thumbnail without its project, or a project without a format, is logged and
                // leaves nothing selected.
                _selectedProject = null;
                Common.CLogger.WriteLog(Common.ELogLevel.ERROR, ex.ToString());
                return;
            }
            // Updates the preview picture and its caption to match the project's fold type.
            switch (backgroundFormat)
            {
                case DataContract.BackgroundFormatEnum.QuarterFoldTall:
                // Any other format value is shown as Quarter Fold Tall.
                default:
                    this.pbCardFoldType.Image = Win.Properties.Resources.QuarterFoldTall;
                    this.lblCardFoldTypeComment.Text = "Quarter Fold Tall";
                    break;
                // Each named format has its own picture resource and caption.
                case DataContract.BackgroundFormatEnum.QuarterFoldWide:
                    this.pbCardFoldType.Image = Win.Properties.Resources.QuarterFoldWide;
                    this.lblCardFoldTypeComment.Text = "Quarter Fold Wide";
                    break;
                case DataContract.BackgroundFormatEnum.HalfFoldTall:
                    this.pbCardFoldType.Image = Win.Properties.Resources.HalfFoldTall;
                    this.lblCardFoldTypeComment.Text = "Half Fold Tall";
                    break;
                case DataContract.BackgroundFormatEnum.HalfFoldWide:
                    this.pbCardFoldType.Image = Win.Properties.Resources.HalfFoldWide;
                    this.lblCardFoldTypeComment.Text = "Half Fold Wide";
                    break;
            }
        }

        #endregion

        private void spnlMain_Click(object sender, EventArgs e)
        {
            // Taking focus off the thumbnails lets the next click on one raise Enter again.
            this.spnlMain.Select();
            this.spnlMain.Focus();
        }
    }
}
