namespace Win.Presentation
{
	partial class SelectEcardObjectForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SelectEcardObjectForm ) );
			this.ilTvMain = new System.Windows.Forms.ImageList( this.components );
			this.ilbGraphicType = new DevExpress.XtraEditors.ImageListBoxControl();
			this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
			this.pbPreview = new System.Windows.Forms.PictureBox();
			this.lbCategory = new DevExpress.XtraEditors.ListBoxControl();
			this.lblGraphicType = new DevExpress.XtraEditors.LabelControl();
			this.lblCategory = new DevExpress.XtraEditors.LabelControl();
			this.lblImage = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.spnlMain = new DevExpress.XtraEditors.XtraScrollableControl();
			this.btnOwnImage = new DevExpress.XtraEditors.SimpleButton();
			this.ofdBackground = new System.Windows.Forms.OpenFileDialog();
			this.cbLockRatio = new DevExpress.XtraEditors.CheckEdit();
			( (System.ComponentModel.ISupportInitialize)( this.ilbGraphicType ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.pbPreview ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.lbCategory ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.cbLockRatio.Properties ) ).BeginInit();
			this.SuspendLayout();
			// 
			// ilTvMain
			// 
			this.ilTvMain.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "ilTvMain.ImageStream" ) ) );
			this.ilTvMain.TransparentColor = System.Drawing.Color.Transparent;
			this.ilTvMain.Images.SetKeyName( 0, "backgrounds_64x64.png" );
			this.ilTvMain.Images.SetKeyName( 1, "graphics_64x64.bmp" );
			this.ilTvMain.Images.SetKeyName( 2, "shapes_64x64.png" );
			// 
			// ilbGraphicType
			// 
			this.ilbGraphicType.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.ilbGraphicType.ImageList = this.ilTvMain;
			this.ilbGraphicType.Location = new System.Drawing.Point( 12, 31 );
			this.ilbGraphicType.Name = "ilbGraphicType";
			this.ilbGraphicType.Size = new System.Drawing.Size( 128, 337 );
			this.ilbGraphicType.TabIndex = 1;
			this.ilbGraphicType.SelectedIndexChanged += new System.EventHandler( this.ilbGraphicType_SelectedIndexChanged );
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSelect.Location = new System.Drawing.Point( 578, 636 );
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size( 124, 23 );
			this.btnSelect.TabIndex = 6;
			this.btnSelect.Text = "Add to card";
			this.btnSelect.Click += new System.EventHandler( this.btnSelect_Click );
			// 
			// pbPreview
			// 
			this.pbPreview.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.pbPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pbPreview.Location = new System.Drawing.Point( 12, 374 );
			this.pbPreview.Name = "pbPreview";
			this.pbPreview.Size = new System.Drawing.Size( 256, 256 );
			this.pbPreview.TabIndex = 9;
			this.pbPreview.TabStop = false;
			// 
			// lbCategory
			// 
			this.lbCategory.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.lbCategory.Location = new System.Drawing.Point( 146, 31 );
			this.lbCategory.Name = "lbCategory";
			this.lbCategory.Size = new System.Drawing.Size( 128, 337 );
			this.lbCategory.TabIndex = 3;
			this.lbCategory.SelectedIndexChanged += new System.EventHandler( this.lbCategory_SelectedIndexChanged );
			// 
			// lblGraphicType
			// 
			this.lblGraphicType.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
			this.lblGraphicType.Appearance.Options.UseFont = true;
			this.lblGraphicType.Location = new System.Drawing.Point( 12, 12 );
			this.lblGraphicType.Name = "lblGraphicType";
			this.lblGraphicType.Size = new System.Drawing.Size( 125, 13 );
			this.lblGraphicType.TabIndex = 0;
			this.lblGraphicType.Text = "1. Select Graphic Type";
			// 
			// lblCategory
			// 
			this.lblCategory.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
			this.lblCategory.Appearance.Options.UseFont = true;
			this.lblCategory.Location = new System.Drawing.Point( 143, 12 );
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size( 103, 13 );
			this.lblCategory.TabIndex = 2;
			this.lblCategory.Text = "2. Select Category";
			// 
			// lblImage
			// 
			this.lblImage.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
			this.lblImage.Appearance.Options.UseFont = true;
			this.lblImage.Location = new System.Drawing.Point( 280, 12 );
			this.lblImage.Name = "lblImage";
			this.lblImage.Size = new System.Drawing.Size( 88, 13 );
			this.lblImage.TabIndex = 4;
			this.lblImage.Text = "3. Select Image";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point( 708, 636 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 124, 23 );
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// spnlMain
			// 
			this.spnlMain.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.spnlMain.FireScrollEventOnMouseWheel = true;
			this.spnlMain.Location = new System.Drawing.Point( 280, 31 );
			this.spnlMain.Name = "spnlMain";
			this.spnlMain.Size = new System.Drawing.Size( 552, 599 );
			this.spnlMain.TabIndex = 5;
			this.spnlMain.Click += new System.EventHandler( this.spnlMain_Click );
			this.spnlMain.Resize += new System.EventHandler( this.spnlMain_Resize );
			// 
			// btnOwnImage
			// 
			this.btnOwnImage.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnOwnImage.Location = new System.Drawing.Point( 12, 636 );
			this.btnOwnImage.Name = "btnOwnImage";
			this.btnOwnImage.Size = new System.Drawing.Size( 206, 23 );
			this.btnOwnImage.TabIndex = 10;
			this.btnOwnImage.Text = "Background from own image";
			this.btnOwnImage.Click += new System.EventHandler( this.btnOwnImage_Click );
			// 
			// ofdBackground
			// 
			this.ofdBackground.Filter = "Image Files (*.jpg;*.png;*.tiff;*.bmp;*.gif) | *.jpg;*.png;*.tiff;*.bmp;*.gif; | All Files (*.*) | *.*";
			// 
			// cbLockRatio
			// 
			this.cbLockRatio.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.cbLockRatio.EditValue = true;
			this.cbLockRatio.Location = new System.Drawing.Point( 224, 639 );
			this.cbLockRatio.Name = "cbLockRatio";
			this.cbLockRatio.Properties.Caption = "Lock Ratio";
			this.cbLockRatio.Size = new System.Drawing.Size( 78, 19 );
			this.cbLockRatio.TabIndex = 89;
			// 
			// SelectEcardObjectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size( 844, 670 );
			this.Controls.Add( this.cbLockRatio );
			this.Controls.Add( this.btnOwnImage );
			this.Controls.Add( this.spnlMain );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.lblImage );
			this.Controls.Add( this.lblCategory );
			this.Controls.Add( this.lblGraphicType );
			this.Controls.Add( this.lbCategory );
			this.Controls.Add( this.pbPreview );
			this.Controls.Add( this.btnSelect );
			this.Controls.Add( this.ilbGraphicType );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 852, 697 );
			this.Name = "SelectEcardObjectForm";
			this.ShowInTaskbar = false;
			this.Text = "SelectEcardObjectForm";
			this.Load += new System.EventHandler( this.SelectEcardObjectForm_Load );
			( (System.ComponentModel.ISupportInitialize)( this.ilbGraphicType ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.pbPreview ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.lbCategory ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.cbLockRatio.Properties ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.ImageList ilTvMain;
		private DevExpress.XtraEditors.ImageListBoxControl ilbGraphicType;
		private DevExpress.XtraEditors.SimpleButton btnSelect;
		private System.Windows.Forms.PictureBox pbPreview;
		private DevExpress.XtraEditors.ListBoxControl lbCategory;
		private DevExpress.XtraEditors.LabelControl lblGraphicType;
		private DevExpress.XtraEditors.LabelControl lblCategory;
		private DevExpress.XtraEditors.LabelControl lblImage;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.XtraScrollableControl spnlMain;
		private DevExpress.XtraEditors.SimpleButton btnOwnImage;
		private System.Windows.Forms.OpenFileDialog ofdBackground;
		private DevExpress.XtraEditors.CheckEdit cbLockRatio;
	}
}
