using System;
using System.Drawing;

namespace GraphicLibrary
{
   /// <summary>
   /// The outline of a regular polygon inscribed in a circle of the given radius.
   /// </summary>
   [Serializable]
   public class CornerCircleShape : BaseShape
   {
      private int _radius;
      private int _x;
      private int _y;
      private int _cornerCount;

      public int Radius { get { return _radius; } set { _radius = value; } }
      public int X { get { return _x; } set { _x = value; } }
      public int Y { get { return _y; } set { _y = value; } }
      public int CornerCount { get { return _cornerCount; } set { _cornerCount = value; } }

      public CornerCircleShape()
      {
      }

      public CornerCircleShape(Figure figure, int x, int y, int radius, int cornerCount)
         : base(figure)
      {
         X = x;
         Y = y;
         Radius = radius;
         CornerCount = cornerCount;
      }

      /// <summary>
      /// The vertices, the first straight above the centre, each coordinate times scaleX or scaleY
      /// and then offset by left and top.
      /// </summary>
      private PointF[] GetPoints(float left, float top, float scaleX, float scaleY)
      {
         double angle = 2 * Math.PI / CornerCount;
         PointF[] points = new PointF[CornerCount];
         for (int i = 0; i < CornerCount; i++)
         {
            points[i] = new PointF(left + scaleX * (X + Radius * (float)Math.Cos(angle * i - Math.PI / 2)),
               top + scaleY * (Y + Radius * (float)Math.Sin(angle * i - Math.PI / 2)));
         }
         return points;
      }

      public override void Draw(Graphics g)
      {
         g.DrawPolygon(Figure.Pen.Pen, GetPoints(0, 0, 1, 1));
      }

      public override void Draw(Graphics g, int left, int top)
      {
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         {
            g.DrawPolygon(pen, GetPoints(left, top, Common.GraphUtils.Zoom(Figure.ScaleF.Width), Common.GraphUtils.Zoom(Figure.ScaleF.Height)));
         }
      }
   }
}
