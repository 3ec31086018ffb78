using System;
using System.Drawing;

namespace GraphicLibrary
{
   /// <summary>
   /// A snowflake: six spokes of length Radius from the centre X, Y.
   /// </summary>
   [Serializable]
   public class SnowFlakeShape : BaseShape
   {
      private const int SpokeCount = 6;
      private int _x;
      private int _y;
      private int _radius;

      public int X { get { return _x; } set { _x = value; } }
      public int Y { get { return _y; } set { _y = value; } }
      public int Radius { get { return _radius; } set { _radius = value; } }

      public SnowFlakeShape()
      {
      }

      public SnowFlakeShape(Figure figure, int x, int y, int radius)
         : base(figure)
      {
         X = x;
         Y = y;
         Radius = radius;
      }

      /// <summary>
      /// Each spoke runs from the centre outwards, the first straight up; coordinates are times
      /// scaleX or scaleY and then offset by left and top.
      /// </summary>
      private void DrawSpokes(Graphics g, Pen pen, float left, float top, float scaleX, float scaleY)
      {
         double step = Math.PI * 2 / SpokeCount;
         for (int k = 0; k < SpokeCount; k++)
         {
            g.DrawLine(pen, left + scaleX * X, top + scaleY * Y,
               left + scaleX * (X + Radius * (float)Math.Cos(step * k - Math.PI / 2)),
               top + scaleY * (Y + Radius * (float)Math.Sin(step * k - Math.PI / 2)));
         }
      }

      public override void Draw(Graphics g)
      {
         DrawSpokes(g, Figure.Pen.Pen, 0, 0, 1, 1);
      }

      public override void Draw(Graphics g, int left, int top)
      {
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         {
            DrawSpokes(g, pen, left, top, Common.GraphUtils.Zoom(Figure.ScaleF.Width), Common.GraphUtils.Zoom(Figure.ScaleF.Height));
         }
      }
   }
}
