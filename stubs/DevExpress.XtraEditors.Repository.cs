// Stand-in for the DevExpress WinForms suite (DevExpress.XtraEditors.Repository), which the card
// editor cannot get: the Properties of each editor, set straight on the Windows Forms control
// beneath it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private AppearanceObject _appearance;

        public RepositoryItem(Control owner)
        {
            _appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>
        /// Empty in this stub, so each setting made between BeginInit and EndInit is applied to the
        /// control at once; DevExpress holds back the item's change notifications until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private TextBox _owner;

        public RepositoryItemTextEdit(TextBox owner) : base(owner)
        {
            _owner = owner;
        }

        public bool ReadOnly
        {
            get { return _owner.ReadOnly; }
            set { _owner.ReadOnly = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private ComboBox _owner;
        private List<EditorButton> _buttons = new List<EditorButton>();
        private TextEditStyles _textEditStyle;

        public RepositoryItemComboBox(ComboBox owner) : base(owner)
        {
            _owner = owner;
        }

        public List<EditorButton> Buttons
        {
            get { return _buttons; }
        }

        public ComboBox.ObjectCollection Items
        {
            get { return _owner.Items; }
        }

        /// <summary>
        /// HideTextEditor leaves only the list to choose from.
        /// </summary>
        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set
            {
                _textEditStyle = value;
                string text = _owner.Text;
                _owner.DropDownStyle = value == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                // The edit value set before stays shown, as the list item with its text.
                if (_owner.DropDownStyle == ComboBoxStyle.DropDownList)
                    _owner.SelectedIndex = _owner.Items.IndexOf(text);
            }
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private NumericUpDown _owner;
        private List<EditorButton> _buttons = new List<EditorButton>();
        private FormatInfo _editFormat = new FormatInfo();
        /// <summary>
        /// The mask is only stored and never applied to the NumericUpDown, so any text can be
        /// typed; in DevExpress a RegEx mask limits what the editor accepts.
        /// </summary>
        private MaskProperties _mask = new MaskProperties();
        private int _maxLength;
        private decimal _minValue;
        private decimal _maxValue;

        public RepositoryItemSpinEdit(NumericUpDown owner) : base(owner)
        {
            _owner = owner;
            SetRange();
        }

        public List<EditorButton> Buttons
        {
            get { return _buttons; }
        }

        public FormatInfo EditFormat
        {
            get { return _editFormat; }
        }

        public MaskProperties Mask
        {
            get { return _mask; }
        }

        /// <summary>
        /// Only stored: the NumericUpDown gets no length limit from it, unlike DevExpress, where
        /// MaxLength caps the characters that can be entered.
        /// </summary>
        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        /// <summary>
        /// The box shows as many decimals as the step has, so a step of 0.1 shows one.
        /// </summary>
        public decimal Increment
        {
            get { return _owner.Increment; }
            set
            {
                _owner.Increment = value;
                _owner.DecimalPlaces = (decimal.GetBits(value)[3] >> 16) & 0xFF;
            }
        }

        public decimal MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                SetRange();
            }
        }

        public decimal MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                SetRange();
            }
        }

        /// <summary>
        /// MinValue and MaxValue both 0 leave the value unlimited.
        /// </summary>
        private void SetRange()
        {
            bool unlimited = _minValue == 0 && _maxValue == 0;
            _owner.Maximum = unlimited ? decimal.MaxValue : _maxValue;
            _owner.Minimum = unlimited ? decimal.MinValue : _minValue;
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private TrackBar _owner;

        public RepositoryItemTrackBar(TrackBar owner) : base(owner)
        {
            _owner = owner;
        }

        public int Minimum
        {
            get { return _owner.Minimum; }
            set { _owner.Minimum = value; }
        }

        public int Maximum
        {
            get { return _owner.Maximum; }
            set { _owner.Maximum = value; }
        }

        public TickStyle TickStyle
        {
            get { return _owner.TickStyle; }
            set { _owner.TickStyle = value; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private CheckBox _owner;

        public RepositoryItemCheckEdit(CheckBox owner) : base(owner)
        {
            _owner = owner;
        }

        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public RepositoryItemPictureEdit(PictureBox owner) : base(owner)
        {
        }
    }
}
