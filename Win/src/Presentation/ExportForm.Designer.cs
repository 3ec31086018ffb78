namespace Win.Presentation
{
    partial class ExportForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.sfdExport = new System.Windows.Forms.SaveFileDialog();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.ddlImageQuality = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblImageQuality = new DevExpress.XtraEditors.LabelControl();
            this.lblPaperSize = new DevExpress.XtraEditors.LabelControl();
            this.ddlPaperSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDownload = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnMovie = new DevExpress.XtraEditors.SimpleButton();
            this.btnPdf = new DevExpress.XtraEditors.SimpleButton();
            this.btnImage = new DevExpress.XtraEditors.SimpleButton();
            this.tmrDownload = new System.Windows.Forms.Timer(this.components);
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.pdImage = new System.Windows.Forms.PrintDialog();
            this.lblBorder = new DevExpress.XtraEditors.LabelControl();
            this.seTopBottom = new DevExpress.XtraEditors.SpinEdit();
            this.seLeftRight = new DevExpress.XtraEditors.SpinEdit();
            this.lblTopBottom = new DevExpress.XtraEditors.LabelControl();
            this.lblLeftRight = new DevExpress.XtraEditors.LabelControl();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ddlImageQuality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPaperSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seTopBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLeftRight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pbDownload
            // 
            this.pbDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDownload.Location = new System.Drawing.Point(104, 13);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(399, 23);
            this.pbDownload.TabIndex = 4;
            this.pbDownload.Visible = false;
            // 
            // ddlImageQuality
            // 
            this.ddlImageQuality.EditValue = "Hi (300 dpi)";
            this.ddlImageQuality.Location = new System.Drawing.Point(104, 47);
            this.ddlImageQuality.Name = "ddlImageQuality";
            this.ddlImageQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlImageQuality.Properties.Items.AddRange(new object[] {
            "Low (72 dpi)",
            "Med (96 dpi)",
            "Hi (150 dpi)",
            "Max (300 dpi)"});
            this.ddlImageQuality.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddlImageQuality.Size = new System.Drawing.Size(118, 20);
            this.ddlImageQuality.TabIndex = 5;
            this.ddlImageQuality.SelectedIndexChanged += new System.EventHandler(this.ddlImageQuality_SelectedIndexChanged);
            // 
            // lblImageQuality
            // 
            this.lblImageQuality.Location = new System.Drawing.Point(13, 50);
            this.lblImageQuality.Name = "lblImageQuality";
            this.lblImageQuality.Size = new System.Drawing.Size(65, 13);
            this.lblImageQuality.TabIndex = 6;
            this.lblImageQuality.Text = "Image quality";
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.Location = new System.Drawing.Point(13, 76);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(49, 13);
            this.lblPaperSize.TabIndex = 8;
            this.lblPaperSize.Text = "Paper size";
            // 
            // ddlPaperSize
            // 
            this.ddlPaperSize.EditValue = "Letter (8.5 x 11)";
            this.ddlPaperSize.Location = new System.Drawing.Point(104, 73);
            this.ddlPaperSize.Name = "ddlPaperSize";
            this.ddlPaperSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlPaperSize.Properties.Items.AddRange(new object[] {
            "Letter (8.5 x 11)",
            "A4 (8.27 x 11.69)",
            "Executive (7.25 x 10.5)"});
            this.ddlPaperSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddlPaperSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ddlPaperSize.Size = new System.Drawing.Size(118, 20);
            this.ddlPaperSize.TabIndex = 7;
            this.ddlPaperSize.SelectedIndexChanged += new System.EventHandler(this.ddlPaperSize_SelectedIndexChanged);
            // 
            // lblDownload
            // 
            this.lblDownload.Location = new System.Drawing.Point(13, 18);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(61, 13);
            this.lblDownload.TabIndex = 9;
            this.lblDownload.Text = "Downloading";
            this.lblDownload.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::Win.Properties.Resources.cancel1;
            this.btnClose.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(405, 113);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(98, 50);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMovie
            // 
            this.btnMovie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMovie.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnMovie.Appearance.Options.UseFont = true;
            this.btnMovie.Image = global::Win.Properties.Resources.movie;
            this.btnMovie.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnMovie.Location = new System.Drawing.Point(274, 113);
            this.btnMovie.Name = "btnMovie";
            this.btnMovie.Size = new System.Drawing.Size(125, 50);
            this.btnMovie.TabIndex = 2;
            this.btnMovie.Text = "To Movie";
            this.btnMovie.Click += new System.EventHandler(this.btnMovie_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPdf.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPdf.Appearance.Options.UseFont = true;
            this.btnPdf.Image = global::Win.Properties.Resources.pdf;
            this.btnPdf.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPdf.Location = new System.Drawing.Point(143, 113);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(125, 50);
            this.btnPdf.TabIndex = 1;
            this.btnPdf.Text = "To PDF";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnImage
            // 
            this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImage.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnImage.Appearance.Options.UseFont = true;
            this.btnImage.Image = global::Win.Properties.Resources.image;
            this.btnImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnImage.Location = new System.Drawing.Point(12, 113);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(125, 50);
            this.btnImage.TabIndex = 0;
            this.btnImage.Text = "To Image";
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // tmrDownload
            // 
            this.tmrDownload.Interval = 1000;
            this.tmrDownload.Tick += new System.EventHandler(this.tmrDownload_Tick);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Image = global::Win.Properties.Resources.print_38x32;
            this.btnPrint.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPrint.Location = new System.Drawing.Point(12, 113);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(125, 50);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEmail.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnEmail.Appearance.Options.UseFont = true;
            this.btnEmail.Image = global::Win.Properties.Resources.send_e_mail_38x32;
            this.btnEmail.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnEmail.Location = new System.Drawing.Point(12, 113);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(125, 50);
            this.btnEmail.TabIndex = 11;
            this.btnEmail.Text = "Email";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // pdImage
            // 
            this.pdImage.UseEXDialog = true;
            // 
            // lblBorder
            // 
            this.lblBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBorder.Location = new System.Drawing.Point(315, 50);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new System.Drawing.Size(41, 13);
            this.lblBorder.TabIndex = 12;
            this.lblBorder.Text = "Borders:";
            // 
            // seTopBottom
            // 
            this.seTopBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.seTopBottom.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seTopBottom.Location = new System.Drawing.Point(444, 47);
            this.seTopBottom.Name = "seTopBottom";
            this.seTopBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seTopBottom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seTopBottom.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.seTopBottom.Properties.Mask.EditMask = "[0-2]{1}.[0-9]{1}";
            this.seTopBottom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.seTopBottom.Properties.MaxLength = 2;
            this.seTopBottom.Properties.MaxValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.seTopBottom.Size = new System.Drawing.Size(59, 20);
            this.seTopBottom.TabIndex = 24;
            // 
            // seLeftRight
            // 
            this.seLeftRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.seLeftRight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seLeftRight.Location = new System.Drawing.Point(444, 73);
            this.seLeftRight.Name = "seLeftRight";
            this.seLeftRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seLeftRight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seLeftRight.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.seLeftRight.Properties.Mask.EditMask = "[0-2]{1}.[0-9]{1}";
            this.seLeftRight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.seLeftRight.Properties.MaxLength = 2;
            this.seLeftRight.Properties.MaxValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.seLeftRight.Size = new System.Drawing.Size(59, 20);
            this.seLeftRight.TabIndex = 25;
            // 
            // lblTopBottom
            // 
            this.lblTopBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTopBottom.Location = new System.Drawing.Point(373, 50);
            this.lblTopBottom.Name = "lblTopBottom";
            this.lblTopBottom.Size = new System.Drawing.Size(62, 13);
            this.lblTopBottom.TabIndex = 26;
            this.lblTopBottom.Tag = "";
            this.lblTopBottom.Text = "Top / Bottom";
            // 
            // lblLeftRight
            // 
            this.lblLeftRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLeftRight.Location = new System.Drawing.Point(373, 76);
            this.lblLeftRight.Name = "lblLeftRight";
            this.lblLeftRight.Size = new System.Drawing.Size(54, 13);
            this.lblLeftRight.TabIndex = 27;
            this.lblLeftRight.Tag = "";
            this.lblLeftRight.Text = "Left / Right";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(310, 70);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(46, 23);
            this.btnPreview.TabIndex = 28;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // ExportForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(516, 205);
            this.ControlBox = false;
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.lblLeftRight);
            this.Controls.Add(this.lblTopBottom);
            this.Controls.Add(this.seLeftRight);
            this.Controls.Add(this.seTopBottom);
            this.Controls.Add(this.lblBorder);
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.lblPaperSize);
            this.Controls.Add(this.ddlPaperSize);
            this.Controls.Add(this.lblImageQuality);
            this.Controls.Add(this.ddlImageQuality);
            this.Controls.Add(this.pbDownload);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMovie);
            this.Controls.Add(this.btnPdf);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnEmail);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Ecard";
            this.Load += new System.EventHandler(this.ExportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ddlImageQuality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPaperSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seTopBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLeftRight.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnImage;
        private DevExpress.XtraEditors.SimpleButton btnPdf;
        private DevExpress.XtraEditors.SimpleButton btnMovie;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.SaveFileDialog sfdExport;
        private System.Windows.Forms.ProgressBar pbDownload;
        private DevExpress.XtraEditors.ComboBoxEdit ddlImageQuality;
        private DevExpress.XtraEditors.LabelControl lblImageQuality;
        private DevExpress.XtraEditors.LabelControl lblPaperSize;
        private DevExpress.XtraEditors.ComboBoxEdit ddlPaperSize;
        private DevExpress.XtraEditors.LabelControl lblDownload;
        private System.Windows.Forms.Timer tmrDownload;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private System.Windows.Forms.PrintDialog pdImage;
        private DevExpress.XtraEditors.LabelControl lblBorder;
        private DevExpress.XtraEditors.SpinEdit seTopBottom;
        private DevExpress.XtraEditors.SpinEdit seLeftRight;
        private DevExpress.XtraEditors.LabelControl lblTopBottom;
        private DevExpress.XtraEditors.LabelControl lblLeftRight;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
    }
}
