/*
 * Merges appSettings add nodes into a web.config, with special handling for three Telerik keys.
 * For those keys an existing target entry with the same key is updated in place, and a new
 * non-skin entry whose value is "Disabled" is not added at all. Every other node falls through to
 * the base NodeMerger behaviour.
 */
using System.Xml;
using Telerik.VSX.Web.WebConfigMerger;

namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    /// <summary>
    /// Represents a web config node merger
    /// </summary>
    class AppSettingAddNodeMerger : NodeMerger
    {
        public const string AppSettingNameSkin = "Telerik.Skin";
        public const string AppSettingNameScriptManagerCdn = "Telerik.ScriptManager.TelerikCdn";
        public const string AppSettingNameStyleSheetManagerCdn = "Telerik.StyleSheetManager.TelerikCdn";

        public override XmlNode MergeTo(XmlNode targetParentNode)
        {
            // Special handling applies only to the skin key and the two CDN keys.
            if (IsTelerikAppSettingNode(SourceNode))
            {
                XmlNode matchingTargetChild = GetMatchingTargetChild(targetParentNode);
                if (matchingTargetChild != null)
                {
                    // The existing entry keeps its position and only its value changes, so the
                    // target file never ends up with a duplicate key.
                    matchingTargetChild.Attributes["value"].Value = SourceNode.Attributes["value"].Value;

                    return matchingTargetChild;
                }
                else if (SourceNode.Attributes["key"].Value != AppSettingNameSkin && SourceNode.Attributes["value"].Value == "Disabled")
                {
                    // For example, a new Telerik.ScriptManager.TelerikCdn with value "Disabled"
                    // adds nothing, because a missing CDN entry already means off. A new
                    // Telerik.Skin entry with "Disabled" is still added through the base merge.
                    return null;
                }
            }

            return base.MergeTo(targetParentNode);
        }

        protected override bool CheckNodeAttributesMatchSource(XmlNode targetChildNode)
        {
            // For the Telerik keys a target child matches on its key alone, whatever its other
            // attributes are.
            if (IsTelerikAppSettingNode(SourceNode) && 
                SourceNode.Attributes["key"].Value == targetChildNode.Attributes["key"].Value)
            {
                return true;
            }

            return base.CheckNodeAttributesMatchSource(targetChildNode);
        }

        /// <summary>
        /// Every node passed here must have a key attribute: the indexer returns null when the
        /// attribute is missing, and reading Value on it then throws.
        /// </summary>
        private bool IsTelerikAppSettingNode(XmlNode appSettingNode)
        {
            bool result = false;

            string nodeKey = appSettingNode.Attributes["key"].Value;

            if (nodeKey == AppSettingNameSkin)
            {
                result = true;
            }
            else if (nodeKey == AppSettingNameScriptManagerCdn)
            {
                result = true;
            }
            else if (nodeKey == AppSettingNameStyleSheetManagerCdn)
            {
                result = true;
            }

            return result;
        }
    }
}
