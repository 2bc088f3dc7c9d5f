namespace Telerik.VSX
{
    /// <summary>
    /// The base of each product's GlobalConstants; the products hold all the constants.
    /// </summary>
    public class GlobalConstants
    {
    }
}
