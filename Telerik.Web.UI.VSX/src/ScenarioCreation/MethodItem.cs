using System.Reflection;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// Internal class used together with the ObjectDataSourceSelectMethodsPage and it's controls, 
    /// to make information about available data-bound methods.
    /// </summary>
    internal sealed class MethodItem
    {

        /// <summary>
        /// Creates a method item that holds a MethodInfo object
        /// </summary>
        /// <param name="methodInfo">Method to hold</param>
        public MethodItem(MethodInfo methodInfo)
        {
            // The item only wraps the MethodInfo; the display text is derived from it on demand.
            this.methodInfo = methodInfo;
        }

        /// <summary>
        /// Gets the MethodInfo stored in this item
        /// </summary>
        public MethodInfo MethodInfo
        {
            get
            {
                return this.methodInfo;
            }
        }

        /// <summary>
        /// Gets the text that should describe the object. This is used by the list of availble activities.
        /// </summary>
        /// <returns>The text that describes the object.</returns>
        public override string ToString()
        {
            // Rebuilt from the MethodInfo on every call; nothing is cached.
            return ObjectDataSourceHelper.GetMethodSignature(this.methodInfo);
        }

        private MethodInfo methodInfo;
    }
}
