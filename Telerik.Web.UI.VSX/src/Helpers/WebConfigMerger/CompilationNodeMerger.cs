/*
 * Merges a compilation element into a configuration document, matching the existing target element
 * by element name alone. When the source element is empty, stale entries are first pruned from the
 * target's assemblies child, and only then does the ordinary base merge run, so it works on the
 * already pruned node.
 */
using System.Collections.Generic;
using System.Xml;
using Telerik.VSX;
using Telerik.VSX.Web.WebConfigMerger;

namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
	internal class CompilationNodeMerger : NodeMerger
	{
		protected override void ModifyExistingTargetChildAttributes(XmlNode existingTargetChild)
		{
			//Merge the "targetFramework" attribute leaving the more recent/"highest" version
			this.MergeNodeAttributes(existingTargetChild, false);
		}

		public override XmlNode MergeTo(XmlNode targetParentNode)
		{
			if (!SourceNode.HasChildNodes)
			{
				//Clear stale AJAX proxies from "assemblies" section of web.config
				XmlNode existingTargetChild = this.GetMatchingTargetChild(targetParentNode);
				if (existingTargetChild != null)
				{
					CompilationAssembliesNodeMerger assembliesNodeMerger
					  = new CompilationAssembliesNodeMerger();

					XmlNode assembliesParentTargetChild = existingTargetChild.SelectSingleNode("assemblies");
					// A target compilation node without an assemblies child has nothing to prune,
					// so the base merge proceeds directly.
					if (assembliesParentTargetChild != null)
					{
						IList<XmlNode> staleAssemblyNodes = assembliesNodeMerger.GetVictimTargetChildNodes(
							assembliesParentTargetChild);

						//Remove victim target child nodes
						assembliesNodeMerger.DeleteVictims(staleAssemblyNodes);
					}
				}
			}

			return base.MergeTo(targetParentNode);
		}

		protected override bool CheckNodeMatchesSource(XmlNode targetChildNode)
		{
			return targetChildNode.Name == SourceNode.Name;
		}
	}
}
