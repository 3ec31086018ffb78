// Stand-in for the DevExpress WinForms suite (DevExpress.Utils), which the card editor cannot get:
// the appearance and format settings its forms set, applied to the Windows Forms control beneath.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric }

    public class FormatInfo
    {
        private FormatType _formatType;

        public FormatType FormatType
        {
            get { return _formatType; }
            set { _formatType = value; }
        }
    }

    public class AppearanceOptions
    {
        private bool _useFont;
        private bool _useBackColor;
        private bool _useTextOptions;

        public bool UseFont
        {
            get { return _useFont; }
            set { _useFont = value; }
        }

        public bool UseBackColor
        {
            get { return _useBackColor; }
            set { _useBackColor = value; }
        }

        public bool UseTextOptions
        {
            get { return _useTextOptions; }
            set { _useTextOptions = value; }
        }
    }

    /// <summary>
    /// Text alignment; on a label it sets the label's TextAlign.
    /// </summary>
    public class TextOptions
    {
        private Control _owner;
        private HorzAlignment _hAlignment;

        public TextOptions(Control owner)
        {
            _owner = owner;
        }

        public HorzAlignment HAlignment
        {
            get { return _hAlignment; }
            set
            {
                _hAlignment = value;
                Label label = _owner as Label;
                if (label == null) return;
                switch (value)
                {
                    case HorzAlignment.Center:
                        label.TextAlign = ContentAlignment.MiddleCenter;
                        break;
                    case HorzAlignment.Far:
                        label.TextAlign = ContentAlignment.MiddleRight;
                        break;
                    default:
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Font and colours of a control; each one set is applied to the control at once.
    /// </summary>
    public class AppearanceObject
    {
        private Control _owner;
        private AppearanceOptions _options = new AppearanceOptions();
        private TextOptions _textOptions;

        public AppearanceObject(Control owner)
        {
            _owner = owner;
            _textOptions = new TextOptions(owner);
        }

        public Font Font
        {
            get { return _owner.Font; }
            set { _owner.Font = value; }
        }

        public Color BackColor
        {
            get { return _owner.BackColor; }
            set { _owner.BackColor = value; }
        }

        public AppearanceOptions Options
        {
            get { return _options; }
        }

        public TextOptions TextOptions
        {
            get { return _textOptions; }
        }
    }
}
