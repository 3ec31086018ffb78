/*
 * Fills the polygon through Points with the figure's brush. Draw(g) hands the integer points to
 * GDI+ as stored, while Draw(g, left, top) builds a float copy and scales and zooms each point
 * before offsetting it.
 */
using System.Drawing;

namespace GraphicLibrary
{
   [System.Serializable]
   public class FillPolygonShape : BaseShape
   {
      private Point[] _points;
      public Point[] Points
      {
         get { return _points; }
         set { _points = value; }
      }

      public FillPolygonShape()
      {
      }

      public FillPolygonShape(Figure figure, Point[] points)
      : base(figure)
      {
         Points = points;
      }

      public override void Draw(Graphics g)
      {
         g.FillPolygon(Figure.Brush.Brush, Points);
      }

      public override void Draw(Graphics g, int left, int top)
      {
         PointF[] pointsF = new PointF[Points.Length];
         var offset = new Size(left, top);
         for (int i = 0; i < Points.Length; i++)
         {
            // Each point is scaled per axis by ScaleF and zoomed as a whole; left and top are
            // added only afterwards, so the offset itself is not zoomed.
            pointsF[i] = Common.GraphUtils.Zoom(new PointF(
               Figure.ScaleF.Width * Points[i].X,
               Figure.ScaleF.Height * Points[i].Y)) + offset;
         }

         g.FillPolygon(Figure.Brush.Brush, pointsF);
      }
   }
}
