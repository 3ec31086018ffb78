using System;
using System.Drawing;

namespace GraphicLibrary
{
	/// <summary>
	/// Фигура, отображающая правильный многоугольник, вписанный в круг заданного радиуса.
	/// </summary>
	[Serializable]
	public class FillCornerCircleShape : BaseShape
	{
		int _radius;

		int _x;

		int _y;

		int _cornerCount;

		/// <summary>
		/// Радиус круга фигуры.
		/// </summary>
		public int Radius { get { return _radius; } set { _radius = value; } }
		
		/// <summary>
		/// X-координата центра фигуры.
		/// </summary>
		public int X { get { return _x; } set { _x = value; } }

		/// <summary>
		/// Y-координата центра фигуры.
		/// </summary>
		public int Y { get { return _y; } set { _y = value; } }

		/// <summary>
		/// Количество углов в фигуре.
		/// </summary>
		public int CornerCount { get { return _cornerCount; } set { _cornerCount = value; } }

		/// <summary>
		/// Конструктор по умолчанию.
		/// </summary>
		public FillCornerCircleShape() { }

		/// <summary>
		/// Конструктор, инициализирует поля класса значениями из аргументов.
		/// </summary>
		/// <param name="figure">Класс, описывающий цвет фигуры и ее прозрачность.</param>
		/// <param name="x">X-координата центра фигуры.</param>
		/// <param name="y">Y-координата центра фигуры.</param>
		/// <param name="radius">Радиус круга фигуры.</param>
		/// <param name="cornerCount">Количество углов в фигуре.</param>
		public FillCornerCircleShape(Figure figure, int x, int y, int radius, int cornerCount) : base (figure) 
		{
			X = x;
			Y = y;
			Radius = radius;
			CornerCount = cornerCount;
		}

		/// <summary>
		/// Процедура отрисовки фигуры в выбранной плоскости.
		/// </summary>
		/// <param name="g">Графическая поверхность в которую требуется отрисовать фигуру.</param>
		public override void Draw (Graphics g)
		{
			// Starting at -π/2 puts the first vertex straight above the center at (X, Y - Radius),
			// because screen y grows downward. With 4 corners the vertices are top, right, bottom,
			// left.
			double angle = 2 * Math.PI / CornerCount;
			// A visible polygon needs at least 3 corners. A negative count makes this allocation
			// throw.
			Point[] points = new Point[CornerCount];
			for (int i = 0; i < CornerCount; i++)
			{
				// Casting truncates toward zero, so vertices can be off by less than one pixel.
				points[i] = new Point((int)(X + Radius * Math.Cos(angle * i - Math.PI / 2)),
					(int)(Y + Radius * Math.Sin(angle * i - Math.PI / 2)));
			}
			g.FillPolygon(Figure.Brush.Brush, points);
		}

		/// <summary>
		/// Процедура отрисовки фигуры в выбранной плоскости с учетом масштабирования.
		/// </summary>
		/// <param name="g">Графическая поверхность в которую требуется отрисовать фигуру.</param>
		public override void Draw(Graphics g, int left, int top)
		{
			double angle = 2 * Math.PI / CornerCount;
			Point[] points = new Point[CornerCount];
			for (int i = 0; i < CornerCount; i++)
			{
				// Center and radius are both multiplied by ScaleF, then zoomed, then offset by
				// left/top. Unequal ScaleF width and height stretch the polygon.
				points[i] = new Point((int) (left + Common.GraphUtils.Zoom(Figure.ScaleF.Width*(X + Radius*(float) Math.Cos(angle*i - Math.PI/2)))),
					(int) (top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * (Y + Radius * (float) Math.Sin(angle * i - Math.PI / 2)))));
			}
			g.FillPolygon(Figure.Brush.Brush, points);
		}
	}
}
