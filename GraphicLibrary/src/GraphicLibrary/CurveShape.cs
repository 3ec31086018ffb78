/*
 * Draws a curve through stored integer points as a GDI+ cardinal spline, either at the stored
 * coordinates with the figure's pen or scaled by the figure's ScaleF, zoomed and offset.
 */
using System.Drawing;

namespace GraphicLibrary
{
   [System.Serializable]
   public class CurveShape : BaseShape
   {
      private Point[] _points;
      public Point[] Points
      {
         get { return _points; }
         set { _points = value; }
      }

      public CurveShape()
      {
      }

      public CurveShape(Figure figure, Point[] points)
         : base(figure)
      {
         Points = points;
      }

      public override void Draw(Graphics g)
      {
         g.DrawCurve(Figure.Pen.Pen, Points);
      }

      public override void Draw(Graphics g, int left, int top)
      {
         // The pen width is the mean of the two scale factors times the zoom, so the line thickens
         // with the figure.
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         {
            PointF[] pointsF = new PointF[Points.Length];
            // Adding a Size to a PointF shifts it by left and top; this happens after scaling and
            // zoom, so the offset itself is never scaled.
            var offset = new Size(left, top);
            for (int i = 0; i < Points.Length; i++)
            {
               pointsF[i] = new PointF(
                  Common.GraphUtils.Zoom(Figure.ScaleF.Width * Points[i].X),
                  Common.GraphUtils.Zoom(Figure.ScaleF.Height * Points[i].Y)) + offset;
            }

            g.DrawCurve(pen, pointsF);
         }
      }
   }
}
