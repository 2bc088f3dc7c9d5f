// Stand-in for Visual Studio, which can't be had here. This file holds the toolbox: its tabs and
// items are kept in a file per Visual Studio version, as Visual Studio keeps its own toolbox data,
// here %LOCALAPPDATA%/VisualStudio.StandIn/{version}/Toolbox.xml. Members nothing calls throw
// NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EnvDTE;

namespace VisualStudio.StandIn
{
    sealed class StandInToolBox : ToolBox
    {
        readonly StandInWindow window;
        XDocument document;

        public StandInToolBox(StandInWindow window)
        {
            this.window = window;
        }

        internal string FilePath
        {
            get
            {
                string version = ((StandInDte)this.window.DTE).Version;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VisualStudio.StandIn", version, "Toolbox.xml");
            }
        }

        /// <summary>
        /// The file's root; a fresh toolbox has only the General tab.
        /// </summary>
        internal XElement Root
        {
            get
            {
                if (this.document == null)
                {
                    this.document = File.Exists(this.FilePath)
                        ? XDocument.Load(this.FilePath)
                        : new XDocument(new XElement("Toolbox", new XElement("Tab", new XAttribute("Name", "General"))));
                }

                return this.document.Root;
            }
        }

        internal string ActiveTabName { get; set; }

        public ToolBoxTabs ToolBoxTabs
        {
            get { return new StandInToolBoxTabs(this); }
        }

        public ToolBoxTab ActiveTab
        {
            get { return this.ToolBoxTabs.Cast<ToolBoxTab>().FirstOrDefault(t => t.Name == this.ActiveTabName); }
        }

        public DTE DTE
        {
            get { return this.window.DTE; }
        }

        public Window Parent
        {
            get { return this.window; }
        }

