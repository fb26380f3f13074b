// Stand-in for the web suite's AutoFormatEnable attribute (DevExpress.Web.Internal), which can't be
// had here: it only marks a style property as one that an auto format may set.
using System;

namespace DevExpress.Web.Internal
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AutoFormatEnableAttribute : Attribute
    {
    }
}
