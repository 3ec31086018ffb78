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
         // Each rectangle is a 2r square centred on a corner.
         rectangles.Add(new Rectangle(left-radius, top-radius, 2*radius, 2*radius));
      }

      /// <summary>
      /// This fills a rectangle grown by Radius on every side plus four corner squares, so the
      /// result is a square-cornered block, not a rounded one.
      /// </summary>
      public override void Draw(Graphics g)
      {
         g.FillRectangles(Figure.Brush.Brush, GetRectangles(0,0).ToArray());
      }

      private List<Rectangle> GetRectangles(int startX, int startY)
      {
         int left = this.X + startX;
         int top = this.Y + startY;
         int right = this.X + startX + this.Width;
         int bottom = this.Y + startY + this.Height;
         int radius = this.Radius;
         List<Rectangle> rectangles = new List<Rectangle>();
         rectangles.Add(new Rectangle(left - radius, top - radius, 2 * radius + Width, 2 * radius + Height));
         MakeRectangle(rectangles, left, top, radius);
         MakeRectangle(rectangles, left, bottom, radius);
         MakeRectangle(rectangles, right, top, radius);
         MakeRectangle(rectangles, right, bottom, radius);
         return rectangles;
      }


      /// <summary>
      /// The zoomed path fills only the plain X,Y,Width,Height rectangle; Radius is ignored and the
      /// offset is scaled along with the position.
      /// </summary>
      public override void Draw(Graphics g, int left, int top)
      {
         using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
         {
            PointF[] points = 
            {
               Common.GraphUtils.Zoom(new PointF((left+X) * Figure.ScaleF.Width, (top+Y) * Figure.ScaleF.Height)),
               Common.GraphUtils.Zoom(new PointF((left + X + Width) * Figure.ScaleF.Width, (top + Y) * Figure.ScaleF.Height)),
               Common.GraphUtils.Zoom(new PointF((left + X) * Figure.ScaleF.Width, (top + Y + Height) * Figure.ScaleF.Height)),
               Common.GraphUtils.Zoom(new PointF((left + X + Width) * Figure.ScaleF.Width, (top + Y + Height) * Figure.ScaleF.Height)),
            };

            // The points are ordered TL, TR, BL, BR, so the path goes TL→TR→BR→BL to stay a simple
            // outline.
            path.AddLine(points[0], points[1]);
            path.AddLine(points[1], points[3]);
            path.AddLine(points[3], points[2]);
            path.AddLine(points[2], points[0]);
            path.CloseFigure();

            g.FillPath(Figure.Brush.Brush, path);
         }
      }
   }
}
