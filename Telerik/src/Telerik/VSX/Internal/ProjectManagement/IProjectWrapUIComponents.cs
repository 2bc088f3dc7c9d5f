namespace Telerik.VSX.Internal.ProjectManagement
{
    /// <summary>
    /// A project wrapper as the product parts see it: the project facade plus whether the
    /// project already uses the product's controls.
    /// </summary>
    public interface IProjectWrapUIComponents : IProjectWrap
    {
        /// <summary>
        /// True when the project references the product's main controls assembly.
        /// </summary>
        bool IsTelerikEnabled { get; }
    }
}
