// Stand-in for the DevExpress WinForms suite (DevExpress.XtraEditors.Controls and .Mask), which the
// card editor cannot get: the border styles, editor buttons and input masks its forms name.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, Simple, Office2003 }

    public enum ButtonPredefines { Ellipsis, Combo }

    public enum TextEditStyles { Standard, HideTextEditor }

    /// <summary>
    /// A button of an editor; the Windows Forms combo box and spin box draw their own.
    /// </summary>
    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        private string _editMask = string.Empty;
        private MaskType _maskType;

        public string EditMask
        {
            get { return _editMask; }
            set { _editMask = value; }
        }

        public MaskType MaskType
        {
            get { return _maskType; }
            set { _maskType = value; }
        }
    }
}
