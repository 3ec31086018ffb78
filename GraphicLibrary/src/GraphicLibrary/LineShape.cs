/*
 * Draws a segment from X1, Y1 to X2, Y2 with the figure's pen. Draw(g) uses the stored points and
 * that pen itself, while Draw(g, left, top) maps both ends through ScaleF and
 * Common.GraphUtils.Zoom, adds the offset, and strokes with a temporary pen whose width follows
 * the same scale.
 */
using System.Drawing;

namespace GraphicLibrary
{
   [System.Serializable]
   public class LineShape : BaseShape
   {
      private int _x1;
      private int _y1;
      private int _x2;
      private int _y2;

      public int X1 { get { return _x1; } set { _x1 = value; } }
      public int Y1 { get { return _y1; } set { _y1 = value; } }
      public int X2 { get { return _x2; } set { _x2 = value; } }
      public int Y2 { get { return _y2; } set { _y2 = value; } }

      public LineShape()
      {
      }

      public LineShape(Figure figure, int x1, int y1, int x2, int y2)
         : base(figure)
      {
         X1 = x1;
         Y1 = y1;
         X2 = x2;
         Y2 = y2;
      }

      public override void Draw(Graphics g)
      {
         g.DrawLine(Figure.Pen.Pen, X1, Y1, X2, Y2);
      }

      public override void Draw(Graphics g, int left, int top)
      {
         // The width is the figure pen's width times the mean of the two ScaleF factors times
         // Context.Zoom, so width 2 with ScaleF 1.5 by 0.5 at zoom 2 gives 4. The temporary pen is
         // disposed after the line, and the figure's pen is left unchanged.
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         {
            g.DrawLine(pen, left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X1), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y1),
               left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X2), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y2));
         }
      }
   }
}
