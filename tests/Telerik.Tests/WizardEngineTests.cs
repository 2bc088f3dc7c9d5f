/*
 * Tests the wizard engine in two ways. One test drives a scenario-built wizard form through
 * WizardDriver steps, finishes it, runs the scenario's actions and checks the arguments each
 * RecordingAction received. The other builds an ActionManager by hand to see how a failing action
 * affects the actions after it. RecordingAction logs into a static list that the constructor
 * clears, so each test sees only its own runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.VSX.Controls;
using Telerik.VSX.Internal;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;
using VisualStudio.StandIn;
using Xunit;

namespace Telerik.Tests
{
    public class RecordingAction : ActionBase
    {
        /// <summary>
        /// Shared by every instance. Arguments are appended in execution order, so Runs[0] belongs
        /// to the first action that ran.
        /// </summary>
        public static readonly List<IPropertyDataDictionary> Runs = new List<IPropertyDataDictionary>();

        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            Runs.Add(arguments);
        }
    }

    internal class TestWizardContext : WizardContext
    {
        public TestWizardContext()
            : base(null, WizardEngineTests.Dte)
        {
        }
    }

    public class WizardEngineTests
    {
        private static readonly string ScenariosFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scenarios");

        /// <summary>
        /// Built once for the class. CreateDirectory returns the folder when it already exists, so
        /// a folder left by an earlier run is reused.
        /// </summary>
        internal static readonly StandInDte Dte = new StandInDte(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "WizardEngineTests")).FullName);

        public WizardEngineTests()
        {
            // As each product does before it runs a wizard: its own and the stock controls' types.
            BaseControlResolverPopulator.PopulateControlResolver();
            TypeResolver.Instance.SafeAddAssembly(typeof(RecordingAction).Assembly);
            RecordingAction.Runs.Clear();
        }

        private static IWizardUI CreateWizardForm()
        {
            return WizardForm.Create("Configure", null, null, Dte);
        }

        private static ProjectConfigurator CreateConfigurator()
        {
            var scenario = ScenarioDefinition.Deserialize(Path.Combine(ScenariosFolder, "Configure", "ScenarioDefinition.xml"));
            return new ProjectConfigurator(new ProjectConfigurationStyle
            {
                Scenario = scenario,
                WizardForm = CreateWizardForm(),
                WizardContext = new TestWizardContext(),
            });
        }

        /// <summary>
        /// The driver's timer starts before run is called, because run blocks in the modal window's
        /// message loop and the steps only tick inside it. A step that throws closes the window and
        /// fails the test here, and the using block stops the timer either way.
        /// </summary>
        private static DataCollectionResult Drive(Func<DataCollectionResult> run, params Action<Form>[] steps)
        {
            using (var driver = new WizardDriver(steps))
            {
                DataCollectionResult result = run();
                Assert.Null(driver.Error);
                return result;
            }
        }

        private static void SelectMode(Form form, string mode)
        {
            RadComboBox combo = WizardDriver.Find<RadComboBox>(form);
            // Single throws unless exactly one item carries that text, so a missing or repeated
            // mode fails the step.
            combo.SelectedItem = combo.Items.Cast<RadComboBoxItem>().Single(item => item.Text == mode);
        }

        [Fact]
        public void WizardHandsTheDataOfItsPagesToTheScenarioAction()
        {
            var configurator = CreateConfigurator();

            // Each step runs on its own tick, after the previous page change is handled. Full is
            // picked, the wizard goes forward and back, the combo must still read Full, then
            // forward again, the first visible text box gets Orders, and Finish ends collection.
            DataCollectionResult result = Drive(configurator.CollectData,
                form => SelectMode(form, "Full"),
                form => WizardDriver.Click(form, "btnNext"),
                form => WizardDriver.Click(form, "btnBack"),
                form => WizardDriver.Assert(WizardDriver.Find<RadComboBox>(form).Text == "Full", "the first page is not shown again"),
                form => WizardDriver.Click(form, "btnNext"),
                form => WizardDriver.Find<System.Windows.Forms.TextBox>(form).Text = "Orders",
                form => WizardDriver.Click(form, "btnFinish"));
            configurator.ExecuteActions();

            Assert.Equal(DataCollectionResult.Finished, result);
            // There is one run per action. The first run holds the first page's values, including
            // CopyLocal and Skin, which no step set. The second run holds the typed title.
            Assert.Equal(2, RecordingAction.Runs.Count);
            Assert.Equal("Full", RecordingAction.Runs[0]["Mode"].Value);
            Assert.Equal(true, RecordingAction.Runs[0]["CopyLocal"].Value);
            Assert.Equal("Default", RecordingAction.Runs[0]["Skin"].Value);
            Assert.Equal("Orders", RecordingAction.Runs[1]["ProjectTitle"].Value);
        }

        [Fact]
        public void FailingActionStopsTheActionsAfterItUnlessItMayFail()
        {
            var failing = new ActionDef(new FailingAction());
            var recording = new ActionDef(new RecordingAction());
            var data = new PropertyDataDictionary();

            // Assert.Throws matches the exact type, so the IOException must leave ExecActions as
            // an InvalidOperationException, and the recording action after it must not run.
            Assert.Throws<InvalidOperationException>(() => new ActionManager(new IActionDef[] { failing, recording }, data, new TestWizardContext()).ExecActions());
            Assert.Empty(RecordingAction.Runs);

            // The same definitions and data are reused. Letting only the failing one fail allows
            // ExecActions to finish and the recording action to run once.
            failing.ContinueOnError = true;
            new ActionManager(new IActionDef[] { failing, recording }, data, new TestWizardContext()).ExecActions();
            Assert.Single(RecordingAction.Runs);
        }

        private class FailingAction : ActionBase
        {
            public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
            {
                throw new IOException("The disk is full");
            }
        }
    }
}
