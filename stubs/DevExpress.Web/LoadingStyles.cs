// Stand-in for the web suite's loading panel and loading div styles (DevExpress.Web.ASPxClasses),
// which can't be had here: each renders its prefixed CSS class beside what the page author set.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxClasses
{
    public class PrefixedStyle : Style
    {
        private readonly string _systemCssClass;

        public PrefixedStyle(string systemCssClass)
        {
            _systemCssClass = systemCssClass;
        }

        public override void AddAttributesToRender(HtmlTextWriter writer, WebControl owner)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, (_systemCssClass + " " + CssClass).Trim());
            string style = GetStyleAttributes(owner).Value;
            if (!string.IsNullOrEmpty(style))
                writer.AddAttribute(HtmlTextWriterAttribute.Style, style);
        }
    }

    public class LoadingPanelStyle : PrefixedStyle
    {
        public LoadingPanelStyle(string systemCssClass) : base(systemCssClass)
        {
        }
    }

    public class LoadingDivStyle : PrefixedStyle
    {
        public LoadingDivStyle(string systemCssClass) : base(systemCssClass)
        {
        }
    }
}
