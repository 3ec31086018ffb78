using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// Служебный класс для графических преобразований.
	/// </summary>
	public static class GraphUtils
	{
		/// <summary>
		/// Возвращает квадрат, с заданными координатами центра.
		/// </summary>
		/// <param name="centerX">x-координата цетра квадрата.</param>
		/// <param name="centerY">y-координата цетра квадрата.</param>
		/// <param name="width">Сторона квадрата.</param>
		/// <returns>Объект класса RectangleF.</returns>
		public static RectangleF GetSquareF(float centerX, float centerY, int width)
		{
			// width/2 is integer division. For 11 the square starts 5 px left of and above the
			// center, which is half a pixel off.
			return new RectangleF(centerX - (width / 2), centerY - (width / 2), width, width);
		}

		#region Distance

		/// <summary>
		/// Метод подсчитывает расстояние между двумя точками.
		/// </summary>
		/// <param name="point1">Первая точка.</param>
		/// <param name="point2">Вторая точка.</param>
		/// <returns>Расстояние между точками.</returns>
		public static float Distance(PointF point1, PointF point2)
		{
			return Distance(point1.X, point1.Y, point2.X, point2.Y);
		}

		/// <summary>
		/// Метод подсчитывает расстояние между двумя точками.
		/// </summary>
		/// <param name="x1">Координата х первой точки.</param>
		/// <param name="y1">Координата у первой точки.</param>
		/// <param name="x2">Координата х второй точки.</param>
		/// <param name="y2">Координата у второй точки.</param>
		/// <returns>Расстояние.</returns>
		public static float Distance(float x1, float y1, float x2, float y2)
		{
			float xdist = Math.Abs(x1 - x2);
			float ydist= Math.Abs(y1 - y2);
			return (float)Math.Sqrt(xdist*xdist + ydist*ydist);
		}

		/// <summary>
		/// Метод подсчитывает длину диагонали по размерам прямоугольника.
		/// </summary>
		/// <param name="size">Размер прямоугольника.</param>
		/// <returns>Длина диагонали.</returns>
		public static float Distance(SizeF size)
		{
			// A 3 by 4 size gives 5.
			return (float)Math.Sqrt(size.Width*size.Width + size.Height*size.Height);
		}

		#endregion Distance

		#region Convertations
		/// <summary>
		/// Процедура, конвертирует координату X из графического пространства в экранное.
		/// </summary>
		/// <param name="virtualX">Координата X в графическом пространстве.</param>
		/// <returns>Координата X в экранном пространстве.</returns>
		public static float ConvertVirtualXToScreenX(float virtualX)
		{
			// Screen equals shift plus virtual times Zoom. With panel width 800, ScrollX 100 and
			// Zoom 2, the shift is 300 and virtual 50 maps to 400.
			return (GetShiftX() + virtualX * Context.Zoom);
		}

		public static int ConvertVirtualXToScreenX(int virtualX)
		{
			// The result is truncated toward zero after scaling, so 2.9 becomes 2 and -2.9 becomes
			// -2.
			return (int)(GetShiftX() + (virtualX * Context.Zoom));
		}

		/// <summary>
		/// Процедура, конвертирует координату Y из графического пространства в экранное.
		/// </summary>
		/// <param name="virtualY">Координата Y в графическом пространстве.</param>
		/// <returns>Координата Y в экранном пространстве.</returns>
		public static float ConvertVirtualYToScreenY(float virtualY)
		{
			return (GetShiftY() + virtualY * Context.Zoom);
		}

		public static int ConvertVirtualYToScreenY(int virtualY)
		{
			return (int)(GetShiftY() + (virtualY * Context.Zoom));
		}
		/// <summary>
		/// Конвертирует размер из графического пространства в экранное.
		/// </summary>
		/// <param name="virtKoor">Коорднаты в графическом пространстве.</param>
		/// <returns>Координаты в экранном пространстве.</returns>
		public static SizeF ConvertVirtualToScreen(SizeF virtKoor)
		{
			// A size has no position, so it is scaled only, not shifted.
			return Zoom(virtKoor);
		}

		public static Size ConvertVirtualToScreen(Size virtKoor)
		{
			return Zoom(virtKoor);
		}

		/// <summary>
		/// Конвертирует координату из графического пространства в экранное.
		/// </summary>
		/// <param name="virtKoor">Координата в графическом пространстве.</param>
		/// <returns>Координата в экранном пространстве.</returns>
		public static PointF ConvertVirtualToScreen(PointF virtKoor)
		{
			return new PointF(ConvertVirtualXToScreenX(virtKoor.X), ConvertVirtualYToScreenY(virtKoor.Y));
		}

		/// <summary>
		/// Конвертирует координаты из графического пространства в экранное.
		/// </summary>
		/// <param name="virtKoor">Координаты в графическом пространстве.</param>
		/// <returns>Координаты в экранном пространстве.</returns>
		public static Point ConvertVirtualToScreen(Point virtKoor)
		{
			return new Point(ConvertVirtualXToScreenX(virtKoor.X), ConvertVirtualYToScreenY(virtKoor.Y));
		}

		/// <summary>
		/// Процедура, которая рассчитывает сдвиг для графической поверхности, для одинакого позиционирования всех фигур при любом масштабе.
		/// </summary>
		public static float GetShiftX()
		{
			// Without scrolling, virtual 0 sits at the panel center. Scrolling moves that origin
			// left by ScrollX.
			return (Context.PnlMainSize.Width/2 - Context.ScrollX);
		}

		/// <summary>
		/// Процедура, которая рассчитывает сдвиг для графической поверхности, для одинакого позиционирования всех фигур при любом масштабе.
		/// </summary>
		public static float GetShiftY()
		{
			return (Context.PnlMainSize.Height/2 - Context.ScrollY);
		}
		#endregion Convertations

		#region Zoom and unzoom

		/// <summary>
		/// Применяет текущий масштаб к значению val.
		/// </summary>
		/// <param name="val">Значение, к которому требуется применить масштаб.</param>
		/// <returns>Значение масштабированое к масштабу ZoomF.</returns>
		public static float Zoom(float val)
		{
			// This scales a length only, with no shift, for use on sizes and distances.
			return val * Context.Zoom;
		}

		/// <summary>
		/// Применяет текущий масштаб к значению val.
		/// </summary>
		/// <param name="val">Значение, к которому требуется применить масштаб.</param>
		/// <returns>Значение масштабированое к масштабу ZoomF.</returns>
		public static int Zoom(int val)
		{
			return (int)(val * Context.Zoom);
		}

		/// <summary>
		/// Масштабирует val по масштабу ZoomF.
		/// </summary>
		/// <param name="val">Объект пространства размера, к которому требуется применить масштаб.</param>
		/// <returns>Значение масштабированое к масштабу ZoomF.</returns>
		public static SizeF Zoom(SizeF val)
		{
			return new SizeF(val.Width * Context.Zoom, val.Height * Context.Zoom);
		}

		/// <summary>
		/// Applies the current zoom to both coordinates of val (the shapes zoom their points with it).
		/// </summary>
		public static PointF Zoom(PointF val)
		{
			return new PointF(val.X * Context.Zoom, val.Y * Context.Zoom);
		}

		/// <summary>
		/// Масштабирует val по масштабу ZoomF.
		/// </summary>
		/// <param name="val">Объект пространства размера, к которому требуется применить масштаб.</param>
		/// <returns>Значение масштабированое к масштабу ZoomF.</returns>
		public static Size Zoom(Size val)
		{
			return new Size((int)(val.Width * Context.Zoom), (int)(val.Height * Context.Zoom));
		}

		/// <summary>
		/// Снимает масштабирование со значения val.
		/// </summary>
		/// <param name="val">Значение, с которого требуется снять масштабирование.</param>
		/// <returns>Значение, снятое с масштабирования.</returns>
		public static float UnZoom(float val)
		{
			// Zoom must be non-zero here and in every screen-to-virtual conversion.
			return val / Context.Zoom;
		}

		/// <summary>
		/// Снимает масштабирование со значения val.
		/// </summary>
		/// <param name="val">Значение, с которого требуется снять масштабирование.</param>
		/// <returns>Значение, снятое с масштабирования.</returns>
		public static int UnZoom(int val)
		{
			// The result rounds toward zero, so 5 at Zoom 2 gives 2.
			return (int)(val / Context.Zoom);
		}

		/// <summary>
		/// Снимает масштабирование со значения val.
		/// </summary>
		/// <param name="val">Объект пространства размера, с которого требуется снять масштабирование.</param>
		/// <returns>Значение, снятое с масштабирования.</returns>
		public static SizeF UnZoom(SizeF val)
		{
			return new SizeF(val.Width / Context.Zoom, val.Height / Context.Zoom);
		}

		/// <summary>
		/// Снимает масштабирование со значения val.
		/// </summary>
		/// <param name="val">Объект пространства размера, с которого требуется снять масштабирование.</param>
		/// <returns>Значение, снятое с масштабирования.</returns>
		public static Size UnZoom(Size val)
		{
			return new Size((int)(val.Width / Context.Zoom), (int)(val.Height / Context.Zoom));
		}
		#endregion Zoom and unzoom

		#region Screen to virtual converters

		/// <summary>
		/// Процедура, конвертирует координату X из экранного пространства в графическое.
		/// </summary>
		/// <param name="screenX">Координата X в экранном пространстве.</param>
		/// <returns>Координату X в графическом пространстве.</returns>
		public static float ConvertScreenXToVirtualX(float screenX)
		{
			// This is the inverse of ConvertVirtualXToScreenX. With the numbers above, (400 - 300)
			// / 2 = 50.
			return ((screenX - GetShiftX()) / Context.Zoom);
		}

		/// <summary>
		/// Процедура, конвертирует координату X из экранного пространства в графическое.
		/// </summary>
		/// <param name="screenX">Координата X в экранном пространстве.</param>
		/// <returns>Координату X в графическом пространстве.</returns>
		public static int ConvertScreenXToVirtualX(int screenX)
		{
			// Truncation can break the round trip: at Zoom 2, screen 301 gives 0.5, which is
			// returned as 0.
			return (int)((screenX - GetShiftX()) / Context.Zoom);
		}




		/// <summary>
		/// Процедура, конвертирует координату Y из экранного пространства в графическое.
		/// </summary>
		/// <param name="screenY">Координата Y в экранном пространстве.</param>
		/// <returns>Координата Y в графическом пространстве.</returns>
		public static float ConvertScreenYToVirtualY(float screenY)
		{
			return ((screenY - GetShiftY()) / Context.Zoom);
		}

		/// <summary>
		/// Процедура, конвертирует координату Y из экранного пространства в графическое.
		/// </summary>
		/// <param name="screenY">Координата Y в экранном пространстве.</param>
		/// <returns>Координата Y в графическом пространстве.</returns>
		public static int ConvertScreenYToVirtualY(int screenY)
		{
			return (int)((screenY - GetShiftY()) / Context.Zoom);
		}
		#endregion
	}
}
