/*
 * Root object of a scenario XML file, giving its name, image, description, wizard definition,
 * predefined data and custom actions to the wizard framework through IScenarioDef. Deserialize
 * loads the file and expands every Fragment reference into the elements of the referenced file.
 * Only then does it run XmlSerializer over the merged document. SetBaseFolder anchors the image
 * path, and FullImagePath is recomputed whenever the base folder or Image changes. The interface
 * views copy the serialized lists into interface-typed lists: the actions list is rebuilt on each
 * read, while the data entries are built once and cached.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using Telerik.VSX.Internal;

using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.Navigation;


namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <summary>
    /// A serializable representation of a pluggable scenario.
    /// </summary>
	[Serializable()]
	[XmlRoot(Namespace="http://schemas.example/Schemas/VSX/ScenarioDefinition")]
	[XmlType(AnonymousType=true,Namespace="http://schemas.example/Schemas/VSX/ScenarioDefinition")]
    public class ScenarioDefinition : IScenarioDef
    {
        private string name;
        private string image;
        private string description;

        private string baseFolderPath;
        private string fullImagePath;
        
        private WizardInfo wizard;

        /// <summary>
        /// Cache for the IScenarioDef view of PredefinedData, filled on its first read.
        /// </summary>
        private List<IDataEntry> predefinedDataEntries;
        private List<PredefinedDataEntryInfo> predefinedData;
        private List<ActionInfo> customActions;

        public ScenarioDefinition()
        {
            predefinedData = new List<PredefinedDataEntryInfo>();
            customActions = new List<ActionInfo>();
        }

        [XmlIgnore]
        public string BaseFolderPath
        {
            get
            {
                // Never null: an unset base folder reads as an empty string, so Path.Combine in
                // UpdateFullImagePath does not receive null.
                return this.baseFolderPath ?? string.Empty;
            }
        }


        [XmlIgnore]
        public string FullImagePath
        {
            get
            {
                // Null until Image is set or SetBaseFolder runs.
                return this.fullImagePath;
            }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Image
        {
            get { return this.image ?? string.Empty; }
            set
            {
                this.image = value;
                // The serializer sets Image while loading, before any base folder is known, so at
                // that point the full path is the image value alone.
                this.UpdateFullImagePath();
            }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public virtual WizardInfo Wizard
        {
            get
            {
                return this.wizard;
            }
            set
            {
                this.wizard = value;
            }
        }

        [XmlIgnore]
        IWizardDef IScenarioDef.Wizard
        {
            get
            {
                return this.wizard;
            }
        }

        [XmlArray(ElementName = "PredefinedData")]
        [XmlArrayItem("DataEntry", typeof(PredefinedDataEntryInfo))]
        public List<PredefinedDataEntryInfo> PredefinedData
        {
            get
            {
                return this.predefinedData;
            }
        }

        [XmlArray(ElementName = "CustomActions")]
        [XmlArrayItem("Action", typeof(ActionInfo))]
        public List<ActionInfo> CustomActions
        {
            get
            {
                return this.customActions;
            }
        }

        [XmlIgnore]
        IList<IActionDef> IScenarioDef.CustomActions
        {
            get
            {
                // Rebuilt on every read; the ActionInfo objects are shared with CustomActions.
                List<IActionDef> actions = new List<IActionDef>();
                foreach (ActionInfo actionInfo in this.CustomActions)
                {
                    actions.Add(actionInfo);
                }

                return actions;
            }
        }

        IList<IDataEntry> IScenarioDef.PredefinedData
        {
            get
            {
                // Filled only once, so entries added to PredefinedData after the first read do not
                // appear in this view.
                if (this.predefinedDataEntries == null)
                {
                    this.predefinedDataEntries = new List<IDataEntry>();
                    foreach (PredefinedDataEntryInfo entry in this.PredefinedData)
                    {
                        this.predefinedDataEntries.Add(entry);
                    }
                }

                return this.predefinedDataEntries;
            }
        }

        public static ScenarioDefinition Deserialize(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ScenarioDefinition));
            XmlDocument xmlDocument = new XmlDocument();
            // A null resolver stops the document from loading external resources it references,
            // such as a DTD.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(fileName);

            // Fragments are expanded before deserializing, so the serializer sees one merged
            // document.
            ImportFragmentElements(fileName, xmlDocument);

            ScenarioDefinition result = null;
            using (XmlNodeReader reader = new XmlNodeReader(xmlDocument))
            {
                try
                {
                    result = (ScenarioDefinition)serializer.Deserialize(reader);
                }
                catch (InvalidOperationException ex)
                {
                    // The serializer wraps errors in InvalidOperationException; the inner
                    // exception is rethrown when present, and otherwise the method returns null.
                    if (ex.InnerException != null)
                    {
                        throw ex.InnerException;
                    }
                }
            }

            return result;
        }

        public void SetBaseFolder(string folderPath)
        {
            // Example: base folder Scenarios\Default and Image logo.png give
            // Scenarios\Default\logo.png; an empty Image gives the folder itself.
            this.baseFolderPath = folderPath;
            this.UpdateFullImagePath();
        }

        internal static void ImportFragmentElements(string filename, XmlDocument xmlDocument)
        {
            // Fragment paths are relative to the folder of the main file, including Fragment
            // elements brought in from another fragment.
            string directoryPath = Path.GetDirectoryName(filename);
            XmlNodeList list = xmlDocument.GetElementsByTagName("Fragment");
            
            // The list is queried again after each replacement, so Fragment elements imported from
            // a fragment file are expanded as well.
            while (list.Count != 0)
            {
                XmlNode node = list[0];
                
                XmlDocument fragmentDoc = new XmlDocument();
                fragmentDoc.XmlResolver = null;
                string fragmentPath = Path.Combine(directoryPath, node.InnerText);
                if (!File.Exists(fragmentPath))
                {
                    throw new ArgumentException(string.Format("The file {0} doesn't exist!", fragmentPath));
                }

                fragmentDoc.Load(fragmentPath);
                // The first Fragment element in the fragment file supplies the nodes; its children
                // are copied in, not the element itself.
                XmlNodeList rootChildren = fragmentDoc.GetElementsByTagName("Fragment");
                if (rootChildren.Count == 0)
                {
                    throw new XmlException(string.Format("Missing {0} element in the XML document", "Fragment"));
                }

                XmlNode fragmentRoot = rootChildren[0];
                XmlNode insertNode = node;
                // insertNode advances to each imported node, so the children keep their original
                // order right after the reference, which is removed afterwards.
                foreach (XmlNode childNode in fragmentRoot.ChildNodes)
                {
                    XmlNode importedNode = xmlDocument.ImportNode(childNode, true);
                    node.ParentNode.InsertAfter(importedNode, insertNode);
                    insertNode = importedNode;
                }

                node.ParentNode.RemoveChild(node);
                list = xmlDocument.GetElementsByTagName("Fragment");
            }
        }

        private void UpdateFullImagePath()
        {
            // Path.Combine returns Image alone when it is an absolute path.
            this.fullImagePath = Path.Combine(this.BaseFolderPath, this.Image);
        }
    }
}
