namespace Telerik.VSX.Helpers.GlobalAssemblyCache
{
    /// <summary>
    /// One assembly file of the global assembly cache.
    /// </summary>
    public interface IAssemblyName
    {
        /// <summary>
        /// The simple name, from the cache's folder of that name.
        /// </summary>
        string Name { get; }

        string Location { get; }
    }
}
