using System.Collections.Generic;
using System.Xml;

namespace Telerik.VSX.Web.WebConfigMerger
{
    /// <summary>
    /// Merges a template web.config into a project's: each element of the template, from the root
    /// down, is merged by the merger registered for an XPath that selects it in the template (the
    /// first registered), else by a plain NodeMerger, and its children are merged into the target
    /// node the merger returns.
    /// </summary>
    public class MergerManager
    {
        private readonly List<KeyValuePair<string, MergerDefinition>> mergers = new List<KeyValuePair<string, MergerDefinition>>();
        private bool mergersInitialized;

        public void Merge(XmlDocument sourceDocument, XmlDocument targetDocument)
        {
            if (!this.mergersInitialized)
            {
                this.InitializeMergers();
                this.mergersInitialized = true;
            }

            Dictionary<XmlNode, KeyValuePair<string, MergerDefinition>> registeredNodes = new Dictionary<XmlNode, KeyValuePair<string, MergerDefinition>>();
            foreach (KeyValuePair<string, MergerDefinition> merger in this.mergers)
            {
                foreach (XmlNode node in sourceDocument.SelectNodes(merger.Key))
                {
                    if (!registeredNodes.ContainsKey(node))
                    {
                        registeredNodes.Add(node, merger);
                    }
                }
            }

            this.MergeNode(sourceDocument.DocumentElement, targetDocument, registeredNodes);
        }

        /// <summary>
        /// Registers the mergers of the product's web.config sections; this base has none of its
        /// own.
        /// </summary>
        protected virtual void InitializeMergers()
        {
        }

        protected void AddMerger(string xpath, MergerDefinition mergerDefinition)
        {
            this.mergers.Add(new KeyValuePair<string, MergerDefinition>(xpath, mergerDefinition));
        }

        private void MergeNode(XmlNode sourceNode, XmlNode targetParentNode, Dictionary<XmlNode, KeyValuePair<string, MergerDefinition>> registeredNodes)
        {
            NodeMerger merger;
            KeyValuePair<string, MergerDefinition> registration;
            if (registeredNodes.TryGetValue(sourceNode, out registration))
            {
                merger = registration.Value.CreateMerger(sourceNode);
                if (merger == null)
                {
                    return;
                }

                merger.MergeXPath = registration.Key;
            }
            else
            {
                merger = new NodeMerger();
            }

            merger.SourceNode = sourceNode;
            XmlNode targetNode = merger.MergeTo(targetParentNode);
            if (targetNode == null)
            {
                return;
            }

            foreach (XmlNode sourceChild in sourceNode.ChildNodes)
            {
                if (sourceChild.NodeType == XmlNodeType.Element)
                {
                    this.MergeNode(sourceChild, targetNode, registeredNodes);
                }
            }
        }
    }

    /// <summary>
    /// Makes the merger for a template node the manager registered it for.
    /// </summary>
    public abstract class MergerDefinition
    {
        /// <returns>The merger, or null when the node is not to be merged.</returns>
        public abstract NodeMerger CreateMerger(XmlNode sourceNode);
    }

    public class MergerDefinition<TMerger> : MergerDefinition where TMerger : NodeMerger, new()
    {
        public override NodeMerger CreateMerger(XmlNode sourceNode)
        {
            return new TMerger();
        }
    }

    /// <summary>
    /// For the product's handler entries: only a template handler whose path is one of the
    /// product's is merged, and its merger knows them all (to remove those the template no longer
    /// holds).
    /// </summary>
    public class HandlerMergerDefinition<TMerger> : MergerDefinition where TMerger : HandlerNodeMerger, new()
    {
        private readonly string[] handlerNames;

        public HandlerMergerDefinition(string[] handlerNames)
        {
            this.handlerNames = handlerNames;
        }

        public override NodeMerger CreateMerger(XmlNode sourceNode)
        {
            XmlAttribute path = sourceNode.Attributes[HandlerNodeMerger.PathAttributeName];
            if (path == null || System.Array.IndexOf(this.handlerNames, path.Value) < 0)
            {
                return null;
            }

            return new TMerger { HandlerNames = this.handlerNames };
        }
    }
}
