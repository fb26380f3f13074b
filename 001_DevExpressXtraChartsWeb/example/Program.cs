/*
 * Main sets the two loading styles through chart.Styles, which the chart creates once and keeps,
 * and then Print renders each style as the attributes of an empty div and writes out the HTML.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraCharts.Web;

namespace Example
{
    // Makes a chart, sets a colour on its loading styles and prints what each style renders.
    public static class Program
    {
        public static void Main()
        {
            WebChartControl chart = new WebChartControl();
            chart.Styles.LoadingPanel.BackColor = Color.LightYellow;
            chart.Styles.LoadingDiv.BackColor = Color.Gray;
            chart.Styles.LoadingDiv.CssClass = "pageDiv";
            Print("LoadingPanel", chart.Styles.LoadingPanel, chart);
            Print("LoadingDiv", chart.Styles.LoadingDiv, chart);
        }

        private static void Print(string name, Style style, WebControl owner)
        {
            StringWriter html = new StringWriter();
            HtmlTextWriter writer = new HtmlTextWriter(html);
            // Attributes added here attach to the next RenderBeginTag, so this call has to come
            // before it.
            style.AddAttributesToRender(writer, owner);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            // HtmlTextWriter can add line breaks, and removing them keeps each style's HTML on one
            // line.
            Console.WriteLine(name + ": " + html.ToString().Replace(Environment.NewLine, ""));
        }
    }
}