        internal void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(this.FilePath));
            this.Root.Document.Save(this.FilePath);
        }

        /// <summary>
        /// Back to the General tab alone.
        /// </summary>
        internal void Reset()
        {
            File.Delete(this.FilePath);
            this.document = null;
        }
    }

    sealed class StandInToolBoxTabs : ToolBoxTabs
    {
        readonly StandInToolBox toolBox;

        public StandInToolBoxTabs(StandInToolBox toolBox)
        {
            this.toolBox = toolBox;
        }

        List<ToolBoxTab> List
        {
            get { return this.toolBox.Root.Elements("Tab").Select(e => (ToolBoxTab)new StandInToolBoxTab(this.toolBox, this, e)).ToList(); }
        }

        public int Count
        {
            get { return this.List.Count; }
        }

        public DTE DTE
        {
            get { return this.toolBox.DTE; }
        }

        public ToolBox Parent
        {
            get { return this.toolBox; }
        }

        public ToolBoxTab Add(string Name)
        {
            var element = new XElement("Tab", new XAttribute("Name", Name));
            this.toolBox.Root.Add(element);
            this.toolBox.Save();
            return new StandInToolBoxTab(this.toolBox, this, element);
        }

        /// <summary>
        /// By name or by 1-based position.
        /// </summary>
        public ToolBoxTab Item(object index)
        {
            var tab = index is string ? this.List.Find(t => t.Name == (string)index) : this.List.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (tab == null)
            {
                throw new ArgumentException("No toolbox tab " + index + ".");
            }

            return tab;
        }

        public IEnumerator GetEnumerator()
        {
            return this.List.GetEnumerator();
        }
    }

    sealed class StandInToolBoxTab : ToolBoxTab
    {
        readonly StandInToolBox toolBox;
        readonly StandInToolBoxTabs collection;
        readonly XElement element;

        public StandInToolBoxTab(StandInToolBox toolBox, StandInToolBoxTabs collection, XElement element)
        {
            this.toolBox = toolBox;
            this.collection = collection;
            this.element = element;
        }

        public string Name
        {
            get
            {
                return (string)this.element.Attribute("Name");
            }
            set
            {
                this.element.SetAttributeValue("Name", value);
                this.toolBox.Save();
            }
        }

        public ToolBoxItems ToolBoxItems
        {
            get { return new StandInToolBoxItems(this.toolBox, this, this.element); }
        }

        public void Activate()
        {
            // Only the name is recorded, and ActiveTab later looks it up by that name. Visual
            // Studio also makes the tab active in its Toolbox window.
            this.toolBox.ActiveTabName = this.Name;
        }

        public void Delete()
        {
            this.element.Remove();
            this.toolBox.Save();
        }

        public ToolBoxTabs Collection
        {
            get { return this.collection; }
        }

        public DTE DTE
        {
            get { return this.toolBox.DTE; }
        }

        /// <summary>
        /// Visual Studio gets or sets whether this tab lists its items in List view or in Icon
        /// view; here both the getter and the setter throw.
        /// </summary>
        public bool ListView { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// Items keep their name, format and data (an assembly path or a text); the data is what the
    /// toolbox was given, not a loaded control.
    /// </summary>
    sealed class StandInToolBoxItems : ToolBoxItems
    {
        readonly StandInToolBox toolBox;
        readonly StandInToolBoxTab tab;
        readonly XElement tabElement;

        public StandInToolBoxItems(StandInToolBox toolBox, StandInToolBoxTab tab, XElement tabElement)
        {
            this.toolBox = toolBox;
            this.tab = tab;
            this.tabElement = tabElement;
        }

        List<ToolBoxItem> List
        {
            get { return this.tabElement.Elements("Item").Select(e => (ToolBoxItem)new StandInToolBoxItem(this.toolBox, this, e)).ToList(); }
        }

        public int Count
        {
            get { return this.List.Count; }
        }

        public ToolBoxTab Parent
        {
            get { return this.tab; }
        }

        public DTE DTE
        {
            get { return this.toolBox.DTE; }
        }

        public ToolBoxItem Add(string Name, object Data, vsToolBoxItemFormat Format = vsToolBoxItemFormat.vsToolBoxItemFormatText)
        {
            var element = new XElement("Item", new XAttribute("Name", Name), new XAttribute("Format", Format.ToString()), new XAttribute("Data", Convert.ToString(Data)));
            this.tabElement.Add(element);
            this.toolBox.Save();
            return new StandInToolBoxItem(this.toolBox, this, element);
        }

        /// <summary>
        /// By name or by 1-based position.
        /// </summary>
        public ToolBoxItem Item(object index)
        {
            var item = index is string ? this.List.Find(i => i.Name == (string)index) : this.List.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (item == null)
            {
                throw new ArgumentException("No toolbox item " + index + ".");
            }

            return item;
        }

        public IEnumerator GetEnumerator()
        {
            return this.List.GetEnumerator();
        }

        /// <summary>
        /// Visual Studio gives the item currently selected in this collection; this stub tracks no
        /// selection.
        /// </summary>
        public ToolBoxItem SelectedItem { get { throw new NotImplementedException(); } }
    }

    sealed class StandInToolBoxItem : ToolBoxItem
    {
        readonly StandInToolBox toolBox;
        readonly StandInToolBoxItems collection;
        readonly XElement element;

        public StandInToolBoxItem(StandInToolBox toolBox, StandInToolBoxItems collection, XElement element)
        {
            this.toolBox = toolBox;
            this.collection = collection;
            this.element = element;
        }

        public string Name
        {
            get
            {
                return (string)this.element.Attribute("Name");
            }
            set
            {
                this.element.SetAttributeValue("Name", value);
                this.toolBox.Save();
            }
        }

        public void Delete()
        {
            this.element.Remove();
            this.toolBox.Save();
        }

        public ToolBoxItems Collection
        {
            get { return this.collection; }
        }

        public DTE DTE
        {
            get { return this.toolBox.DTE; }
        }

        /// <summary>
        /// Visual Studio makes this item the active one in the Toolbox; this stub throws instead.
        /// </summary>
        public void Select() { throw new NotImplementedException(); }
    }
}
