/*
 * Holds one shared WPF product description, built once from a display name, short code and icon
 * resource. The private constructor leaves Get as the only way to obtain it.
 */
using Telerik.VSX.Helpers;
using Telerik.Windows.WPF.VSX.Properties;

namespace Telerik.Windows.WPF.VSX.Helpers
{
    class WpfProductInfo : ProductInfo
    {
        private static WpfProductInfo instance = new WpfProductInfo();

        public static ProductInfo Get()
        {
            return WpfProductInfo.instance;
        }

        private WpfProductInfo()
            : base("RadControls for WPF", "RCWPF", Resources.ProductIcon)
        {
        }
    }
}
