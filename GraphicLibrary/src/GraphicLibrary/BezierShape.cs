/*
 * Holds the four points of a cubic Bézier curve and draws it with the figure's pen, either at the
 * stored coordinates or scaled by Figure.ScaleF, passed through Common.GraphUtils.Zoom and shifted
 * by left and top. The plain overload reuses the figure's pen, while the scaled overload builds
 * its own pen and disposes it afterwards.
 */
using System.Drawing;
namespace GraphicLibrary
{
   /// <summary>
   /// With [Serializable], binary serialization stores the private fields, so renaming them changes
   /// the stored form.
   /// </summary>
   [System.Serializable]
   public class BezierShape : BaseShape
   {
      /// <summary>
      /// _x1,_y1 is the start and _x4,_y4 the end of the curve; the middle pairs are control points
      /// the curve bends toward but does not pass through.
      /// </summary>
      private int _x1;
      private int _y1;
      private int _x2;
      private int _y2;
      private int _x3;
      private int _y3;
      private int _x4;
      private int _y4;

      public int X1
      {
         get { return _x1; }
         set { _x1 = value; }
      }

      public int Y1
      {
         get { return _y1; }
         set { _y1 = value; }
      }

      public int X2
      {
         get { return _x2; }
         set { _x2 = value; }
      }

      public int Y2
      {
         get { return _y2; }
         set { _y2 = value; }
      }

      public int X3
      {
         get { return _x3; }
         set { _x3 = value; }
      }

      public int Y3
      {
         get { return _y3; }
         set { _y3 = value; }
      }

      public int X4
      {
         get { return _x4; }
         set { _x4 = value; }
      }

      public int Y4
      {
         get { return _y4; }
         set { _y4 = value; }
      }

      public BezierShape()
      {
      }

      /// <summary>
      /// The points are stored in the same order DrawBezier takes them.
      /// </summary>
      public BezierShape(Figure figure, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4)
         : base(figure)
      {
         X1 = x1;
         Y1 = y1;
         X2 = x2;
         Y2 = y2;
         X3 = x3;
         Y3 = y3;
         X4 = x4;
         Y4 = y4;
      }

      public override void Draw(Graphics g)
      {
         // The raw control points are drawn with the shared pen.
         g.DrawBezier(Figure.Pen.Pen, X1, Y1, X2, Y2, X3, Y3, X4, Y4);
      }

      /// <summary>
      /// The control points are scaled by ScaleF and zoomed, then offset, like the pen width.
      /// </summary>
      public override void Draw(Graphics g, int left, int top)
      {
          // The pen width is the base width times the mean scale times zoom; for example, 2 × (2 +
          // 1) / 2 × 1 = 3.
          Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom);
          // The try/finally disposes the temporary pen even when DrawBezier throws.
          try
          {
              // Each coordinate is scaled and zoomed first, and left or top is added afterwards,
              // so the offset itself is never scaled.
              g.DrawBezier(pen, left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X1), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y1),
                  left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X2), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y2),
                  left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X3), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y3),
                  left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X4), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y4));
          }
          finally
          {
              if (pen != null) pen.Dispose();
          }
      }
   }
}
