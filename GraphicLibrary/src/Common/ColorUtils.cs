using System.Drawing;
namespace Common
{
	/// <summary>
	/// Статический служебный класс, предоставляющий разные методы для работы с цветом.
	/// </summary>
	public class ColorUtils
	{
		/// <summary>
		/// Принимает цвет и конвертирует его значение в строку.
		/// </summary>
		/// <param name="color"> Цвет, который требуется упаковать в строку</param>
		/// <returns>Запакованный в строку аргумент.</returns>
		public static string ColorToString(Color color)
		{
			// Alpha is dropped, so opaque red gives "255;0;0".
			return string.Format("{0};{1};{2}", color.R, color.G, color.B);
		}
	}
}
