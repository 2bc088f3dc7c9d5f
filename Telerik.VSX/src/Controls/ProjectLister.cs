/*
 * Lets the user choose among the solution's projects. InitModel reads the editor's
 * TargetFrameworks and Title attributes, asks a product-specific searcher for the solution's
 * projects and keeps those on a listed framework. InitUI then shows them in a CheckedListUI with
 * every box checked. The output maps checked row indices back to Model.Projects, whose order
 * matches the rows. CheckedListUI is the shared view that also backs the distribution
 * configurator.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EnvDTE;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectListing;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// The solution's projects that use the product and target one of the frameworks the editor's
    /// TargetFrameworks attribute names (comma-separated enum names), each with a check box, all
    /// checked at first. The checked projects are output as SelectedProjects.
    /// </summary>
    public abstract class ProjectLister : WizardControl<ProjectListerModel, CheckedListUI>
    {
        /// <summary>
        /// Same name as MultiProjectActionBase.SelectedProjectsKey, the argument that action runs
        /// its inner action over.
        /// </summary>
        public const string SelectedProjectsPropertyName = "SelectedProjects";

        protected ProjectLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            // The field is always valid, even with no project checked.
            this.SetValidState(true);
        }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == SelectedProjectsPropertyName)
            {
                var selected = new List<IProjectWrapUIComponents>();
                // Rows were added in Model.Projects order, so each checked index is that project's
                // position.
                foreach (int index in this.UI.CheckedIndices)
                {
                    selected.Add(this.Model.Projects[index]);
                }
                return selected;
            }
            return null;
        }

        protected abstract ProjectSearcher CreateProjectSearcher(Solution solution);

        protected override IWizardControlModel CreateModel()
        {
            return new ProjectListerModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new CheckedListUI();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            var targetFrameworks = new List<TargetFramework>();
            // Splitting on both commas and spaces accepts "A,B" and "A, B" alike. Enum.Parse is
            // case-sensitive and throws on a name the enum lacks.
            foreach (string name in SafeGetAttributeValue(this.FieldInfo.Editor.CustomAttributes, "TargetFrameworks", string.Empty).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                targetFrameworks.Add((TargetFramework)Enum.Parse(typeof(TargetFramework), name));
            }
            this.Model.Title = SafeGetAttributeValue(this.FieldInfo.Editor.CustomAttributes, "Title", string.Empty);
            // An empty or absent attribute leaves the framework list empty, and then every project
            // the searcher finds is kept.
            this.Model.Projects = this.CreateProjectSearcher(context.DTE.Solution).GetProjects()
                .FindAll(project => targetFrameworks.Count == 0 || targetFrameworks.Contains(project.TargetFramework));
        }

        protected override void InitUI()
        {
            // Passing -1 checks every project at first.
            this.UI.SetItems(this.Model.Title, this.Model.Projects.ConvertAll(project => project.ProjectName), -1);
        }
    }

    public class ProjectListerModel : IWizardControlModel
    {
        public string Title { get; set; }

        public List<IProjectWrapUIComponents> Projects { get; set; }
    }
}

namespace Telerik.VSX.Controls.UI
{
    /// <summary>
    /// A titled list of check boxes.
    /// </summary>
    public class CheckedListUI : ScenarioWizardControl
    {
        private readonly Label label = new Label { Dock = DockStyle.Top, Height = 20 };
        /// <summary>
        /// CheckOnClick toggles a box with one click instead of first selecting the row.
        /// </summary>
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public CheckedListUI()
        {
            this.Height = 140;
            // WinForms docks controls in reverse order of addition, so adding the filling list
            // first lets the label claim its top strip and the list take the rest.
            this.Controls.Add(this.list);
            this.Controls.Add(this.label);
        }

        public IEnumerable<int> CheckedIndices
        {
            get
            {
                // The boxes are re-read on each enumeration, so callers see them as they are at
                // that time.
                foreach (int index in this.list.CheckedIndices)
                {
                    yield return index;
                }
            }
        }

        /// <summary>
        /// All items checked, or only the one at checkedIndex when it isn't -1.
        /// </summary>
        public void SetItems(string title, List<string> names, int checkedIndex)
        {
            this.label.Text = title;
            // Clearing first lets SetItems be called again without doubling the rows.
            this.list.Items.Clear();
            for (int index = 0; index < names.Count; index++)
            {
                this.list.Items.Add(names[index], checkedIndex == -1 || checkedIndex == index);
            }
        }
    }
}
