// Stand-in for the web suite's styles base (DevExpress.Web.ASPxClasses), which can't be had here:
// it makes and keeps the loading panel and loading div styles of its owner, and names their CSS
// classes with the prefix that GetCssClassNamePrefix gives.
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses
{
    public abstract class StylesBase
    {
        private LoadingPanelStyle _loadingPanel;
        private LoadingDivStyle _loadingDiv;

        protected StylesBase(Control owner)
        {
        }

        protected LoadingPanelStyle LoadingPanelInternal
        {
            get
            {
                if (_loadingPanel == null)
                    _loadingPanel = new LoadingPanelStyle(GetCssClassNamePrefix() + "LoadingPanel");
                return _loadingPanel;
            }
        }

        protected LoadingDivStyle LoadingDivInternal
        {
            get
            {
                if (_loadingDiv == null)
                    _loadingDiv = new LoadingDivStyle(GetCssClassNamePrefix() + "LoadingDiv");
                return _loadingDiv;
            }
        }

        protected virtual string GetCssClassNamePrefix()
        {
            return "";
        }
    }
}
