// Stand-in for Visual Studio, which can't be had here. This file holds the DTE over a solution
// folder, with what the extensions use of the IDE around it: the selection, status bar, output
// window, windows, item operations, source control and named commands; it is also the service
// provider. Output and status text go to the console. Members nothing calls throw
// NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using EnvDTE;
using Microsoft.VisualStudio.Shell.Interop;
using Constants = EnvDTE.Constants;

namespace VisualStudio.StandIn
{
    /// <summary>
    /// A DTE over a solution folder whose IDE parts only report or record: commands, window
    /// activation, file opening and exit print to the console or set flags, and nothing is really
    /// shown, saved or closed. Services are found by the GUID of each type they were added under,
    /// through either service provider interface.
    /// </summary>
    public sealed class StandInDte : _DTE, Microsoft.VisualStudio.OLE.Interop.IServiceProvider, System.IServiceProvider
    {
        readonly StandInServiceProvider services = new StandInServiceProvider();
        readonly List<object> selection = new List<object>();
        readonly StandInSolution solution;
        readonly StandInWindows windows;
        readonly StandInStatusBar statusBar;

        /// <param name="solutionFolder">The folder that holds the .sln; one is made if it has none.</param>
        /// <param name="version">The Visual Studio version the code is told, "10.0" by default.</param>
        public StandInDte(string solutionFolder, string version = "10.0")
        {
            this.Version = version;
            this.services.Add(this, typeof(DTE), typeof(_DTE), typeof(SDTE));
            this.solution = new StandInSolution(this, solutionFolder);
            this.services.Add(new StandInVsSolution(this.solution), typeof(IVsSolution), typeof(SVsSolution));
            DataServices.Add(this.services);
            this.windows = new StandInWindows(this);
            this.statusBar = new StandInStatusBar(this);
            if (this.solution.StandInProjects.Count > 0)
            {
                this.selection.Add(this.solution.StandInProjects[0]);
            }
        }

        /// <summary>
        /// The services handed out through both service provider interfaces; the runner adds the
        /// menu command service.
        /// </summary>
        public StandInServiceProvider Services
        {
            get { return this.services; }
        }

        /// <summary>
        /// Runs a named command no built-in command handles, e.g. one a package registered; returns
        /// false when it knows no such command.
        /// </summary>
        public Func<string, string, bool> CommandHandler { get; set; }

        /// <summary>
        /// Window handle of the main window; 0, no window, unless the runner sets one.
        /// </summary>
        public IntPtr MainWindowHandle { get; set; }

        /// <summary>
        /// Settable here; in Visual Studio DTE.Version is read-only.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Selects a project, or a folder or file of one, by a path relative to the solution folder
        /// or a full path (a project's name also does). The runner selects the first project when
        /// told nothing.
        /// </summary>
        public void Select(string path)
        {
            var projects = this.solution.StandInProjects;
            var fullPath = Path.GetFullPath(Path.Combine(this.solution.Folder, path)).TrimEnd(Path.DirectorySeparatorChar);
            object selected = projects.FirstOrDefault(p => p.Name == path || p.Folder == fullPath || p.FileName == fullPath);
            if (selected == null)
            {
                selected = projects
                    .Where(p => fullPath.StartsWith(p.Folder + Path.DirectorySeparatorChar))
                    .Select(p => ((StandInProjectItems)p.ProjectItems).Find(fullPath.Substring(p.Folder.Length + 1)))
                    .FirstOrDefault(i => i != null);
            }

            if (selected == null)
            {
                throw new ArgumentException("Nothing in the solution at " + path + ".");
            }

            this.selection.Clear();
            this.selection.Add(selected);
        }

        public Solution Solution
        {
            get { return this.solution; }
        }

        public SelectedItems SelectedItems
        {
            get { return new StandInSelectedItems(this, this.selection); }
        }

        /// <summary>
        /// The selected projects, or the projects that hold the selected items.
        /// </summary>
        public object ActiveSolutionProjects
        {
            get
            {
                return this.selection.Select(s => s as Project ?? ((ProjectItem)s).ContainingProject).Distinct().Cast<object>().ToArray();
            }
        }

