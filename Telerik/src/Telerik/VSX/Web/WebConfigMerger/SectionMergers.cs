using System.Xml;

namespace Telerik.VSX.Web.WebConfigMerger
{
    /// <summary>
    /// A section the merge leaves as the project has it, or without: the template's copy is
    /// never merged.
    /// </summary>
    public class IgnoredSectionMerger : NodeMerger
    {
        public override XmlNode MergeTo(XmlNode targetParentNode)
        {
            return null;
        }
    }

    /// <summary>
    /// The authentication the project has stays; a project without one takes the template's.
    /// </summary>
    public class AuthenticationSectionMerger : NodeMerger
    {
        public override XmlNode MergeTo(XmlNode targetParentNode)
        {
            if (this.GetMatchingTargetChild(targetParentNode) != null)
            {
                return null;
            }

            return base.MergeTo(targetParentNode);
        }

        protected override bool CheckNodeMatchesSource(XmlNode targetChildNode)
        {
            return targetChildNode.Name == this.SourceNode.Name;
        }
    }

    /// <summary>
    /// The one requestLimits element takes the template's limits.
    /// </summary>
    public class RequestLimitsNodeMerger : NodeMerger
    {
        protected override bool CheckNodeMatchesSource(XmlNode targetChildNode)
        {
            return targetChildNode.Name == this.SourceNode.Name;
        }
    }

    /// <summary>
    /// A type name as web.config writes it, "Namespace.Type, Assembly[, Version=..., ...]": the
    /// type's full name and the assembly's simple name (null when none is given).
    /// </summary>
    public class SerializedType
    {
        public SerializedType(string serializedType)
        {
            string[] parts = serializedType.Split(',');
            this.Name = parts[0].Trim();
            this.AssemblyName = parts.Length > 1 ? parts[1].Trim() : null;
        }

        public string Name { get; private set; }

        public string AssemblyName { get; private set; }
    }
}
