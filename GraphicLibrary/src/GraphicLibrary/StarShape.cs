/*
 * Draws a star outline as one closed polygon of alternating outer and inner vertices around X, Y.
 * Both Draw overloads get their points from GetPoints. The second overload also scales the points
 * by the figure's zoomed ScaleF, offsets them by left and top, and widens a temporary pen by the
 * same scale.
 */
using System;
using System.Drawing;

namespace GraphicLibrary
{
   /// <summary>
   /// The outline of a star with CornerCount tips around the centre X, Y.
   /// </summary>
   [Serializable]
   public class StarShape : BaseShape
   {
      private int _outerRadius;
      private int _innerRadius;
      private int _x;
      private int _y;
      private int _cornerCount;

      public int OuterRadius { get { return _outerRadius; } set { _outerRadius = value; } }
      public int InnerRadius { get { return _innerRadius; } set { _innerRadius = value; } }
      public int X { get { return _x; } set { _x = value; } }
      public int Y { get { return _y; } set { _y = value; } }
      public int CornerCount { get { return _cornerCount; } set { _cornerCount = value; } }

      public StarShape()
      {
      }

      public StarShape(Figure figure, int x, int y, int outerRadius, int innerRadius, int cornerCount)
         : base(figure)
      {
         X = x;
         Y = y;
         OuterRadius = outerRadius;
         InnerRadius = innerRadius;
         CornerCount = cornerCount;
      }

      /// <summary>
      /// Outer and inner vertices in turn, the first tip straight above the centre, each coordinate
      /// times scaleX or scaleY and then offset by left and top.
      /// </summary>
      private PointF[] GetPoints(float left, float top, float scaleX, float scaleY)
      {
         // Outer and inner vertices sit half a step apart. With CornerCount 5 the step is 72
         // degrees, so a vertex falls every 36 degrees.
         double step = Math.PI * 2 / CornerCount;
         PointF[] points = new PointF[CornerCount * 2];
         for (int k = 0; k < CornerCount * 2; k++)
         {
            int radius = k % 2 == 0 ? OuterRadius : InnerRadius;
            // Even k takes OuterRadius. At k = 0, cos gives 0 and sin gives -1, so the first tip
            // is (X, Y - OuterRadius).
            points[k] = new PointF(left + scaleX * (X + radius * (float)Math.Cos(step * k / 2 - Math.PI / 2)),
               top + scaleY * (Y + radius * (float)Math.Sin(step * k / 2 - Math.PI / 2)));
         }
         return points;
      }

      public override void Draw(Graphics g)
      {
         g.DrawPolygon(Figure.Pen.Pen, GetPoints(0, 0, 1, 1));
      }

      public override void Draw(Graphics g, int left, int top)
      {
         // Pen width is the figure pen width times the mean of both scale factors times the zoom.
         // Width 2 with scales 1 and 3 at zoom 1 gives 4.
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         {
            g.DrawPolygon(pen, GetPoints(left, top, Common.GraphUtils.Zoom(Figure.ScaleF.Width), Common.GraphUtils.Zoom(Figure.ScaleF.Height)));
         }
      }
   }
}
