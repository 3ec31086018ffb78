using System.Drawing;

namespace Common
{
    /// <summary>
    /// Pictures embedded in this library.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap wizard_back
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Common.wizard_back.png")); }
        }
    }
}
