// Stand-in for DevExpress: appearance, option and enum types of DevExpress.Utils and DevExpress.Data,
// written from the calls in TORLEZO's forms on top of System.Windows.Forms.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric }
    public enum ToolTipAnchor { Default }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        private string _formatString;
        internal System.Action<string> Degisti;
        /// <summary>
        /// FormatType is only stored. In this stub the format string applies whatever its value,
        /// while DevExpress ignores FormatString when FormatType is None.
        /// </summary>
        public FormatType FormatType { get; set; }
        public string FormatString
        {
            get { return _formatString; }
            set { _formatString = value; Degisti?.Invoke(value ?? ""); }
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Count }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public System.Drawing.Color SkinMaskColor { get; set; }
        public System.Drawing.Color SkinMaskColor2 { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
