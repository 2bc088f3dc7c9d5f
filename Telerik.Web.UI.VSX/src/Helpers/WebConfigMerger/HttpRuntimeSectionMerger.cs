using System.Xml;
using Telerik.VSX.Web.WebConfigMerger;

namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    class HttpRuntimeSectionMerger : NodeMerger
    {
        /// <summary>
        /// Attributes are first merged with overwrite on, so template values replace the matching
        /// target values before the base step runs.
        /// </summary>
        protected override void ModifyExistingTargetChildAttributes(XmlNode existingTargetChild)
        {
            base.MergeNodeAttributes(existingTargetChild, true);

            //Default behavior - we override any existing target values with the values from the template.
            base.ModifyExistingTargetChildAttributes(existingTargetChild);
        }

        /// <summary>
        /// Any target node with the same element name counts as a match, whatever its attributes.
        /// This stops a second httpRuntime element from being added.
        /// </summary>
        protected override bool CheckNodeMatchesSource(XmlNode targetChildNode)
        {
            //In .NET 4.5 we can have 'httpRuntime' configured with only 'requestValidationMode' and some web services creation wizards will modify it 
            //adding additional attributes, e.g. 'targetFramework'. Thus this version of the method is neccessary.
            return (base.SourceNode.Name == targetChildNode.Name);
        }
    }
}
