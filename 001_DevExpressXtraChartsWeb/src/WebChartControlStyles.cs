using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.Internal;
namespace DevExpress.XtraCharts.Web {
    /// <summary>
    /// Read-only style container whose two properties return style objects held by the base class,
    /// which is given the chart in the constructor.
    /// </summary>
    public class WebChartControlStyles : StylesBase {
        public WebChartControlStyles(WebChartControl chart)
            : base(chart) {
        }
        /// <summary>
        /// These attributes make the designer serialize the style's contents and persist it as a
        /// nested inner element of the control's markup.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public LoadingPanelStyle LoadingPanel {
            get {
                // No setter exists, so callers change the returned object's members instead of
                // replacing it.
                return base.LoadingPanelInternal;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public LoadingDivStyle LoadingDiv {
            get {
                return base.LoadingDivInternal;
            }
        }
        /// <summary>
        /// The same fixed prefix is returned for every instance.
        /// </summary>
        protected override string GetCssClassNamePrefix() {
            return "dxchartsui";
        }
    }
    internal class ResFinder {
        public ResFinder() {
        }
    }
}
