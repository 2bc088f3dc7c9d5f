/*
 * A fixed dialog that repairs the Visual Studio toolbox registration of an installed suite
 * distribution. Choosing a suite fills the distribution list from that suite's tokens, and
 * selecting a distribution enables Fix. Fix first closes any running Visual Studio instances, if
 * the user agrees. It then runs the cleanup and registration steps one by one on the UI thread,
 * listing each outcome, and finally resets the toolbox on a background task.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using ToolboxItemFixer.Code;
using ToolboxItemFixer.Code.ActionSteps;
using ToolboxItemFixer.Properties;

namespace ToolboxItemFixer
{
    /// <summary>
    /// The user picks a suite and one of its installed distributions; Fix then runs the repair
    /// steps in their order and lists each step's outcome.
    /// </summary>
    public class ToolboxItemFixerForm : Form
    {
        /// <summary>
        /// Passed as the include and exclude patterns to both ToolboxRegister calls: all DLLs but
        /// the design-time ones.
        /// </summary>
        private const string IncludePattern = "*.dll";
        private const string ExcludePattern = "*.Design.dll";

        /// <summary>
        /// Indexed by SuiteCode, so its order must match the suite names' order.
        /// </summary>
        private readonly TelerikSuiteCollection suites = SuiteDistributionProvider.Instance.Suites;
        private readonly ComboBox suiteList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 28), Width = 460 };
        private readonly ListBox distributionList = new ListBox { Location = new Point(12, 80), Size = new Size(460, 110), FormattingEnabled = true };
        private readonly Button fixButton = new Button { Text = "Fix", Location = new Point(397, 198), Enabled = false };
        private readonly ListBox stepList = new ListBox { Location = new Point(12, 230), Size = new Size(460, 150) };

        public ToolboxItemFixerForm()
        {
            this.Text = "Toolbox Item Fixer";
            this.ClientSize = new Size(484, 392);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Controls.Add(new Label { Text = "Suite:", Location = new Point(12, 9), AutoSize = true });
            this.Controls.Add(this.suiteList);
            this.Controls.Add(new Label { Text = "Installed distributions:", Location = new Point(12, 61), AutoSize = true });
            this.Controls.Add(this.distributionList);
            this.Controls.Add(this.fixButton);
            this.Controls.Add(this.stepList);

            // Each token is displayed as version, kind and load information in place of its own
            // text.
            this.distributionList.Format += (sender, e) =>
            {
                DistributionToken token = (DistributionToken)e.ListItem;
                e.Value = string.Format("{0} ({1})  {2}", token.Version, token.Kind, token.GetLoadInformation());
            };
            this.suiteList.SelectedIndexChanged += this.SuiteList_SelectedIndexChanged;
            // Fix stays disabled until a distribution is selected.
            this.distributionList.SelectedIndexChanged += (sender, e) => this.fixButton.Enabled = this.distributionList.SelectedItem != null;
            this.fixButton.Click += this.FixButton_Click;

            // Names are added in order, and SelectedSuite casts the list index straight to a
            // SuiteCode, so the names must follow the enum's order: the second name picks
            // WinFormsSuite.
            foreach (string suiteName in TelerikSuiteNameProvider.Instance.Suites)
            {
                this.suiteList.Items.Add(suiteName);
            }
        }

        private SuiteCode SelectedSuite
        {
            get { return (SuiteCode)this.suiteList.SelectedIndex; }
        }

        private void SuiteList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous suite's distributions are cleared before the new ones are listed.
            this.distributionList.Items.Clear();
            foreach (DistributionToken token in this.suites[this.SelectedSuite].DistributionTokens)
            {
                this.distributionList.Items.Add(token);
            }
        }

        private void FixButton_Click(object sender, EventArgs e)
        {
            this.stepList.Items.Clear();
            if (VisualStudioCloser.Instance.CheckRunningVisualStudioInstances())
            {
                // Answering No leaves everything untouched; a failed close is listed and stops the
                // fix before any step runs.
                if (MessageBox.Show(this, "Visual Studio is running and will be closed. Continue?", this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                bool closed = VisualStudioCloser.Instance.ForceCloseAllInstances();
                this.stepList.Items.Add(closed ? "Close Visual Studio: done" : "Close Visual Studio: failed, an instance is still running");
                if (!closed)
                {
                    return;
                }
            }

            string ideVersion = Settings.Default.IdeVersion;
            // The token's load information is a file path, and its folder is the distribution: for
            // example, ...\Bin\Controls.dll gives ...\Bin.
            string distributionPath = Path.GetDirectoryName(((DistributionToken)this.distributionList.SelectedItem).GetLoadInformation());
            string suiteName = (string)this.suiteList.SelectedItem;
            // WPF gives "WPFControls", Silverlight gives "SilverlightControls", and the other
            // suites give null.
            string xamlControlsValue = this.SelectedSuite == SuiteCode.WPFSuite ? "WPFControls" : this.SelectedSuite == SuiteCode.SilverlightSuite ? "SilverlightControls" : null;

            // Steps run synchronously in this order: remove old items and their cache, register,
            // add the binding path, raise the counter, delete the cache files.
            this.RunStep("Remove the old toolbox items", () => ToolboxItemsCleaner.RemoveCurrentTbxItems(ideVersion, distributionPath));
            this.RunStep("Remove the old toolbox items cache", () => ToolboxItemsCleaner.RemoveCurrentTbxItemsCache(ideVersion, distributionPath));
            this.RunStep("Register the toolbox items", () =>
            {
                // The detected framework is passed as text for both framework arguments.
                string targetFramework = ToolboxRegister.GetTargetFramework(distributionPath, IncludePattern, ExcludePattern).ToString();
                ToolboxRegister.RegisterToolboxItems(distributionPath, suiteName, IncludePattern, ExcludePattern, ideVersion, targetFramework, targetFramework, xamlControlsValue);
            });
            this.RunStep("Add the binding path", () => BindingPathCreator.AddBindingPath(distributionPath));
            // Raises the default items counter by 1 for the configured IDE version.
            this.RunStep("Increment the toolbox counter", () => ToolboxValueIncrementer.IncrementToolboxDefaultItems(ideVersion, 1));
            this.RunStep("Delete the toolbox cache files", () => TbdFilesCleaner.CleanTbdFiles(ideVersion));

            // Items.Add returns the row's index, so the continuation can rewrite that same row.
            int resetStep = this.stepList.Items.Add("Reset the toolbox: running...");
            // The reset runs off the UI thread, and its continuation is scheduled on the form's
            // synchronization context so it may change the list.
            Task.Factory.StartNew(ToolboxResetter.ResetToolbox).ContinueWith(
                task => this.stepList.Items[resetStep] = "Reset the toolbox: done",
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// A failing step is listed with its error, and the steps after it still run.
        /// </summary>
        private void RunStep(string name, Action step)
        {
            try
            {
                step();
                this.stepList.Items.Add(name + ": done");
            }
            catch (Exception ex)
            {
                this.stepList.Items.Add(name + ": failed, " + ex.Message);
            }
        }
    }
}
