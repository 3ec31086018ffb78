/*
 * Outlines a rectangle with rounded corners using the figure's pen. GetPath builds the outline for
 * a given offset and per-axis scale, and Draw(g) calls it with no offset and scale 1. Draw(g,
 * left, top) calls it with the zoomed ScaleF factors and strokes with a temporary pen widened by
 * the same scale. Each path is disposed after drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GraphicLibrary
{
   /// <summary>
   /// The outline of the rectangle X, Y, Width, Height with corners rounded by Radius.
   /// </summary>
   [System.Serializable]
   public class RoundRectangleShape : BaseShape
   {
      private int _x;
      private int _y;
      private int _width;
      private int _height;
      private int _radius;

      public int X { get { return _x; } set { _x = value; } }
      public int Y { get { return _y; } set { _y = value; } }
      public int Width { get { return _width; } set { _width = value; } }
      public int Height { get { return _height; } set { _height = value; } }
      public int Radius { get { return _radius; } set { _radius = value; } }

      public RoundRectangleShape()
      {
      }

      public RoundRectangleShape(Figure figure, int x, int y, int width, int height, int radius)
         : base(figure)
      {
         X = x;
         Y = y;
         Width = width;
         Height = height;
         Radius = radius;
      }

      /// <summary>
      /// The outline path with each coordinate times scaleX or scaleY and then offset by left and
      /// top; a Radius of 0 gives a plain rectangle (GDI+ rejects arcs of size 0).
      /// </summary>
      private GraphicsPath GetPath(float left, float top, float scaleX, float scaleY)
      {
         float x = left + scaleX * X;
         float y = top + scaleY * Y;
         float w = scaleX * Width;
         float h = scaleY * Height;
         // Each corner arc is cut from an ellipse whose box is twice Radius on each axis, so the
         // corner's radii come out as scaleX * Radius and scaleY * Radius.
         float dx = scaleX * 2 * Radius;
         float dy = scaleY * 2 * Radius;
         GraphicsPath path = new GraphicsPath();
         if (Radius == 0)
         {
            path.AddRectangle(new RectangleF(x, y, w, h));
            return path;
         }
         // The arcs go clockwise from top-left (start 180) to top-right (270), bottom-right (0)
         // and bottom-left (90), and GDI+ joins each arc to the next with a straight side. With X
         // 10, Y 10, Width 100, Height 50 and Radius 5 at scale 1, the arc boxes start at (10,10),
         // (100,10), (100,50) and (10,50).
         path.AddArc(x, y, dx, dy, 180, 90);
         path.AddArc(x + w - dx, y, dx, dy, 270, 90);
         path.AddArc(x + w - dx, y + h - dy, dx, dy, 0, 90);
         path.AddArc(x, y + h - dy, dx, dy, 90, 90);
         // Closes the left side by joining the last arc back to the first.
         path.CloseFigure();
         return path;
      }

      public override void Draw(Graphics g)
      {
         using (GraphicsPath path = GetPath(0, 0, 1, 1))
         {
            g.DrawPath(Figure.Pen.Pen, path);
         }
      }

      public override void Draw(Graphics g, int left, int top)
      {
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         using (GraphicsPath path = GetPath(left, top, Common.GraphUtils.Zoom(Figure.ScaleF.Width), Common.GraphUtils.Zoom(Figure.ScaleF.Height)))
         {
            g.DrawPath(pen, path);
         }
      }
   }
}
