using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace GraphicLibrary
{
   [System.Serializable]
   public class FillRoundRectangleShape : BaseShape
   {
      private int _x;
      private int _y;
      private int _width;
      private int _height;
      private int _radius;

      public int X
      {
         get { return _x; }
         set { _x = value; }
      }

      public int Y
      {
         get { return _y; }
         set { _y = value; }
      }

      public int Width
      {
         get { return _width; }
         set { _width = value; }
      }

      public int Height
      {
         get { return _height; }
         set { _height = value; }
      }

      public int Radius
      {
         get { return _radius; }
         set { _radius = value; }
      }

      public FillRoundRectangleShape()
      {
      }

      public FillRoundRectangleShape(Figure figure, int x, int y, int width, int height, int radius)
         : base(figure)
      {
         X = x;
         Y = y;
         Width = width;
         Height = height;
         Radius = radius;
      }

      private void MakeRectangle(List<Rectangle> rectangles, int left, int top, int radius)
      {
         // Each rectangle is a 2r square centred on a corner arc's centre: the bounds of its circle.
         rectangles.Add(new Rectangle(left-radius, top-radius, 2*radius, 2*radius));
      }

      /// <summary>
      /// This fills two crossed rectangles, each inset by Radius on one axis, and a circle in each
      /// corner, which gives the rectangle with rounded corners.
      /// </summary>
      public override void Draw(Graphics g)
      {
         List<Rectangle> rectangles = GetRectangles(0,0);
         g.FillRectangles(Figure.Brush.Brush, rectangles.GetRange(0, 2).ToArray());
         for (int i = 2; i < rectangles.Count; i++)
            g.FillEllipse(Figure.Brush.Brush, rectangles[i]);
      }

      private List<Rectangle> GetRectangles(int startX, int startY)
      {
         int left = this.X + startX;
         int top = this.Y + startY;
         int right = this.X + startX + this.Width;
         int bottom = this.Y + startY + this.Height;
         int radius = this.Radius;
         List<Rectangle> rectangles = new List<Rectangle>();
         rectangles.Add(new Rectangle(left + radius, top, Width - 2 * radius, Height));
         rectangles.Add(new Rectangle(left, top + radius, Width, Height - 2 * radius));
         MakeRectangle(rectangles, left + radius, top + radius, radius);
         MakeRectangle(rectangles, left + radius, bottom - radius, radius);
         MakeRectangle(rectangles, right - radius, top + radius, radius);
         MakeRectangle(rectangles, right - radius, bottom - radius, radius);
         return rectangles;
      }


      /// <summary>
      /// Draw(g) under a transform that scales by ScaleF and zooms, then offsets by left and top.
      /// </summary>
      public override void Draw(Graphics g, int left, int top)
      {
         GraphicsState state = g.Save();
         using (Matrix m = new Matrix(Common.GraphUtils.Zoom(Figure.ScaleF.Width), 0, 0, Common.GraphUtils.Zoom(Figure.ScaleF.Height), left, top))
            g.MultiplyTransform(m);
         Draw(g);
         g.Restore(state);
      }
   }
}
