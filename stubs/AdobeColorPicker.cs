// Stand-in for the AdobeColorPicker colour dialog, which the card editor cannot get: it hands on to
// the Windows Forms colour dialog.
using System.Drawing;
using System.Windows.Forms;

namespace AdobeColorPicker
{
    public class frmColorPicker
    {
        private Color _primaryColor;

        public frmColorPicker(Color color)
        {
            _primaryColor = color;
        }

        /// <summary>
        /// The colour chosen; the colour given until the dialog is closed with OK.
        /// </summary>
        public Color PrimaryColor
        {
            get { return _primaryColor; }
        }

        public DialogResult ShowDialog()
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = _primaryColor;
                dialog.FullOpen = true;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK) _primaryColor = dialog.Color;
                return result;
            }
        }
    }
}
