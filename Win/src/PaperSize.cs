using System.Drawing;

namespace Win
{
    /// <summary>
    /// Paper sizes offered for export, width by height in inches, the unit Project.SaveToBmp
    /// expects.
    /// </summary>
    public class PaperSize
    {
        public static readonly SizeF Letter = new SizeF(8.5f, 11f);
        public static readonly SizeF A4 = new SizeF(8.27f, 11.69f);
        public static readonly SizeF Executive = new SizeF(7.25f, 10.5f);
    }
}
