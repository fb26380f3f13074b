// Stand-in for the appearance, format and look-and-feel settings of the WinForms editor suite
// (DevExpress.Utils), which can't be had here: an appearance's font and colour show on its control;
// formats and skins are only kept.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }

        public bool UseForeColor { get; set; }
    }

    public class EditorAppearance
    {
        private readonly Control _owner;
        private readonly AppearanceOptions _options = new AppearanceOptions();

        public EditorAppearance(Control owner)
        {
            _owner = owner;
        }

        public AppearanceOptions Options
        {
            get { return _options; }
        }

        public Font Font
        {
            get { return _owner.Font; }
            set
            {
                _owner.Font = value;
                _options.UseFont = true;
            }
        }

        public Color ForeColor
        {
            get { return _owner.ForeColor; }
            set
            {
                _owner.ForeColor = value;
                _options.UseForeColor = true;
            }
        }
    }

    public class LookAndFeel
    {
        public string SkinName { get; set; }
    }
}
