/*
 * Draws a filled star polygon whose vertices alternate between an outer and an inner radius around
 * the centre X, Y. Both Draw overloads build the same array of 2 × CornerCount points. The second
 * overload also scales the points by the figure's ScaleF, passes them through GraphUtils.Zoom and
 * offsets them by left and top. The brush comes from the Figure given to the base constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Common;
namespace GraphicLibrary
{
	/// <summary>
	/// Закрашенная многоугольная звезда, например шестиугольная или восьмиугольная. 
	/// </summary>
	[Serializable]
	public class FillStarShape : BaseShape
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

		/// <summary>
		/// Keeps the type constructible without arguments, which XmlSerializer requires; the
		/// properties are then set one by one.
		/// </summary>
		public FillStarShape()
		{
		}
		/// <summary>
		/// отрисовка звездной многоугольной закрашенной фигуры 
		/// </summary>
		public FillStarShape(Figure figure, int x, int y, int outerRadius, int innerRadius, int cornerCount)
			: base(figure)
		{
			X = x;
			Y = y;
			OuterRadius = outerRadius;
			InnerRadius = innerRadius;
			CornerCount = cornerCount;
		}
		/// <summary>
		/// Отрисовывает закрашенную звезду с центром в точке X, Y.
		/// </summary>
		public override void Draw(Graphics g)
		{
			// This is the angle between neighbouring tips: CornerCount 5 gives 2π/5 (72°), and
			// each inner vertex lies half a step (36°) after its tip.
			double step = Math.PI * 2 / CornerCount;
			Point[] points = new Point[CornerCount * 2];
			for (int k = 0; k < CornerCount; k++)
			{
				// Even slots hold the tips; subtracting π/2 puts the first tip straight above the
				// centre, because screen y grows downward.
				points[k * 2] = new Point(
					(int)(X + OuterRadius * Math.Cos(step * (k) - Math.PI / 2)),
					(int)(Y + OuterRadius * Math.Sin(step * (k) - Math.PI / 2)));
				// Odd slots hold the inner notches, so the polygon runs tip, notch, tip around the
				// circle.
				points[k * 2 + 1] = new Point(
					(int)(X + InnerRadius * Math.Cos(step * (k) + step / 2 - Math.PI / 2)),
					(int)(Y + InnerRadius * Math.Sin(step * (k) + step / 2 - Math.PI / 2)));
			}
			g.FillPolygon(Figure.Brush.Brush, points);
		}

		/// <summary>
		/// Отрисовка звездной многоугольной закрашенной фигуры 
		/// </summary>
		public override void Draw(Graphics g, int left, int top)
		{
			double step = Math.PI * 2 / CornerCount;
			Point[] points = new Point[CornerCount * 2];
			for (int k = 0; k < CornerCount; k++)
			{
				// Centre and radius are both multiplied by their axis's ScaleF component, so
				// unequal width and height scales stretch the star; the (int) cast truncates
				// toward zero.
				points[k * 2] = new Point(
					(int)(left + GraphUtils.Zoom(Figure.ScaleF.Width * (X + OuterRadius  * (float)Math.Cos(step * (k) - Math.PI / 2)))), 
					(int)(top + GraphUtils.Zoom(Figure.ScaleF.Height * (Y + OuterRadius  * (float)Math.Sin(step * (k) - Math.PI / 2))))				);
				points[k * 2 + 1] = new Point(
                    (int)(left + GraphUtils.Zoom(Figure.ScaleF.Width * (X + InnerRadius  * (float)Math.Cos(step * (k) + step / 2 - Math.PI / 2)))), 
					(int)(top + GraphUtils.Zoom(Figure.ScaleF.Height * (Y + InnerRadius * (float)Math.Sin(step * (k) + step / 2 - Math.PI / 2)))));
			}
			g.FillPolygon(Figure.Brush.Brush, points);
		}

	}
}
