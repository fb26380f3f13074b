/*
 * Gives the chart a Styles object that is made on first read, with the chart as its owner, and
 * kept in a field, so every later read returns the same instance.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DevExpress.XtraCharts.Web {
    public class WebChartControl : WebControl {
        private WebChartControlStyles styles;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public WebChartControlStyles Styles {
            get {
                if (styles == null)
                    styles = new WebChartControlStyles(this);
                return styles;
            }
        }
    }
}
