using System.Drawing;

namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// A product's name, its short code (as used by the update check) and its icon.
    /// </summary>
    public class ProductInfo
    {
        public ProductInfo(string name, string code, Icon icon)
        {
            this.Name = name;
            this.Code = code;
            this.Icon = icon;
        }

        public string Name { get; private set; }

        public string Code { get; private set; }

        public Icon Icon { get; private set; }
    }
}
