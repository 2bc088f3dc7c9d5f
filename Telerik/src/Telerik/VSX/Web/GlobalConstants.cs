namespace Telerik.VSX.Web
{
    /// <summary>
    /// The base of the web product's GlobalConstants; the product holds all the constants.
    /// </summary>
    public class GlobalConstants : Telerik.VSX.GlobalConstants
    {
    }
}
