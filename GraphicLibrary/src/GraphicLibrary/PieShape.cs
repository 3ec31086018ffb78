/*
 * Outlines a pie wedge with the figure's pen: the part of the ellipse in the box X, Y, Width,
 * Height from StartAngle over SweepAngle degrees. Draw(g) uses the stored units and the pen as it
 * is, while Draw(g, left, top) maps the box through ScaleF and Common.GraphUtils.Zoom and strokes
 * with a temporary pen widened to match.
 */
using System.Drawing;

namespace GraphicLibrary
{
   [System.Serializable]
   public class PieShape : BaseShape
   {
      private int _x;
      private int _y;
      private int _width;
      private int _height;
      /// <summary>
      /// Angles are in degrees clockwise from the x axis, as GDI+ counts them, and a negative sweep
      /// turns the other way.
      /// </summary>
      private int _startAngle;
      private int _sweepAngle;

      public int X { get { return _x; } set { _x = value; } }
      public int Y { get { return _y; } set { _y = value; } }
      public int Width { get { return _width; } set { _width = value; } }
      public int Height { get { return _height; } set { _height = value; } }
      public int StartAngle { get { return _startAngle; } set { _startAngle = value; } }
      public int SweepAngle { get { return _sweepAngle; } set { _sweepAngle = value; } }

      public PieShape()
      {
      }

      public PieShape(Figure figure, int x, int y, int width, int height, int startAngle, int sweepAngle)
         : base(figure)
      {
         X = x;
         Y = y;
         Width = width;
         Height = height;
         StartAngle = startAngle;
         SweepAngle = sweepAngle;
      }

      public override void Draw(Graphics g)
      {
         g.DrawPie(Figure.Pen.Pen, X, Y, Width, Height, StartAngle, SweepAngle);
      }

      /// <summary>
      /// The bounding box is scaled by ScaleF and zoomed, then offset; the angles stay as they are.
      /// </summary>
      public override void Draw(Graphics g, int left, int top)
      {
         // A pen of width 1 with ScaleF 2 by 2 at Context.Zoom 1.5 strokes 3 wide; the pen is
         // disposed once the wedge is drawn.
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         {
            g.DrawPie(pen, left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y),
               Common.GraphUtils.Zoom(Figure.ScaleF.Width * Width), Common.GraphUtils.Zoom(Figure.ScaleF.Height * Height), StartAngle, SweepAngle);
         }
      }
   }
}
