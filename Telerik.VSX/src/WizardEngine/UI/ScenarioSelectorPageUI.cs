/*
 * Wizard page for choosing a scenario: a tree of scenario folders and, for the selected folder, a
 * list view of its scenarios with icons. PopulateScenarios builds the tree from a root folder's
 * sub-folders. Selecting a tree node refills the list and selects its first item, and each list
 * selection updates SelectedScenario and the title text, then raises SelectedScenarioChanged. A
 * double-click in the list raises ProceedRequested. The tree panel is hidden when at most one
 * folder was found, and the list widens to fill the space.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.WinControls.UI;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.VSX.WizardEngine.UI
{
    internal partial class ScenarioSelectorPageUI : UserControl, IScenarioSelectorPageUI, IEventRaiser
    {
        /// <summary>
        /// Counts the tree nodes added across all PopulateScenarios calls; it is only ever
        /// incremented.
        /// </summary>
        private int populatedScenarioFolderCount;

        private object selectedScenarioChangedEvent = new object();
        private object proceedRequestedEvent = new object();

        public ScenarioSelectorPageUI()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Removes the sample nodes the designer adds, so only folders from PopulateScenarios
            // appear.
            this.radTreeView1.Nodes.Clear();
        }

        public event EventHandler SelectedScenarioChanged
        {
            add { this.Events.AddHandler(this.selectedScenarioChangedEvent, value); }
            remove { this.Events.RemoveHandler(this.selectedScenarioChangedEvent, value); }
        }

        public event EventHandler ProceedRequested
        {
            add { this.Events.AddHandler(this.proceedRequestedEvent, value); }
            remove { this.Events.RemoveHandler(this.proceedRequestedEvent, value); }
        }

        public IScenarioDef SelectedScenario { get; private set; }

        EventHandlerList IEventRaiser.Events
        {
            get { return this.Events; }
        }

        public object AsRealUIObject
        {
            get { return this; }
        }

        public void PopulateScenarios(IScenarioFolder root)
        {
            this.PopulateTreeView(root, this.radTreeView1.Nodes);
            this.UpdateLayout();
        }

        /// <summary>
        /// The list item is looked up by key, which matches the Name that PopulateListView gives
        /// each item, the scenario name. A null ScenarioName selects only the folder node.
        /// </summary>
        public void SelectScenario(SelectedScenario selectedScenario)
        {
            this.radTreeView1.GetNodeByPath(selectedScenario.ScenarioPath).Selected = true;

            if (selectedScenario.ScenarioName == null)
            {
                return;
            }

            this.listViewMain.Items[selectedScenario.ScenarioName].Selected = true;
        }

        private static void SetItemImage(string imagePath, ListViewItem newItem)
        {
            // ImageKey is set only when the file exists, matching UpdateImageList, which adds the
            // image under the same path key only in that case.
            if (System.IO.File.Exists(imagePath))
            {
                newItem.ImageKey = imagePath;
            }
        }

        private void UpdateLayout()
        {
            // With 0 or 1 folders, the tree is hidden and the list moves to x=7 with width 536.
            // With 2 or more folders, the list sits at x=193 with width 350 beside the panel.
            bool showPanel = this.populatedScenarioFolderCount > 1;
            this.panelTreeView.Visible = showPanel;

            this.listViewMain.Width = showPanel ? 350 : 536;
            this.listViewMain.Location = new Point(showPanel ? 193 : 7, this.listViewMain.Location.Y);
        }

        private void SelectTreeNode(IScenarioFolder scenarioFolder)
        {
            this.PopulateListView(scenarioFolder);

            if (this.listViewMain.Items.Count > 0)
            {
                // Adding the first index raises ItemSelectionChanged, which sets SelectedScenario
                // to that item's scenario.
                this.listViewMain.SelectedIndices.Add(0);
            }
        }

        private void ListViewMain_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Deselection events, including the one raised for the old item when another is
            // selected, clear the selection; the newly selected item's event then sets it again.
            if (e.Item == null || e.Item.Tag == null || !e.IsSelected)
            {
                this.UpdateSelection(null);
                return;
            }

            this.UpdateSelection(e.Item);
        }

        private void UpdateSelection(ListViewItem item)
        {
            // Tag holds the IScenarioDef stored by CreateListViewItem.
            this.SelectedScenario = item != null ? (IScenarioDef)item.Tag : null;

            if (this.SelectedScenario != null)
            {
                this.lblTitle.Text = TextFormatter.FormatTitleText(this.SelectedScenario.Description);
            }
            else
            {
                this.lblTitle.Text = string.Empty;
            }

            // This is raised both when a scenario is selected and when the selection is cleared,
            // so listeners must handle a null SelectedScenario.
            EventHelper.RaiseEvent(this, this.selectedScenarioChangedEvent);
        }

        private void ListViewMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EventHelper.RaiseEvent(this, this.proceedRequestedEvent);
        }

        private void RadTreeView1_Selected(object sender, EventArgs e)
        {
            // Tag holds the IScenarioFolder stored by PopulateTreeView.
            this.SelectTreeNode((IScenarioFolder)this.radTreeView1.SelectedNode.Tag);
        }

        /// <summary>
        /// Recurses depth-first. The root itself gets no node, only its descendants, and every node
        /// is expanded.
        /// </summary>
        private void PopulateTreeView(IScenarioFolder scenarioFolder, RadTreeNodeCollection radTreeNodeCollection)
        {
            RadTreeNode scenarioFolderNode;
            foreach (IScenarioFolder subFolder in scenarioFolder.SubFolders)
            {
                this.populatedScenarioFolderCount++;
                scenarioFolderNode = new RadTreeNode(subFolder.Name);
                scenarioFolderNode.Expanded = true;
                scenarioFolderNode.Tag = subFolder;

                radTreeNodeCollection.Add(scenarioFolderNode);
                this.PopulateTreeView(subFolder, scenarioFolderNode.Nodes);
            }
        }

        private void PopulateListView(IScenarioFolder scenarioFolder)
        {
            // Clearing the selection first keeps SelectedScenario from referring to a scenario of
            // the previously shown folder.
            this.UpdateSelection(null);
            this.listViewMain.Clear();

            ListViewItem item;

            // Each entry must be a ScenarioDefinition, since the foreach casts to it in order to
            // read FullImagePath.
            foreach (ScenarioDefinition scenario in scenarioFolder.Scenarios)
            {
                this.UpdateImageList(scenario.FullImagePath);

                item = this.CreateListViewItem(scenario);
                item.Name = scenario.Name;
                this.listViewMain.Items.Add(item);

                SetItemImage(scenario.FullImagePath, item);
            }
        }

        private void UpdateImageList(string fullImagePath)
        {
            // Images are keyed by full path and kept across folder changes, so each file is loaded
            // only once.
            if (this.imageListMain.Images.ContainsKey(fullImagePath))
            {
                return;
            }

            if (System.IO.File.Exists(fullImagePath))
            {
                this.imageListMain.Images.Add(fullImagePath, Image.FromFile(fullImagePath));
            }
        }

        private ListViewItem CreateListViewItem(IScenarioDef scenario)
        {
            // Every item goes into the single designer-defined group.
            return new ListViewItem(scenario.Name, listViewMain.Items.Count)
            {
                ToolTipText = scenario.Description,
                Tag = scenario,
                Group = listViewMain.Groups[0],
            };
        }

        private void ScenarioSelectorPageUI_VisibleChanged(object sender, EventArgs e)
        {
            // When the page becomes visible, SelectedScenario and the title are refreshed from the
            // list's current selection, and SelectedScenarioChanged is raised.
            if (!this.Visible)
            {
                return;
            }

            ListViewItem selectedItem = null;
            if (this.listViewMain.SelectedItems.Count != 0)
            {
                selectedItem = this.listViewMain.SelectedItems[0];
            }

            this.UpdateSelection(selectedItem);
        }
    }
}
