// Stand-in for the DevExpress WinForms suite (DevExpress.XtraEditors), which the card editor cannot
// get: each editor is the Windows Forms control that plays its part, with the members the forms use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None }

    public enum ImageLocation { Default, TopCenter }

    public class XtraForm : Form
    {
        private AppearanceObject _appearance;

        public XtraForm()
        {
            _appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }
    }

    public class SimpleButton : Button
    {
        private AppearanceObject _appearance;
        private BorderStyles _borderStyle;
        private ImageLocation _imageLocation;

        public SimpleButton()
        {
            _appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>
        /// Any border other than Default draws the button flat, so it stands out from the rest.
        /// </summary>
        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                FlatStyle = value == BorderStyles.Default ? FlatStyle.Standard : FlatStyle.Flat;
            }
        }

        public ImageLocation ImageLocation
        {
            get { return _imageLocation; }
            set
            {
                _imageLocation = value;
                if (value == ImageLocation.TopCenter)
                {
                    ImageAlign = ContentAlignment.TopCenter;
                    TextImageRelation = TextImageRelation.ImageAboveText;
                }
            }
        }
    }

    public class LabelControl : Label
    {
        private AppearanceObject _appearance;
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            _appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>
        /// Default sizes the label to its text; None keeps the size given.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.None;
            }
        }
    }

    public class GroupControl : GroupBox
    {
    }

    /// <summary>
    /// A panel that takes focus, so it gets the keys and the mouse wheel.
    /// </summary>
    public class PanelControl : Panel
    {
        public PanelControl()
        {
            SetStyle(ControlStyles.Selectable, true);
            DoubleBuffered = true;
        }

        /// <summary>
        /// The arrow keys stay with the panel instead of moving the focus to the next control.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || base.IsInputKey(keyData);
        }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        private bool _fireScrollEventOnMouseWheel;

        public XtraScrollableControl()
        {
            AutoScroll = true;
            SetStyle(ControlStyles.Selectable, true);
        }

        public bool FireScrollEventOnMouseWheel
        {
            get { return _fireScrollEventOnMouseWheel; }
            set { _fireScrollEventOnMouseWheel = value; }
        }
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
    }

    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
    }

    public class CheckEdit : CheckBox
    {
        private RepositoryItemCheckEdit _properties;

        public CheckEdit()
        {
            _properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties
        {
            get { return _properties; }
        }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }
    }

    public class TextEdit : TextBox
    {
        private RepositoryItemTextEdit _properties;

        public TextEdit()
        {
            _properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties
        {
            get { return _properties; }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// Raises EditValueChanged whenever its text changes, also when the code changes it.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private RepositoryItemComboBox _properties;

        public event EventHandler EditValueChanged;

        public ComboBoxEdit()
        {
            _properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties
        {
            get { return _properties; }
        }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }
    }

    /// <summary>
    /// Lists the names of the installed fonts.
    /// </summary>
    public class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            foreach (FontFamily family in FontFamily.Families)
            {
                Items.Add(family.Name);
            }
        }
    }

    /// <summary>
    /// A value set outside Minimum and Maximum is brought within them.
    /// </summary>
    public class TrackBarControl : TrackBar
    {
        private RepositoryItemTrackBar _properties;

        public TrackBarControl()
        {
            _properties = new RepositoryItemTrackBar(this);
        }

        public RepositoryItemTrackBar Properties
        {
            get { return _properties; }
        }

        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToInt32(value); }
        }
    }

    /// <summary>
    /// A value set outside MinValue and MaxValue is brought within them.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        private RepositoryItemSpinEdit _properties;

        public SpinEdit()
        {
            _properties = new RepositoryItemSpinEdit(this);
        }

        public RepositoryItemSpinEdit Properties
        {
            get { return _properties; }
        }

        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value); }
        }
    }

    /// <summary>
    /// A picture that takes focus when clicked, so Enter tells which picture was chosen.
    /// </summary>
    public class PictureEdit : PictureBox
    {
        private RepositoryItemPictureEdit _properties;
        private BorderStyles _borderStyle;

        public PictureEdit()
        {
            _properties = new RepositoryItemPictureEdit(this);
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public RepositoryItemPictureEdit Properties
        {
            get { return _properties; }
        }

        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The editor draws its own border: a native border change while the mouse button is down
        /// (a picker's Enter handler) loses the button-up under Mono, and the next click with it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (_borderStyle != BorderStyles.Default)
                ControlPaint.DrawBorder(pe.Graphics, ClientRectangle, ForeColor, ButtonBorderStyle.Solid);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }
    }

    /// <summary>
    /// The items of a ListBoxControl; the first item added is selected.
    /// </summary>
    public class ListBoxItemCollection
    {
        private ListBox _owner;

        public ListBoxItemCollection(ListBox owner)
        {
            _owner = owner;
        }

        public int Add(object item)
        {
            int index = _owner.Items.Add(item);
            if (_owner.SelectedIndex < 0) _owner.SelectedIndex = 0;
            return index;
        }

        public void Clear()
        {
            _owner.Items.Clear();
        }
    }

    /// <summary>
    /// A list box that always has an item selected once it has items; SelectedValue is that item.
    /// </summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private ListBoxItemCollection _items;

        public ListBoxControl()
        {
            _items = new ListBoxItemCollection(this);
        }

        public new ListBoxItemCollection Items
        {
            get { return _items; }
        }

        public new object SelectedValue
        {
            get { return SelectedItem; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ImageListBoxItem
    {
        private object _value;
        private int _imageIndex;

        public ImageListBoxItem(object value, int imageIndex)
        {
            _value = value;
            _imageIndex = imageIndex;
        }

        public object Value
        {
            get { return _value; }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        public override string ToString()
        {
            return Convert.ToString(_value);
        }
    }

    /// <summary>
    /// The items of an ImageListBoxControl; the first item added is selected.
    /// </summary>
    public class ImageListBoxItemCollection
    {
        private ListBox _owner;

        public ImageListBoxItemCollection(ListBox owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _owner.Items.Count; }
        }

        public ImageListBoxItem this[int index]
        {
            get { return (ImageListBoxItem)_owner.Items[index]; }
        }

        public int Add(object value, int imageIndex)
        {
            int index = _owner.Items.Add(new ImageListBoxItem(value, imageIndex));
            if (_owner.SelectedIndex < 0) _owner.SelectedIndex = 0;
            return index;
        }

        public void Clear()
        {
            _owner.Items.Clear();
        }
    }

    /// <summary>
    /// A list box that draws each item's picture from ImageList before its text; SelectedValue is
    /// the selected item's value.
    /// </summary>
    public class ImageListBoxControl : ListBoxControl
    {
        private ImageListBoxItemCollection _items;
        private ImageList _imageList;

        public ImageListBoxControl()
        {
            _items = new ImageListBoxItemCollection(this);
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public new ImageListBoxItemCollection Items
        {
            get { return _items; }
        }

        public new object SelectedValue
        {
            get { return SelectedItem == null ? null : ((ImageListBoxItem)SelectedItem).Value; }
        }

        public ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                _imageList = value;
                if (value != null) ItemHeight = Math.Max(value.ImageSize.Height, Font.Height);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                ImageListBoxItem item = Items[e.Index];
                int textLeft = e.Bounds.Left;
                if (_imageList != null && item.ImageIndex >= 0 && item.ImageIndex < _imageList.Images.Count)
                {
                    _imageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
                    textLeft += _imageList.ImageSize.Width;
                }
                Rectangle textBounds = new Rectangle(textLeft, e.Bounds.Top, e.Bounds.Right - textLeft, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, textBounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
