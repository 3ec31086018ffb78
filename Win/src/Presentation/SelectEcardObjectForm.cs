/*
 * Lets the user pick a card object from image files on disk and hands the choice to the MainForm
 * stored in Tag. The constructor fills the type list with the names of the enum that matches the
 * requested graphic type. The category list then shows the subfolders of a path built from the
 * files folder, the Preview quality folder (skipped for shapes) and the selected type. Choosing a
 * category loads every file beneath it as a thumbnail in the scrolling panel. Entering a thumbnail
 * stores its path in _selectedImagePath and starts a background thread that loads a larger
 * preview. The select button, a double-click or the own-image button then calls
 * MainForm.AddEcardObject and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using System.Threading;

namespace Win.Presentation
{
	public partial class SelectEcardObjectForm : XtraForm
	{
		/// <summary>
		/// Gap between thumbnail cells, so each cell is 128 + 10 = 138 pixels wide and high.
		/// </summary>
		private const int IMAGE_BORDER = 10;
		/// <summary>
		/// Side length of the square thumbnail controls; LoadImage also shrinks images to fit
		/// within it.
		/// </summary>
		private const int IMAGE_WIDTH = 128;

		/// <summary>
		/// Stays null until a thumbnail receives focus; this is the path given to MainForm and
		/// compared against by the preview thread.
		/// </summary>
		private string _selectedImagePath = null;
		/// <summary>
		/// Thumbnails now shown in spnlMain; InitImages disposes them and their images before
		/// loading a new category.
		/// </summary>
		private List<PictureEdit> _images = new List<PictureEdit>();

		private DataContract.SelectGraphicTypeEnum _selectGraphicType;

		/// <summary>
		/// InitializeComponent must run first because InitIlbGraphicType fills controls, and the
		/// type must be stored before that call because its switch reads it.
		/// </summary>
		public SelectEcardObjectForm( DataContract.SelectGraphicTypeEnum selectGraphicType )
		{
			InitializeComponent();

			_selectGraphicType = selectGraphicType;

			InitIlbGraphicType();

			if( _selectGraphicType == DataContract.SelectGraphicTypeEnum.Tempate ) 
			{
				btnSelect.Text = "OK";
			}

			// The own-image button and the ratio lock apply only to backgrounds.
			if( _selectGraphicType != DataContract.SelectGraphicTypeEnum.Background )
			{
				btnOwnImage.Visible = false;
				cbLockRatio.Visible = false;
			}
		}

		/// <summary>
		/// Each type name gets the icon at imageIndex in ilTvMain (0 backgrounds, 1 graphics, 2
		/// shapes by key order); Template and Image keep index 0.
		/// </summary>
		private void InitIlbGraphicType()
		{
			List<string> graphicTypeNames = new List<string>();
			int imageIndex = 0;
			switch( _selectGraphicType )
			{
				case DataContract.SelectGraphicTypeEnum.Tempate:
					graphicTypeNames.AddRange( Enum.GetNames( typeof( DataContract.TempateEnum ) ) );
					Text = "Select a Template - Greeting Card";
					break;
				case DataContract.SelectGraphicTypeEnum.Graphic:
					graphicTypeNames.AddRange( Enum.GetNames( typeof( DataContract.GraphicEnum ) ) );
					Text = "Graphics Library";
					imageIndex = 1;
					break;
				case DataContract.SelectGraphicTypeEnum.Background:
					graphicTypeNames.AddRange( Enum.GetNames( typeof( DataContract.BackgroundEnum ) ) );
					Text = "Backgrounds";
					imageIndex = 0;
					break;
				case DataContract.SelectGraphicTypeEnum.Shape:
					graphicTypeNames.AddRange( Enum.GetNames( typeof( DataContract.ShapeEnum ) ) );
					Text = "Select Shape";
					imageIndex = 2;
					break;
				case DataContract.SelectGraphicTypeEnum.Image:
					graphicTypeNames.AddRange( Enum.GetNames( typeof( DataContract.ImageEnum ) ) );
					Text = "Add Image";
					break;
			}

			ilbGraphicType.BeginInit();
			ilbGraphicType.Items.Clear();
			for( int i = 0; i < graphicTypeNames.Count; i++ )
			{
				ilbGraphicType.Items.Add( graphicTypeNames[ i ], 0 );
				ilbGraphicType.Items[ i ].ImageIndex = imageIndex;
			}
			// With only one type there is nothing to choose, so the list is disabled.
			if( ilbGraphicType.Items.Count < 2 ) ilbGraphicType.Enabled = false;

			ilbGraphicType.EndInit();

			FillCategories();
		}


		private void SelectEcardObjectForm_Load( object sender, EventArgs e )
		{
			FillCategories();
		}

		private void ilbGraphicType_SelectedIndexChanged( object sender, EventArgs e )
		{
			FillCategories();
		}

		private void FillCategories()
		{
			// Shapes sit directly under the files folder, while the other types sit under the
			// Preview quality folder. FilesFolder is joined without a separator, so it must end
			// with one.
			string graphicTypePath =
				_selectGraphicType == DataContract.SelectGraphicTypeEnum.Shape ?
				string.Format( "{0}{1}", Common.Config.FilesFolder, ilbGraphicType.SelectedValue ) :
				string.Format( "{0}{1}\\{2}", Common.Config.FilesFolder, Common.ImageQualityEnum.Preview, ilbGraphicType.SelectedValue );

			// The list is cleared even when the folder is missing, which leaves it empty rather
			// than stale.
			lbCategory.Items.Clear();
			if( Directory.Exists( graphicTypePath ) )
			{
				string[] dirs = Directory.GetDirectories( graphicTypePath );
				for( int i = 0; i < dirs.Length; i++ )
				{
					lbCategory.Items.Add( Path.GetFileName( dirs[ i ] ) );
				}
			}
		}

		private void lbCategory_SelectedIndexChanged( object sender, EventArgs e )
		{
			// SelectedValue is null after the list is cleared, so there is nothing to load.
			if( lbCategory.SelectedValue == null ) return;
			string category =
				_selectGraphicType == DataContract.SelectGraphicTypeEnum.Shape ?
				string.Format( "{0}{1}\\{2}", Common.Config.FilesFolder, ilbGraphicType.SelectedValue, lbCategory.SelectedValue ) :
				string.Format( "{0}{1}\\{2}\\{3}", Common.Config.FilesFolder, Common.ImageQualityEnum.Preview, ilbGraphicType.SelectedValue, lbCategory.SelectedValue );

			if( Directory.Exists( category ) )
			{
				InitImages();
				RearrangeImages();
				// Selecting the first thumbnail raises its Enter event, which records its path and
				// starts its preview.
				if( _images.Count > 0 ) _images[ 0 ].Select();
			}
		}

		private void btnSelect_Click( object sender, EventArgs e )
		{
			AddEcardObject();
		}

		/// <summary>
		/// Tag must hold a MainForm; the selected type name and the lock-ratio state go along with
		/// the path.
		/// </summary>
		private void AddEcardObject()
		{
			 (Tag as MainForm).AddEcardObject( _selectedImagePath, _selectGraphicType, ilbGraphicType.SelectedItem.ToString(), cbLockRatio.Checked );
			 Close();
		}

		private void btnCancel_Click( object sender, EventArgs e )
		{
			Close();
		}

		/// <summary>
		/// Clicking empty panel space moves focus off the thumbnails.
		/// </summary>
		private void spnlMain_Click( object sender, EventArgs e )
		{
			spnlMain.Select();
			spnlMain.Focus();
		}

		private void spnlMain_Resize( object sender, EventArgs e )
		{
			RearrangeImages();
		}

		private void RearrangeImages()
		{
			// Column count comes from the panel width, e.g. 552 / 138 = 4 columns, so index 5
			// lands in column 1, row 1 at (138, 138). At least two columns are kept on narrow
			// panels.
			int imagesInRow = spnlMain.Width / ( IMAGE_WIDTH + IMAGE_BORDER );
			imagesInRow = Math.Max( imagesInRow, 2 );
			for( int i = 0; i < _images.Count; i++ )
			{
				_images[ i ].Location = new Point( i % imagesInRow * ( IMAGE_WIDTH + IMAGE_BORDER ), i / imagesInRow * ( IMAGE_WIDTH + IMAGE_BORDER ) );
			}
			spnlMain.PerformLayout();
		}

		private void InitImages()
		{
			// InitImages rebuilds the same category path as the caller so that it can stand alone.
			if( lbCategory.SelectedValue == null ) return;
			string category =
				_selectGraphicType == DataContract.SelectGraphicTypeEnum.Shape ?
				string.Format( "{0}{1}\\{2}", Common.Config.FilesFolder, ilbGraphicType.SelectedValue, lbCategory.SelectedValue ) :
				string.Format( "{0}{1}\\{2}\\{3}", Common.Config.FilesFolder, Common.ImageQualityEnum.Preview, ilbGraphicType.SelectedValue, lbCategory.SelectedValue );

			if( Directory.Exists( category ) )
			{
				string[] extensions = new string[] { "*.*" };
				// The previous category's thumbnails and their pictures are released.
				foreach( PictureEdit old in _images ) { old.Image.Dispose(); old.Dispose(); }
				_images.Clear();

				for( int i = 0; i < extensions.Length; i++ )
				{
					// The single "*.*" pattern with AllDirectories picks up every file in the
					// category and its subfolders.
					string[] imageFiles = Directory.GetFiles( category, extensions[ i ], SearchOption.AllDirectories );
					for( int j = 0; j < imageFiles.Length; j++ )
					{
						try
						{
							PictureEdit pe = new PictureEdit();
							pe.Size = new Size( IMAGE_WIDTH, IMAGE_WIDTH );
							pe.Image = LoadImage( imageFiles[ j ], Common.ImageQualityEnum.Preview );
							pe.Tag = imageFiles[ j ];
							// Both handlers are attached to Enter in this order, so pe_Enter
							// stores the path before pe_Click starts the preview for it.
							pe.Enter += new EventHandler( pe_Enter );
							pe.DoubleClick += new EventHandler( pe_DoubleClick );
							pe.Enter += new EventHandler( pe_Click );
							_images.Add( pe );
						}
						catch(Exception ex)
						{
							// A file that fails to load is logged and skipped, so the other
							// thumbnails still appear.
							Common.CLogger.WriteLog( Common.ELogLevel.ERROR, ex.ToString() );
						}
					}
				}
				// The old controls are removed before the new ones are added, and the scroll
				// position is reset to the top.
				spnlMain.Controls.Clear();
				spnlMain.Controls.AddRange( _images.ToArray() );
				spnlMain.VerticalScroll.Value = 0;
				GC.Collect();
			}
		}

		void pe_Click( object sender, EventArgs e )
		{
			SetPreviewImage( _selectedImagePath );
		}

		/// <summary>
		/// .glo files are drawn through a Figure at its area size, and other files are copied into
		/// a new Bitmap. Results larger than 128 are scaled by the larger ratio: 512x256 gives
		/// scale 4 and a 128x64 thumbnail. The full-size image is then disposed.
		/// </summary>
		private static Image LoadImage( string filePath, Common.ImageQualityEnum imageQuality )
		{
			Image img = null;
			if( filePath.ToLower().EndsWith( ".glo" ) )
			{

				GraphicLibrary.Figure figure = GraphicLibrary.Figure.Load( filePath );
				img = new Bitmap( figure.Area.Width, figure.Area.Height );
				Graphics g = Graphics.FromImage( img );
				try
				{
					figure.Draw( g );
				}
				finally
				{
					if( g != null ) g.Dispose();
				}
			}
			else
			{
				img = new Bitmap( Common.ImageFileProxy.LoadBestQuality( filePath, imageQuality ) );
			}

			if( Math.Max( img.Width, img.Height ) > IMAGE_WIDTH )
			{
				float scale = Math.Max( img.Width / (float)IMAGE_WIDTH, img.Height / (float)IMAGE_WIDTH );
				Image full = img;
				img = img.GetThumbnailImage( (int) ( img.Width / scale ), (int) ( img.Height / scale ), null, new IntPtr() );
				full.Dispose();
			}
			return img;
		}

		void pe_DoubleClick( object sender, EventArgs e )
		{
			AddEcardObject();
		}

		void pe_Enter( object sender, EventArgs e )
		{
			_selectedImagePath = ( ( sender as PictureEdit ) ).Tag.ToString();
		}

		/// <summary>
		/// The preview loads at Regular quality off the UI thread, so large files do not freeze the
		/// dialog. As a background thread it does not keep the process alive.
		/// </summary>
		public void SetPreviewImage( string filename )
		{
			Thread thread = new Thread( new ParameterizedThreadStart( SetPreviewInternal ) );
			thread.IsBackground = true;
			thread.Start( new object[] { filename, Common.ImageQualityEnum.Regular } );
		}

		private void SetPreviewInternal( Object data )
		{
			// The argument array must hold the file name first and the quality second.
			string filename = (string) ( (object[])data)[ 0 ];
			Common.ImageQualityEnum iq = (Common.ImageQualityEnum) ( (object[])data )[ 1 ];

			Image img;
			if( filename.ToLower().EndsWith( ".glo" ) )
			{
				GraphicLibrary.Figure figure = GraphicLibrary.Figure.Load( filename );
				img = new Bitmap( figure.Area.Width, figure.Area.Height );
				Graphics g = Graphics.FromImage( img );
				try
				{
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					figure.Draw( g );
				}
				finally
				{
					if( g != null ) g.Dispose();
				}
			}
			else
			{
				img = new Bitmap( Common.ImageFileProxy.LoadBestQuality( filename, iq ) );
			}
			// The box is set on the UI thread, while the dialog is still open. A preview whose
			// thumbnail has lost the selection meanwhile is dropped, and the one it replaces is released.
			if( IsHandleCreated ) Invoke( new MethodInvoker( delegate
			{
				if( filename != _selectedImagePath ) { img.Dispose(); return; }
				Image old = pbPreview.BackgroundImage;
				( (System.ComponentModel.ISupportInitialize)pbPreview ).BeginInit();
				// An image smaller than the box in both dimensions is centred at its own size; any
				// larger one is zoomed to fit.
				if( img.Width < pbPreview.Width && img.Height < pbPreview.Height ) pbPreview.BackgroundImageLayout = ImageLayout.Center;
				else pbPreview.BackgroundImageLayout = ImageLayout.Zoom;
				pbPreview.BackgroundImage = img;
				( (System.ComponentModel.ISupportInitialize)pbPreview ).EndInit();
				if( old != null ) old.Dispose();
			} ) );
		}

		/// <summary>
		/// Skips the library and sends any chosen file as a Background under the Images type name.
		/// </summary>
		private void btnOwnImage_Click( object sender, EventArgs e )
		{
			if( ofdBackground.ShowDialog() == DialogResult.OK )
			{
				if( !File.Exists( ofdBackground.FileName ) ) return;
				( Tag as MainForm ).AddEcardObject( ofdBackground.FileName, DataContract.SelectGraphicTypeEnum.Background, DataContract.BackgroundEnum.Images.ToString(), cbLockRatio.Checked );
				Close();
			}
		}
	}
}
