// Stand-in for the WinForms editor suite's controls (DevExpress.XtraEditors, .Controls and .Mask),
// which can't be had here: small editors built on Windows Forms controls, with only the members that
// ICD10Solution uses. An editor's EditValue and the text it shows agree, and EditValueChanged fires
// whenever the value changes, by the user or by code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles
    {
        Standard,
        Style13
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric
    }

    public class MaskSettings
    {
        public string EditMask { get; set; }

        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        MiddleLeft
    }

    /// <summary>The settings of an editor, under its Properties.</summary>
    public class EditorProperties : ISupportInitialize
    {
        private readonly EditorAppearance _appearance;

        public EditorProperties(Control owner)
        {
            _appearance = new EditorAppearance(owner);
        }

        public EditorAppearance Appearance
        {
            get { return _appearance; }
        }

        public void BeginInit()
        {
            // a setting takes effect as it is set: nothing waits for EndInit
        }

        public void EndInit()
        {
        }
    }

    public class TextEditProperties : EditorProperties
    {
        private readonly FormatInfo _editFormat = new FormatInfo();
        private readonly MaskSettings _mask = new MaskSettings();

        public TextEditProperties(Control owner) : base(owner)
        {
        }

        public FormatInfo EditFormat
        {
            get { return _editFormat; }
        }

        public MaskSettings Mask
        {
            get { return _mask; }
        }
    }

    public class CheckEditProperties : EditorProperties
    {
        private readonly Control _owner;

        public CheckEditProperties(Control owner) : base(owner)
        {
            _owner = owner;
        }

        /// <summary>The words beside the box.</summary>
        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public CheckStyles CheckStyle { get; set; }
    }

    public class XtraForm : Form
    {
        private readonly LookAndFeel _lookAndFeel = new LookAndFeel();

        public LookAndFeel LookAndFeel
        {
            get { return _lookAndFeel; }
        }
    }

    /// <summary>
    /// Derives from the Windows Forms TextBox, unlike the suite's TextEdit, which derives from the
    /// suite's own BaseEdit.
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly TextEditProperties _properties;

        public TextEdit()
        {
            _properties = new TextEditProperties(this);
        }

        public event EventHandler EditValueChanged;

        public TextEditProperties Properties
        {
            get { return _properties; }
        }

        private bool IsNumeric
        {
            get { return _properties.Mask.MaskType == MaskType.Numeric; }
        }

        /// <summary>The text, or under a numeric mask the number that the text shows.</summary>
        public object EditValue
        {
            get
            {
                if (!IsNumeric)
                    return Text;
                decimal number;
                decimal.TryParse(Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out number);
                return number;
            }
            set { Text = IsNumeric ? Convert.ToDecimal(value).ToString(_properties.Mask.EditMask) : Convert.ToString(value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null)
                EditValueChanged(this, e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (IsNumeric)
                EditValue = EditValue;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// A Windows Forms CheckBox here, whereas the suite's CheckEdit also derives from BaseEdit and
    /// not from CheckBox.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        private readonly CheckEditProperties _properties;

        public CheckEdit()
        {
            _properties = new CheckEditProperties(this);
        }

        public event EventHandler EditValueChanged;

        public CheckEditProperties Properties
        {
            get { return _properties; }
        }

        /// <summary>Whether the box is checked.</summary>
        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (EditValueChanged != null)
                EditValueChanged(this, e);
        }
    }

    public class SimpleButton : Button
    {
        private readonly EditorAppearance _appearance;
        private ImageLocation _imageLocation;

        public SimpleButton()
        {
            _appearance = new EditorAppearance(this);
            // grows to show its text in the host's fonts
            AutoSize = true;
        }

        public EditorAppearance Appearance
        {
            get { return _appearance; }
        }

        public ImageLocation ImageLocation
        {
            get { return _imageLocation; }
            set
            {
                _imageLocation = value;
                // Maps the value by name onto ImageAlign. This enum holds only MiddleLeft, while
                // the suite's ImageLocation has more positions.
                ImageAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), value.ToString());
            }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly LookAndFeel _lookAndFeel = new LookAndFeel();

        public LookAndFeel LookAndFeel
        {
            get { return _lookAndFeel; }
        }

        public void BeginInit()
        {
            // a setting takes effect as it is set: nothing waits for EndInit
        }

        public void EndInit()
        {
        }
    }

    public class LabelControl : Label
    {
        private readonly EditorAppearance _appearance;
        private readonly LookAndFeel _lookAndFeel = new LookAndFeel();

        public LabelControl()
        {
            _appearance = new EditorAppearance(this);
            // sizes itself to show its text in the host's fonts
            AutoSize = true;
        }

        public EditorAppearance Appearance
        {
            get { return _appearance; }
        }

        public LookAndFeel LookAndFeel
        {
            get { return _lookAndFeel; }
        }
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the platform's plain MessageBox, unlike the suite, whose XtraMessageBox draws its
        /// own skinned dialog.
        /// </summary>
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
