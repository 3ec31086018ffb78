using System;
using System.Drawing;

namespace GraphicLibrary
{
   /// <summary>
   /// A straight segment from StartPoint to EndPoint; TreeShape cuts and branches it to grow the tree.
   /// </summary>
   [Serializable]
   public class Line
   {
      private PointF _startPoint;
      private PointF _endPoint;

      public PointF StartPoint { get { return _startPoint; } set { _startPoint = value; } }
      public PointF EndPoint { get { return _endPoint; } set { _endPoint = value; } }

      public float Length
      {
         get { return Common.GraphUtils.Distance(StartPoint, EndPoint); }
      }

      public Line()
      {
      }

      public Line(float x1, float y1, float x2, float y2)
      {
         StartPoint = new PointF(x1, y1);
         EndPoint = new PointF(x2, y2);
      }

      /// <summary>
      /// Cuts the line at percent of its length: [0] runs from the start to the cut, [1] from the cut to the end.
      /// </summary>
      public Line[] SplitAt(float percent)
      {
         float x = StartPoint.X + (EndPoint.X - StartPoint.X) * percent / 100f;
         float y = StartPoint.Y + (EndPoint.Y - StartPoint.Y) * percent / 100f;
         return new[] { new Line(StartPoint.X, StartPoint.Y, x, y), new Line(x, y, EndPoint.X, EndPoint.Y) };
      }

      /// <summary>
      /// A new line of the given length from this line's start point, turned by angle degrees
      /// (clockwise on screen) from this line's direction.
      /// </summary>
      public Line Branch(float angle, float length)
      {
         double direction = Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X) + angle * Math.PI / 180;
         return new Line(StartPoint.X, StartPoint.Y,
            StartPoint.X + length * (float)Math.Cos(direction),
            StartPoint.Y + length * (float)Math.Sin(direction));
      }
   }
}
