using System.Drawing;
using Common;
using GraphicLibrary;

namespace DataContract
{
    /// <summary>
    /// A figure from a .glo file, drawn in EcardColor at the object's size.
    /// </summary>
    public class EcardShape : EcardRectangleBase
    {
        #region Fields

        private string _figurePath;
        private Figure _figure;

        #endregion

        #region Properties

        /// <summary>
        /// Path of the .glo file; setting it loads the figure.
        /// </summary>
        public string FigurePath
        {
            get { return _figurePath; }
            set
            {
                _figurePath = value;
                _figure = Figure.Load(value);
            }
        }

        #endregion

        #region Constructors

        public EcardShape()
        {
        }

        /// <summary>
        /// A figure at its own size.
        /// </summary>
        public EcardShape(string figurePath)
        {
            FigurePath = figurePath;
            ResetSize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gives the shape the size of its figure.
        /// </summary>
        public void ResetSize()
        {
            SizeF = _figure.Area;
        }

        protected override void DrawContent(Graphics g, RectangleF rect)
        {
            Color color = Color.FromArgb(Transparent, EcardColor.Color);
            _figure.Pen.Pen.Color = color;
            ((SolidBrush)_figure.Brush.Brush).Color = color;
            // The figure's shapes zoom by themselves, so it is scaled to the unzoomed size.
            _figure.Resize(GraphUtils.UnZoom(rect.Width), GraphUtils.UnZoom(rect.Height));
            _figure.Draw(g, (int)rect.X, (int)rect.Y);
        }

        #endregion
    }
}
