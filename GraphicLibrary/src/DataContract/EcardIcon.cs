using System.Drawing;
using System.Drawing.Imaging;
using Common;

namespace DataContract
{
    /// <summary>
    /// A picture on the card.
    /// </summary>
    public class EcardIcon : EcardRectangleBase
    {
        #region Fields

        private string _image;
        private Bitmap _imageBm;

        #endregion

        #region Properties

        /// <summary>
        /// Path of the picture; setting it loads the bitmap, at full quality for export.
        /// </summary>
        public string Image
        {
            get { return _image; }
            set
            {
                _image = value;
                _imageBm = ImageFileProxy.LoadBitmap(value, IsForExport ? ImageQualityEnum.HiQuality : ImageQualityEnum.Regular);
            }
        }

        #endregion

        #region Constructors

        public EcardIcon()
        {
        }

        /// <summary>
        /// A picture at its own size.
        /// </summary>
        public EcardIcon(string imagePath)
        {
            Image = imagePath;
            ResetSize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gives the icon the size of its picture.
        /// </summary>
        public void ResetSize()
        {
            if (_imageBm != null)
                SizeF = _imageBm.Size;
        }

        protected override void DrawContent(Graphics g, RectangleF rect)
        {
            if (_imageBm == null)
                return;
            // Transparent is the alpha the whole picture is drawn with.
            ColorMatrix cm = new ColorMatrix();
            cm.Matrix33 = Transparent / 255f;
            using (ImageAttributes ia = new ImageAttributes())
            {
                ia.SetColorMatrix(cm);
                g.DrawImage(_imageBm, Rectangle.Round(rect), 0, 0, _imageBm.Width, _imageBm.Height, GraphicsUnit.Pixel, ia);
            }
        }

        #endregion
    }
}
