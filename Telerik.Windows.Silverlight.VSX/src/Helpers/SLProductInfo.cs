/*
 * Holds one eagerly created product description, with the name "RadControls for Silverlight", the
 * short name "RCSL" and the product icon, and Get returns it to every caller.
 */
namespace Telerik.Windows.Silverlight.VSX.Helpers
{
    using Telerik.VSX.Helpers;
    using Telerik.Windows.Silverlight.VSX.Properties;

    internal class SLProductInfo : ProductInfo
    {
        private static SLProductInfo instance = new SLProductInfo();

        private SLProductInfo()
            : base("RadControls for Silverlight", "RCSL", Resources.ProductIcon)
        {
        }

        public static ProductInfo Get()
        {
            return instance;
        }
    }
}
