/*
 * Fills the rectangle X, Y, Width, Height with the figure's brush. Draw(g) paints those figure
 * units as stored, while Draw(g, left, top) scales them per axis by ScaleF, passes them through
 * Common.GraphUtils.Zoom and adds left and top to the position only.
 */
using System.Drawing;

namespace GraphicLibrary
{
   [System.Serializable]
   public class FillRectangleShape : BaseShape
   {
      private int _x;
      private int _y;
      private int _width;
      private int _height;

      public int X { get { return _x; } set { _x = value; } }
      public int Y { get { return _y; } set { _y = value; } }
      public int Width { get { return _width; } set { _width = value; } }
      public int Height { get { return _height; } set { _height = value; } }

      public FillRectangleShape()
      {
      }

      public FillRectangleShape(Figure figure, int x, int y, int width, int height)
         : base(figure)
      {
         X = x;
         Y = y;
         Width = width;
         Height = height;
      }

      public override void Draw(Graphics g)
      {
         // Stored units go straight to GDI+; the figure's brush is used here and not disposed.
         g.FillRectangle(Figure.Brush.Brush, X, Y, Width, Height);
      }

      /// <summary>
      /// Position and size are scaled by ScaleF and zoomed; only then is the offset added.
      /// </summary>
      public override void Draw(Graphics g, int left, int top)
      {
         // For example, Y 5, Height 40 and ScaleF.Height 0.5 give a top of top + Zoom(2.5) and a
         // height of Zoom(20).
         g.FillRectangle(Figure.Brush.Brush, left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y),
            Common.GraphUtils.Zoom(Figure.ScaleF.Width * Width), Common.GraphUtils.Zoom(Figure.ScaleF.Height * Height));
      }
   }
}
