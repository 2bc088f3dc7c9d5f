namespace Telerik.VSX
{
    /// <summary>
    /// The base of each product's ConfigurationConstants; the products hold all the constants.
    /// </summary>
    public class ConfigurationConstants
    {
    }
}
