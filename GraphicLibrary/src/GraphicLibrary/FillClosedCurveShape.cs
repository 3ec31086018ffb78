/*
 * Fills a closed cardinal curve through the stored points with the owning figure's brush.
 */
using System.Drawing;

namespace GraphicLibrary
{
   [System.Serializable]
   public class FillClosedCurveShape : BaseShape
   {
      private Point[] _points;
      public Point[] Points
      {
         get { return _points; }
         set { _points = value; }
      }

      public FillClosedCurveShape()
      {
      }

      public FillClosedCurveShape(Figure figure, Point[] points)
         : base(figure)
      {
         Points = points;
      }

      /// <summary>
      /// Uses the points as stored, with no ScaleF, zoom or offset applied.
      /// </summary>
      public override void Draw(Graphics g)
      {
         g.FillClosedCurve(Figure.Brush.Brush, Points);
      }


      public override void Draw(Graphics g, int left, int top)
      {
         // Each point is multiplied by the figure's ScaleF on its axis, passed through
         // GraphUtils.Zoom, then shifted by (left, top); e.g. ScaleF 2 turns X=10 into 20 before
         // zoom.
         PointF[] pointsF = new PointF[Points.Length];
         var offset = new Size(left, top);
         for (int i = 0; i < Points.Length; i++)
         {
            pointsF[i] = new PointF(
               Common.GraphUtils.Zoom(Figure.ScaleF.Width * Points[i].X),
               Common.GraphUtils.Zoom(Figure.ScaleF.Height * Points[i].Y)) + offset;
         }

         g.FillClosedCurve(Figure.Brush.Brush, pointsF);
      }
   }
}
