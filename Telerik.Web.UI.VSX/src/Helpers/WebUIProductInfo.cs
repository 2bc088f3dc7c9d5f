/*
 * Exposes one eagerly created ProductInfo that carries the product's display name, short code and
 * icon; Get returns that same instance on every call.
 */
using Telerik.VSX.Helpers;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal class WebUIProductInfo : ProductInfo
    {
        private static WebUIProductInfo instance = new WebUIProductInfo();

        private WebUIProductInfo()
            : base("RadControls for ASP.NET AJAX", "RCAJAX", Properties.Resources.ProductIcon)
        {
        }

        /// <summary>
        /// Gets the Web UI product information.
        /// </summary>
        public static ProductInfo Get()
        {
            return instance;
        }
    }
}
