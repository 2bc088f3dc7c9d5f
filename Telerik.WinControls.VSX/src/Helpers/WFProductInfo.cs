/*
 * Holds a single shared product description for RadControls for WinForms, with its short name and
 * icon, which Get returns.
 */
using Telerik.VSX.Helpers;
using Telerik.WinControls.VSX.Properties;

namespace Telerik.WinControls.VSX.Helpers
{
    class WFProductInfo : ProductInfo
    {
        private static WFProductInfo instance = new WFProductInfo();
        
        public static ProductInfo Get()
        {
            return instance;
        }
        
        private WFProductInfo() 
            : base (
				"RadControls for WinForms", 
				"RCWF", 
				Resources.ProductIcon
			) {}
    }
}
