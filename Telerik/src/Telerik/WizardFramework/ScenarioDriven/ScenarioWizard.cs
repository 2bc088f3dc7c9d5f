/*
 * Runs a wizard over the dispatcher's page definitions: CollectData shows the first visible page
 * and then the modal window, and from then on the window's Next, Back, Finish and Cancel events
 * drive every step until the window closes. Moving on saves the current page's data in the
 * dispatcher and works out again which pages are visible, while Back discards the data of both the
 * page left and the page returned to. Page objects are kept per definition, and a history list
 * holds the path taken, whose last entry is the current page. The result starts as Cancel and is
 * set once by Close.
 */
using System;
using System.Collections.Generic;
using Telerik.WizardFramework.UI;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// Walks the dispatcher's visible pages in the wizard window. Visibility is worked out again
    /// from the data gathered so far each time the user moves on. Each page is created once, so
    /// Back shows the same page again.
    /// </summary>
    public class ScenarioWizard : IWizard
    {
        private readonly IWizardContext context;
        private readonly IDispatcher dispatcher;
        private readonly IWizardUI ui;
        private readonly PageCreator pageCreator;
        /// <summary>
        /// One page object per definition, created on first show and reused, so Back returns to the
        /// same object with its state.
        /// </summary>
        private readonly Dictionary<IWizardPageDef, IWizardPage> pages = new Dictionary<IWizardPageDef, IWizardPage>();
        /// <summary>
        /// Definitions in the order shown, used as a stack: ShowPage pushes, Back pops, and the
        /// last entry is the current page.
        /// </summary>
        private readonly List<IWizardPageDef> history = new List<IWizardPageDef>();
        private DataCollectionResult result;
        /// <summary>
        /// Set by the first Close; it also tells CollectData not to open the window after an early
        /// failure.
        /// </summary>
        private bool closed;
        /// <summary>
        /// The help pane's on/off state, kept across pages and applied again by ShowPage.
        /// </summary>
        private bool helpShown;

        public ScenarioWizard(IWizardContext context, IDispatcher dispatcher, IWizardUI ui, PageCreator pageCreator)
        {
            this.context = context;
            this.dispatcher = dispatcher;
            this.ui = ui;
            this.pageCreator = pageCreator;
        }

        private IWizardPageDef CurrentDefinition
        {
            // Throws while history is empty, that is, before the first ShowPage has pushed a
            // definition.
            get { return this.history[this.history.Count - 1]; }
        }

        private IWizardPage CurrentPage
        {
            get { return this.pages[this.CurrentDefinition]; }
        }

        public DataCollectionResult CollectData()
        {
            IWizardPageDef first = this.GetNextVisiblePage(null);
            // With no visible page, the window is never shown and the run counts as finished.
            if (first == null)
            {
                return DataCollectionResult.Finished;
            }

            // Cancel stays the result unless Finish, a last Next or an error closes with another.
            this.result = DataCollectionResult.Cancel;
            this.Subscribe(true);
            try
            {
                this.Guard(() => this.ShowPage(first));
                // If showing the first page failed, Guard has already closed with Exception, so
                // the modal window is skipped.
                if (!this.closed)
                {
                    this.ui.Show();
                }
            }
            finally
            {
                // Runs even when Show throws, so the UI's events stop reaching this wizard.
                this.Subscribe(false);
            }
            return this.result;
        }

        private void Subscribe(bool subscribe)
        {
            if (subscribe)
            {
                this.ui.Next += this.UI_Next;
                this.ui.Back += this.UI_Back;
                this.ui.Finish += this.UI_Finish;
                this.ui.Cancel += this.UI_Cancel;
                this.ui.ShowHelpToggled += this.UI_ShowHelpToggled;
            }
            else
            {
                this.ui.Next -= this.UI_Next;
                this.ui.Back -= this.UI_Back;
                this.ui.Finish -= this.UI_Finish;
                this.ui.Cancel -= this.UI_Cancel;
                this.ui.ShowHelpToggled -= this.UI_ShowHelpToggled;
            }
        }

        /// <summary>
        /// The first visible page after the given one, or from the start for null, with page sets
        /// flattened.
        /// </summary>
        private IWizardPageDef GetNextVisiblePage(IWizardPageDef current)
        {
            List<IWizardPageDef> visiblePages = new List<IWizardPageDef>();
            // Rebuilt from all gathered data on each call; as a side effect, this also updates
            // each page's IsVisible and Container.
            this.AddPages(this.dispatcher.Items, null, this.dispatcher.GetAllGatheredData(), visiblePages);

            // IndexOf gives -1 for a page missing from the list, so index 0 marks that case.
            // Example: visible [A, C] with B hidden; from A the index is 1, giving C; from C it is
            // 2, giving null.
            int index = current == null ? 0 : visiblePages.IndexOf(current) + 1;
            if (current != null && index == 0)
            {
                // The current page is hidden by its own data: nothing follows it.
                return null;
            }
            return index < visiblePages.Count ? visiblePages[index] : null;
        }

        /// <summary>
        /// Adds the pages of the items in order; with data, only the visible ones, otherwise all
        /// that might become visible.
        /// </summary>
        private void AddPages(IList<IWizardItemDef> items, IWizardItemContainer container, IPropertyDataDictionary data, List<IWizardPageDef> pages)
        {
            foreach (IWizardItemDef item in items)
            {
                IWizardPageDef page = item as IWizardPageDef;
                // With null data, every item counts as visible, and the pages' IsVisible and
                // Container are left untouched.
                if (data != null)
                {
                    bool visible = item.VisibilityCondition == null || item.VisibilityCondition.Check(data);
                    if (page != null)
                    {
                        page.IsVisible = visible;
                    }
                    // A hidden container is skipped before the recursion, so every page inside it
                    // is hidden with it.
                    if (!visible)
                    {
                        continue;
                    }
                }

                if (item is IWizardItemContainer)
                {
                    this.AddPages(((IWizardItemContainer)item).Items, (IWizardItemContainer)item, data, pages);
                }
                else if (page != null)
                {
                    if (data != null)
                    {
                        // Each page records its innermost container; top-level pages get null.
                        // Items that are neither container nor page are dropped.
                        page.Container = container;
                    }
                    pages.Add(page);
                }
            }
        }

        private void ShowPage(IWizardPageDef definition)
        {
            IPropertyDataDictionary data = this.dispatcher.GetAllGatheredData();
            definition.Init(data);

            IWizardPage page;
            // Handlers are attached only when the page is created, so showing it again after Back
            // does not add them twice.
            if (!this.pages.TryGetValue(definition, out page))
            {
                page = this.pageCreator(definition);
                this.pages[definition] = page;
                page.ValidStateChanged += this.Page_StateChanged;
                page.BusyStateChanged += this.Page_StateChanged;
                page.InformationGatheringReady += this.Page_InformationGatheringReady;
            }

            // Pushed before page.Init, so state events raised during Init already match this page
            // in Page_StateChanged.
            this.history.Add(definition);
            page.Init(definition, this.context, data);
            this.ui.SetPage(page);
            // Called after SetPage, so the page is already inside the window.
            page.PostAddToControls();
            this.ui.SetHelp(definition.Description, definition.Title);
            if (this.helpShown)
            {
                this.ui.ShowHelp();
            }
            this.UpdateNavigation();
        }

        private void UpdateNavigation()
        {
            IWizardPage page = this.CurrentPage;
            // The definition mirrors the page's validity on every navigation refresh.
            this.CurrentDefinition.IsDataValid = page.IsValid;
            // The pages after this one are shown or skipped by the data of this one too, which is
            // known only when it is left: Finish is offered only where no page could follow, and
            // Next finishes when none does.
            List<IWizardPageDef> pages = new List<IWizardPageDef>();
            this.AddPages(this.dispatcher.Items, null, null, pages);
            // Against all possible pages. Example: pages [A, B, C] with C conditional; on B the
            // mode is Next even if C will be hidden, and Next then finishes.
            bool last = pages.IndexOf(this.CurrentDefinition) == pages.Count - 1;
            // Back is shown past the first page, Next needs a valid and idle page, and Back is
            // enabled while the page is idle.
            this.ui.UpdateNavigation(
                this.history.Count > 1,
                page.IsValid && !page.IsBusy,
                !page.IsBusy,
                last ? NavigationPaneDisplayMode.Finish : NavigationPaneDisplayMode.Next);
        }

        /// <summary>
        /// The page must agree to be left; its data is then kept for the pages and actions after it.
        /// </summary>
        private bool LeaveCurrentPage()
        {
            IWizardPage page = this.CurrentPage;
            // Short-circuit: the page is asked to stop only when it is valid and not busy.
            if (!page.IsValid || page.IsBusy || page.StopProcessing(false) != StopProcessingResult.OK)
            {
                return false;
            }
            // Stored before MoveNext looks for the next page, so the conditions of later pages see
            // this page's data.
            this.dispatcher.SetPageData(this.CurrentDefinition, page.GetData());
            return true;
        }

        private void MoveNext()
        {
            if (!this.LeaveCurrentPage())
            {
                return;
            }

            IWizardPageDef next = this.GetNextVisiblePage(this.CurrentDefinition);
            // Nothing visible follows, either at the end or because this page's own data hid it:
            // the run finishes.
            if (next == null)
            {
                this.Close(DataCollectionResult.Finished);
                return;
            }
            this.ShowPage(next);
        }

        /// <summary>
        /// The first result stands: closing the window raises Cancel once more.
        /// </summary>
        private void Close(DataCollectionResult closeResult)
        {
            if (this.closed)
            {
                return;
            }
            this.closed = true;
            this.result = closeResult;
            this.ui.Close();
        }

        /// <summary>
        /// An error in a page or an action of the wizard ends the run with Exception.
        /// </summary>
        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                this.ui.ShowError(ex.Message);
                this.Close(DataCollectionResult.Exception);
            }
        }

        private void UI_Next(object sender, EventArgs e)
        {
            this.Guard(this.MoveNext);
        }

        private void UI_Finish(object sender, EventArgs e)
        {
            this.Guard(() =>
            {
                if (this.LeaveCurrentPage())
                {
                    this.Close(DataCollectionResult.Finished);
                }
            });
        }

        private void UI_Back(object sender, EventArgs e)
        {
            this.Guard(() =>
            {
                // On the first page there is nothing to go back to; the page is asked to stop with
                // force set to true.
                if (this.history.Count < 2 || this.CurrentPage.StopProcessing(true) != StopProcessingResult.OK)
                {
                    return;
                }
                this.dispatcher.RemovePageData(this.CurrentDefinition);
                // The previous page is popped too, because ShowPage pushes it again. Example:
                // history [A, B, C] becomes [A, B], after the data of C and B is removed, and B is
                // stored afresh when it is left.
                this.history.RemoveAt(this.history.Count - 1);
                IWizardPageDef previous = this.CurrentDefinition;
                this.history.RemoveAt(this.history.Count - 1);
                this.dispatcher.RemovePageData(previous);
                this.ShowPage(previous);
            });
        }

        private void UI_Cancel(object sender, EventArgs e)
        {
            // Not guarded; Close ignores any call after the first.
            this.Close(DataCollectionResult.Cancel);
        }

        private void UI_ShowHelpToggled(object sender, EventArgs e)
        {
            this.helpShown = !this.helpShown;
            if (this.helpShown)
            {
                this.ui.ShowHelp();
            }
            else
            {
                this.ui.HideHelp();
            }
        }

        private void Page_StateChanged(object sender, EventArgs e)
        {
            // The history check keeps CurrentPage from reading an empty list; pages shown earlier
            // stay subscribed, so the sender check ignores them.
            if (this.history.Count > 0 && sender == this.CurrentPage)
            {
                this.UpdateNavigation();
            }
        }

        private void Page_InformationGatheringReady(object sender, EventArgs e)
        {
            if (sender == this.CurrentPage)
            {
                // A page that reports itself ready moves on as if Next were pressed, with all of
                // Next's checks.
                this.UI_Next(sender, e);
            }
        }
    }
}