        public StatusBar StatusBar
        {
            get { return this.statusBar; }
        }

        public Windows Windows
        {
            get { return this.windows; }
        }

        public Window MainWindow
        {
            get { return this.windows.Main; }
        }

        public ItemOperations ItemOperations
        {
            get { return new StandInItemOperations(this); }
        }

        public SourceControl SourceControl
        {
            get { return new StandInSourceControl(this); }
        }

        public DTE DTE
        {
            get { return this; }
        }

        public DTE Application
        {
            get { return this; }
        }

        public string Name
        {
            get { return "Microsoft Visual Studio"; }
        }

        public string RegistryRoot
        {
            get { return @"Software\Microsoft\VisualStudio\" + this.Version; }
        }

        /// <summary>
        /// Fixed here; Visual Studio reports the locale its UI runs in.
        /// </summary>
        public int LocaleID
        {
            get { return 1033; }
        }

        /// <summary>
        /// Only stored, with no effect here, unlike Visual Studio, where SuppressUI keeps
        /// automation from showing UI.
        /// </summary>
        public bool SuppressUI { get; set; }

        public bool UserControl { get; set; }

        public vsIDEMode Mode
        {
            // Always design mode here; Visual Studio reports run or break mode while debugging.
            get { return vsIDEMode.vsIDEModeDesign; }
        }

        /// <summary>
        /// View.Toolbox and View.Output show their windows, Tools.ResetToolbox resets the toolbox,
        /// File.SaveAll has nothing to save and File.Exit is noted; any other command goes to the
        /// CommandHandler. An unknown command throws, as in Visual Studio.
        /// </summary>
        public void ExecuteCommand(string CommandName, string CommandArgs = "")
        {
            Console.WriteLine("[Command] " + CommandName + (string.IsNullOrEmpty(CommandArgs) ? string.Empty : " " + CommandArgs));
            switch (CommandName)
            {
                case "View.Toolbox":
                    this.windows.Item(Constants.vsWindowKindToolbox).Activate();
                    return;
                case "View.Output":
                    this.windows.Item(Constants.vsWindowKindOutput).Activate();
                    return;
                case "Tools.ResetToolbox":
                    ((StandInToolBox)this.windows.Item(Constants.vsWindowKindToolbox).Object).Reset();
                    return;
                case "File.SaveAll":
                    return;
                // Only sets ExitRequested; nothing closes here, whereas Visual Studio would shut
                // itself down.
                case "File.Exit":
                    this.ExitRequested = true;
                    return;
            }

            if (this.CommandHandler == null || !this.CommandHandler(CommandName, CommandArgs))
            {
                throw new ArgumentException("Command \"" + CommandName + "\" is not valid.");
            }
        }

        /// <summary>
        /// Set once File.Exit has run.
        /// </summary>
        public bool ExitRequested { get; private set; }

        /// <summary>
        /// Only sets the flag, as File.Exit does, where Visual Studio would close.
        /// </summary>
        public void Quit()
        {
            this.ExitRequested = true;
        }

        public object GetService(Type serviceType)
        {
            return this.services.GetService(serviceType);
        }

        public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
        {
            return this.services.QueryService(ref guidService, ref riid, out ppvObject);
        }

        public object GetObject(string Name) { throw new NotImplementedException(); }
        public Window OpenFile(string ViewKind, string FileName) { throw new NotImplementedException(); }
        public wizardResult LaunchWizard(string VSZFile, ref object[] ContextParams) { throw new NotImplementedException(); }
        public string SatelliteDllPath(string Path, string Name) { throw new NotImplementedException(); }
        public string FileName { get { throw new NotImplementedException(); } }
        public object CommandBars { get { throw new NotImplementedException(); } }
        public Events Events { get { throw new NotImplementedException(); } }
        public AddIns AddIns { get { throw new NotImplementedException(); } }
        public Window ActiveWindow { get { throw new NotImplementedException(); } }
        public vsDisplay DisplayMode { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public Commands Commands { get { throw new NotImplementedException(); } }
        public Properties get_Properties(string Category, string Page) { throw new NotImplementedException(); }
        public string CommandLineArguments { get { throw new NotImplementedException(); } }
        public bool get_IsOpenFile(string ViewKind, string FileName) { throw new NotImplementedException(); }
        public WindowConfigurations WindowConfigurations { get { throw new NotImplementedException(); } }
        public Documents Documents { get { throw new NotImplementedException(); } }
        public Document ActiveDocument { get { throw new NotImplementedException(); } }
        public Globals Globals { get { throw new NotImplementedException(); } }
        public string FullName { get { throw new NotImplementedException(); } }
        public ObjectExtenders ObjectExtenders { get { throw new NotImplementedException(); } }
        public Find Find { get { throw new NotImplementedException(); } }
        public UndoContext UndoContext { get { throw new NotImplementedException(); } }
        public Macros Macros { get { throw new NotImplementedException(); } }
        public DTE MacrosIDE { get { throw new NotImplementedException(); } }
        public ContextAttributes ContextAttributes { get { throw new NotImplementedException(); } }
        public Debugger Debugger { get { throw new NotImplementedException(); } }
        public string Edition { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// Services by type. The OLE path hands out a COM pointer to the service object, which
    /// Marshal.GetObjectForIUnknown turns back into the object.
    /// </summary>
    public sealed class StandInServiceProvider : System.IServiceProvider, Microsoft.VisualStudio.OLE.Interop.IServiceProvider
    {
        readonly Dictionary<Guid, object> services = new Dictionary<Guid, object>();

        /// <summary>
        /// Serves the object under each of the types, e.g. IVsSolution and SVsSolution.
        /// </summary>
        public void Add(object service, params Type[] types)
        {
            foreach (var type in types)
            {
                this.services[type.GUID] = service;
            }
        }

        public object GetService(Type serviceType)
        {
            object service;
            return this.services.TryGetValue(serviceType.GUID, out service) ? service : null;
        }

        public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
        {
            object service;
            if (!this.services.TryGetValue(guidService, out service))
            {
                ppvObject = IntPtr.Zero;
                return unchecked((int)0x80004002);
            }

            // riid is ignored: the pointer is always the object's IUnknown, whereas a COM
            // QueryService returns the interface that riid asks for.
            ppvObject = Marshal.GetIUnknownForObject(service);
            return 0;
        }
    }

    sealed class StandInSelectedItems : SelectedItems
    {
        readonly StandInDte dte;
        readonly List<SelectedItem> items;

        public StandInSelectedItems(StandInDte dte, IEnumerable<object> selection)
        {
            this.dte = dte;
            this.items = selection.Select(s => (SelectedItem)new StandInSelectedItem(this, s)).ToList();
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public bool MultiSelect
        {
            get { return this.items.Count > 1; }
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        public DTE Parent
        {
            get { return this.dte; }
        }

        /// <summary>
        /// By 1-based position.
        /// </summary>
        public SelectedItem Item(object index)
        {
            return this.items[Convert.ToInt32(index) - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        public SelectionContainer SelectionContainer { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// A selected project, or a selected file or folder (then Project is null).
    /// </summary>
    sealed class StandInSelectedItem : SelectedItem
    {
        readonly StandInSelectedItems collection;

        public StandInSelectedItem(StandInSelectedItems collection, object selected)
        {
            this.collection = collection;
            this.Project = selected as Project;
            this.ProjectItem = selected as ProjectItem;
        }

        public Project Project { get; private set; }

        public ProjectItem ProjectItem { get; private set; }

        public string Name
        {
            get { return this.Project != null ? this.Project.Name : this.ProjectItem.Name; }
        }

        public SelectedItems Collection
        {
            get { return this.collection; }
        }

        public DTE DTE
        {
            get { return this.collection.DTE; }
        }

        public short InfoCount { get { throw new NotImplementedException(); } }
        public object get_Info(short index) { throw new NotImplementedException(); }
    }

    sealed class StandInStatusBar : StatusBar
    {
        readonly StandInDte dte;
        string text = string.Empty;

        public StandInStatusBar(StandInDte dte)
        {
            this.dte = dte;
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value ?? string.Empty;
                Console.WriteLine("[Status] " + this.text);
            }
        }

        public void Clear()
        {
            this.text = string.Empty;
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        public DTE Parent
        {
            get { return this.dte; }
        }

        public void Animate(bool On, object AnimationType) { throw new NotImplementedException(); }
        public void Progress(bool InProgress, string Label, int AmountCompleted, int Total) { throw new NotImplementedException(); }
        public void SetXYWidthHeight(int X, int Y, int Width, int Height) { throw new NotImplementedException(); }
        public void SetLineColumnCharacter(int Line, int Column, int Character) { throw new NotImplementedException(); }
        public void Highlight(bool Highlight) { throw new NotImplementedException(); }
        public bool ShowTextUpdates(bool TextUpdates) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// The main window, the output window and the toolbox.
    /// </summary>
    sealed class StandInWindows : Windows
    {
        readonly StandInDte dte;
        readonly List<StandInWindow> windows;

        public StandInWindows(StandInDte dte)
        {
            this.dte = dte;
            // Only these three windows exist, so looking up any other tool window by kind or
            // caption throws.
            this.Main = new StandInWindow(this, "Microsoft Visual Studio", null, null);
            var output = new StandInWindow(this, "Output", Constants.vsWindowKindOutput, null);
            output.Object = new StandInOutputWindow(output);
            var toolbox = new StandInWindow(this, "Toolbox", Constants.vsWindowKindToolbox, null);
            toolbox.Object = new StandInToolBox(toolbox);
            this.windows = new List<StandInWindow> { this.Main, output, toolbox };
        }

        internal StandInWindow Main { get; private set; }

        internal StandInDte StandInDte
        {
            get { return this.dte; }
        }

        public int Count
        {
            get { return this.windows.Count; }
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        public DTE Parent
        {
            get { return this.dte; }
        }

        /// <summary>
        /// By window kind GUID, e.g. Constants.vsWindowKindOutput, by caption, or by 1-based
        /// position.
        /// </summary>
        public Window Item(object index)
        {
            var window = index is string
                ? this.windows.Find(w => string.Equals(w.ObjectKind, (string)index, StringComparison.OrdinalIgnoreCase) || w.Caption == (string)index)
                : this.windows.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (window == null)
            {
                throw new ArgumentException("No window " + index + ".");
            }

            return window;
        }

        public IEnumerator GetEnumerator()
        {
            return this.windows.GetEnumerator();
        }

        public Window CreateToolWindow(AddIn AddInInst, string ProgID, string Caption, string GuidPosition, ref object DocObj) { throw new NotImplementedException(); }
        public Window CreateLinkedWindowFrame(Window Window1, Window Window2, vsLinkedWindowType Link) { throw new NotImplementedException(); }
    }

    sealed class StandInWindow : Window
    {
        readonly StandInWindows collection;

        public StandInWindow(StandInWindows collection, string caption, string objectKind, object windowObject)
        {
            this.collection = collection;
            this.Caption = caption;
            this.ObjectKind = objectKind;
            this.Object = windowObject;
        }

        public string Caption { get; set; }

        public string ObjectKind { get; private set; }

        public object Object { get; internal set; }

        public bool Visible { get; set; }

        /// <summary>
        /// The main window's handle is the DTE's MainWindowHandle; tool windows have none.
        /// </summary>
        public IntPtr HWnd
        {
            get { return this == this.collection.Main ? this.collection.StandInDte.MainWindowHandle : IntPtr.Zero; }
        }

        public void Activate()
        {
            // Only marks the window visible; nothing is shown, brought to the front or focused.
            this.Visible = true;
        }

        public Windows Collection
        {
            get { return this.collection; }
        }

        public DTE DTE
        {
            get { return this.collection.DTE; }
        }

        public void SetFocus() { throw new NotImplementedException(); }
        public void SetKind(vsWindowType eKind) { throw new NotImplementedException(); }
        public void Detach() { throw new NotImplementedException(); }
        public void Attach(IntPtr lWindowHandle) { throw new NotImplementedException(); }
        public void Close(vsSaveChanges SaveChanges) { throw new NotImplementedException(); }
        public void SetSelectionContainer(ref object[] Objects) { throw new NotImplementedException(); }
        public void SetTabPicture(object Picture) { throw new NotImplementedException(); }
        public int Left { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public int Top { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public int Width { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public int Height { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public vsWindowState WindowState { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public vsWindowType Type { get { throw new NotImplementedException(); } }
        public LinkedWindows LinkedWindows { get { throw new NotImplementedException(); } }
        public Window LinkedWindowFrame { get { throw new NotImplementedException(); } }
        public string Kind { get { throw new NotImplementedException(); } }
        public object get_DocumentData(string bstrWhichData) { throw new NotImplementedException(); }
        public ProjectItem ProjectItem { get { throw new NotImplementedException(); } }
        public Project Project { get { throw new NotImplementedException(); } }
        public Document Document { get { throw new NotImplementedException(); } }
        public object Selection { get { throw new NotImplementedException(); } }
        public bool Linkable { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public bool IsFloating { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public bool AutoHides { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public ContextAttributes ContextAttributes { get { throw new NotImplementedException(); } }
    }

    sealed class StandInOutputWindow : OutputWindow
    {
        readonly StandInWindow window;
        readonly StandInOutputWindowPanes panes;

        public StandInOutputWindow(StandInWindow window)
        {
            this.window = window;
            this.panes = new StandInOutputWindowPanes(this);
        }

        public OutputWindowPanes OutputWindowPanes
        {
            get { return this.panes; }
        }

        public OutputWindowPane ActivePane
        {
            get { return this.panes.Active; }
        }

        public DTE DTE
        {
            get { return this.window.DTE; }
        }

        public Window Parent
        {
            get { return this.window; }
        }
    }

    /// <summary>
    /// Starts with Visual Studio's General pane.
    /// </summary>
    sealed class StandInOutputWindowPanes : OutputWindowPanes
    {
        const string GeneralPaneGuid = "{3C24D581-5591-4884-A571-9FE89915CD64}";

        readonly StandInOutputWindow outputWindow;
        readonly List<StandInOutputWindowPane> panes = new List<StandInOutputWindowPane>();

        public StandInOutputWindowPanes(StandInOutputWindow outputWindow)
        {
            this.outputWindow = outputWindow;
            this.Active = new StandInOutputWindowPane(this, "General", GeneralPaneGuid);
            this.panes.Add(this.Active);
        }

        internal StandInOutputWindowPane Active { get; set; }

        public OutputWindowPane Add(string Name)
        {
            var pane = new StandInOutputWindowPane(this, Name, Guid.NewGuid().ToString("B").ToUpperInvariant());
            this.panes.Add(pane);
            return pane;
        }

        /// <summary>
        /// By name or by 1-based position.
        /// </summary>
        public OutputWindowPane Item(object index)
        {
            var pane = index is string ? this.panes.Find(p => p.Name == (string)index) : this.panes.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (pane == null)
            {
                throw new ArgumentException("No output pane " + index + ".");
            }

            return pane;
        }

        public IEnumerator GetEnumerator()
        {
            return this.panes.GetEnumerator();
        }

        public int Count
        {
            get { return this.panes.Count; }
        }

        public DTE DTE
        {
            get { return this.outputWindow.DTE; }
        }

        public OutputWindow Parent
        {
            get { return this.outputWindow; }
        }
    }

    /// <summary>
    /// Text written to a pane goes to the console, each line marked with the pane's name.
    /// </summary>
    sealed class StandInOutputWindowPane : OutputWindowPane
    {
        readonly StandInOutputWindowPanes collection;
        bool atLineStart = true;

        public StandInOutputWindowPane(StandInOutputWindowPanes collection, string name, string guid)
        {
            this.collection = collection;
            this.Name = name;
            this.Guid = guid;
        }

        public string Name { get; private set; }

        public string Guid { get; private set; }

        public void OutputString(string Text)
        {
            foreach (char c in Text)
            {
                if (this.atLineStart && c != '\r')
                {
                    Console.Write("[Output:" + this.Name + "] ");
                }

                Console.Write(c);
                this.atLineStart = c == '\n';
            }
        }

        public void Activate()
        {
            this.collection.Active = this;
        }

        /// <summary>
        /// Does nothing: text already written to the console stays, whereas Visual Studio empties
        /// the pane.
        /// </summary>
        public void Clear()
        {
        }

        public DTE DTE
        {
            get { return this.collection.DTE; }
        }

        public OutputWindowPanes Collection
        {
            get { return this.collection; }
        }

        public void ForceItemsToTaskList() { throw new NotImplementedException(); }
        public void OutputTaskItemString(string Text, vsTaskPriority Priority, string SubCategory, vsTaskIcon Icon, string FileName, int Line, string Description, bool Force) { throw new NotImplementedException(); }
        public TextDocument TextDocument { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// No source control provider is here, so no file is under source control and there is never
    /// anything to check out.
    /// </summary>
    sealed class StandInSourceControl : SourceControl
    {
        readonly StandInDte dte;

        public StandInSourceControl(StandInDte dte)
        {
            this.dte = dte;
        }

        public bool IsItemUnderSCC(string ItemName)
        {
            return false;
        }

        public bool IsItemCheckedOut(string ItemName)
        {
            return false;
        }

        public bool CheckOutItem(string ItemName)
        {
            return true;
        }

        public bool CheckOutItems(ref object[] ItemNames)
        {
            return true;
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        public DTE Parent
        {
            get { return this.dte; }
        }

        public void ExcludeItem(string ProjectFile, string ItemName) { throw new NotImplementedException(); }
        public void ExcludeItems(string ProjectFile, ref object[] ItemNames) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// Opening a file or a URL is reported on the console; there is no editor or browser.
    /// </summary>
    sealed class StandInItemOperations : ItemOperations
    {
        /// <summary>
        /// Static and never emptied, so a file opened through any DTE in the process counts as open
        /// from then on; in Visual Studio IsFileOpen turns false once the document is closed.
        /// </summary>
        static readonly HashSet<string> OpenFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        readonly StandInDte dte;

        public StandInItemOperations(StandInDte dte)
        {
            this.dte = dte;
        }

        /// <summary>
        /// ViewKind is ignored, and the window returned is not added to Windows, whereas a document
        /// Visual Studio opens shows up in its Windows collection.
        /// </summary>
        public Window OpenFile(string FileName, string ViewKind = Constants.vsViewKindPrimary)
        {
            if (!File.Exists(FileName))
            {
                throw new FileNotFoundException("No file " + FileName + ".", FileName);
            }

            Console.WriteLine("[Open] " + FileName);
            OpenFiles.Add(Path.GetFullPath(FileName));
            return new StandInWindow((StandInWindows)this.dte.Windows, Path.GetFileName(FileName), null, null);
        }

        /// <summary>
        /// ViewKind is ignored here; Visual Studio checks whether the file is open in that view.
        /// </summary>
        public bool IsFileOpen(string FileName, string ViewKind = Constants.vsViewKindAny)
        {
            return OpenFiles.Contains(Path.GetFullPath(FileName));
        }

        /// <summary>
        /// Nothing is loaded and Options are ignored; the window returned is not in Windows.
        /// </summary>
        public Window Navigate(string URL = "", vsNavigateOptions Options = vsNavigateOptions.vsNavigateOptionsDefault)
        {
            Console.WriteLine("[Navigate] " + URL);
            return new StandInWindow((StandInWindows)this.dte.Windows, URL, null, null);
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        public DTE Parent
        {
            get { return this.dte; }
        }

        public Window NewFile(string Item, string Name, string ViewKind) { throw new NotImplementedException(); }
        public ProjectItem AddExistingItem(string FileName) { throw new NotImplementedException(); }
        public ProjectItem AddNewItem(string Item, string Name) { throw new NotImplementedException(); }
        public vsPromptResult PromptToSave { get { throw new NotImplementedException(); } }
    }
}
