/*
 * Render writes a style's attributes onto an empty div. The test sets a colour on the panel style
 * and a class on the div style, then checks the class names that each renders and where a style
 * attribute appears.
 */
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraCharts.Web;
using Xunit;

namespace Tests
{
    public class ChartStylesTests
    {
        private static string Render(Style style, WebControl owner)
        {
            StringWriter html = new StringWriter();
            HtmlTextWriter writer = new HtmlTextWriter(html);
            style.AddAttributesToRender(writer, owner);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            return html.ToString();
        }

        [Fact]
        public void LoadingStylesRenderPrefixedClassesBesideTheAuthorsSettings()
        {
            WebChartControl chart = new WebChartControl();
            // Both reads must return the same object, or values set through one read would be lost
            // before rendering.
            Assert.Same(chart.Styles, chart.Styles);
            Assert.Same(chart.Styles.LoadingPanel, chart.Styles.LoadingPanel);
            chart.Styles.LoadingPanel.BackColor = Color.Red;
            chart.Styles.LoadingDiv.CssClass = "mine";

            string panel = Render(chart.Styles.LoadingPanel, chart);
            string div = Render(chart.Styles.LoadingDiv, chart);

            Assert.Contains("class=\"dxchartsuiLoadingPanel\"", panel);
            Assert.Contains("background-color:Red;", panel);
            Assert.Contains("class=\"dxchartsuiLoadingDiv mine\"", div);
            // The div got only a CSS class, so no style attribute is expected.
            Assert.DoesNotContain("style=", div);
        }
    }
}
