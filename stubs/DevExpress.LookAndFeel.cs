// Stand-in for the DevExpress WinForms suite (DevExpress.LookAndFeel), which the card editor cannot
// get: Windows Forms has no skins, so the chosen skin, style and XP-theme flag are only kept.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        private string _skinName = string.Empty;
        private LookAndFeelStyle _style = LookAndFeelStyle.Skin;
        private bool _useWindowsXPTheme;

        public string SkinName
        {
            get { return _skinName; }
            set { _skinName = value; }
        }

        public LookAndFeelStyle Style
        {
            get { return _style; }
            set { _style = value; }
        }

        public bool UseWindowsXPTheme
        {
            get { return _useWindowsXPTheme; }
            set { _useWindowsXPTheme = value; }
        }
    }

    /// <summary>
    /// The look and feel every control of the program shares.
    /// </summary>
    public class DefaultLookAndFeel : Component
    {
        private UserLookAndFeel _lookAndFeel = new UserLookAndFeel();

        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return _lookAndFeel; }
        }
    }
}
