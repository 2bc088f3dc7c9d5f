/*
 * Converts a Visual Studio project item into file and directory models, and shows a dialog for
 * picking a project file by folder and file type. ProjectItemConverter reads the item's DTE
 * properties once, when it is constructed, and then takes the web site or the web application
 * path; any missing or empty required property makes a conversion return null. BuildUrlDialog
 * builds a tree from a ProjectDirectory, and each node's Tag holds that folder's file list.
 * Selecting a node or changing the file-type filter refills the file list, and the chosen file's
 * RelativeURL can be read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.VSX.WinControls.UI;
using EnvDTE;
using System.IO;
using Telerik.VSX.WinControls;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.Web.UI.VSX.Forms
{
    public class ProjectItemConverter
    {        
        /// <summary>
        /// Cached in the constructor; a property the item does not expose stays null, and every
        /// conversion that needs it then returns null.
        /// </summary>
        private Property propertyFileName;
        private Property propertyRelativeURL;
        private Property propertyExtension;
        private Property propertyFullPath;
        private Property propertyItemURL;
        private bool isWebSite;
        private ProjectItem projectItem;
        private Project project;
		
		/// <summary>
		/// The project and the web-site check come from the first selected project in the DTE, not
		/// from the item itself.
		/// </summary>
		public ProjectItemConverter(ProjectItem projectItem)
        {
            this.projectItem = projectItem;
            propertyFileName = GetProperty("FileName");
            propertyRelativeURL = GetProperty("RelativeURL");
            propertyExtension = GetProperty("Extension");
            propertyFullPath = GetProperty("FullPath");
            propertyItemURL = GetProperty("URL");
            project = Telerik.VSX.Internal.ProjectManagement.ProjectRetriever.GetFirstSelectedProject(this.projectItem.DTE);
            var projectWrapper = Helpers.ProjectWrapFactory.Instance.GetForFirstSelectedProject(this.projectItem.DTE);
            // This flag decides which conversion runs: web sites use the item's RelativeURL, and
            // web applications use its URL with the project URL stripped.
            isWebSite = (projectWrapper.ProjectKind == Helpers.WebProjectKind.WebSite);
        }

        /// <summary>
        /// Any exception from Properties.Item is swallowed, so an unknown property name gives null
        /// rather than an error.
        /// </summary>
        public Property GetProperty(string propertyName)
        {
            Property property = null;
            try
            {
                property = projectItem.Properties.Item(propertyName);
            }
            catch
            {
            }
            return property;
        }
         
        public ProjectFile ToProjectFile()
        {
            if (isWebSite)
            {
                return FromWebSiteToProjectFile();
            }
            else
            {
                return FromWebApplicationToProjectFile();
            }
        }

        public ProjectDirectory ToProjectDirectory()
        {
            if (isWebSite)
            {
                return FromWebSiteToProjectDirectory();
            }
            else
            {
                return FromWebApplicationToProjectDirectory();
            }
        }

        private ProjectFile FromWebApplicationToProjectFile()
        {
            var projectURL = (string)project.Properties.Item("URL").Value;
            if (propertyFileName == null || propertyItemURL == null || propertyExtension == null)
            {
                return null;
            }
            string name = (string)propertyFileName.Value;
            string url = (string)propertyItemURL.Value;
            string fileExtension = (string)propertyExtension.Value;
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(url) || string.IsNullOrEmpty(fileExtension))
            {
                return null;
            }
            url = url.Replace(projectURL, string.Empty).Replace("\\", "/");
            var projectFile = new ProjectFile(name, url, fileExtension);
            return projectFile;
        }
        private ProjectDirectory FromWebApplicationToProjectDirectory()
        {
            if (propertyFileName == null || propertyItemURL == null || propertyFullPath == null)
            {
                return null;
            }
            string name = (string)propertyFileName.Value;
            string url = (string)propertyItemURL.Value;
            string path = (string)propertyFullPath.Value;
            // A directory also has to exist on disk at FullPath; the URL is only checked for being
            // non-empty and is not stored.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(url) || string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return null;
            }
            
            // Only the name is filled in here; no subdirectories or files are added.
            var projectDirectory = new ProjectDirectory(name);            
            return projectDirectory;
        }

        private ProjectFile FromWebSiteToProjectFile()
        {
            if (propertyFileName == null || propertyRelativeURL == null || propertyExtension == null)
            {
                return null;
            }

            string name = (string)propertyFileName.Value;
            string relativeURL = (string)propertyRelativeURL.Value;
            string fileExtension = (string)propertyExtension.Value;
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(relativeURL) || string.IsNullOrEmpty(fileExtension))
            {
                return null;
            }

            // Web site items keep RelativeURL exactly as Visual Studio reports it, without the
            // rewriting the web application path does.
            var projectFile = new ProjectFile(name, relativeURL, fileExtension);
            return projectFile;
        }

        private ProjectDirectory FromWebSiteToProjectDirectory()
        {
            if (propertyFileName == null || propertyRelativeURL == null || propertyFullPath == null)
            {
                return null;
            }

            string name = (string)propertyFileName.Value;
            string relativeURL = (string)propertyRelativeURL.Value;
            string path = (string)propertyFullPath.Value;
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(relativeURL) || string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return null;
            }
            
            var projectDirectory = new ProjectDirectory(name);
            return projectDirectory;
        }
    }
	 

	public class BuildUrlDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// These keys must match the names that InitializeComponent gives to the images in
		/// imageList1.
		/// </summary>
		private readonly string expandedImageKey = "Expanded";
		private readonly string collapsedImageKey = "Collapsed";
		private readonly string projectImageKey = "Project";
		
		private string fileExtensionName;
		private string fileExtensionValue;
		private ProjectDirectory rootProjectDirectory;
		private Telerik.VSX.WinControls.UI.RadListBox radListBox1;
		private Telerik.VSX.WinControls.UI.RadTreeView radTreeView1;
		private System.Windows.Forms.ImageList imageList1;
		private Telerik.VSX.WinControls.UI.RadPanel radPanel1;
		private Telerik.VSX.WinControls.UI.RadLabel radLabel1;
		private Telerik.VSX.WinControls.UI.RadLabel radLabel2;
		private Telerik.VSX.WinControls.UI.RadButton btnOK;
		private Telerik.VSX.WinControls.UI.RadButton btnCancel;
		private Telerik.VSX.WinControls.UI.RadComboBox radComboBox1;
		private Telerik.VSX.WinControls.UI.RadLabel radLabel3;
		private System.ComponentModel.IContainer components;

		public BuildUrlDialog(ProjectDirectory baseProjectDirectory, string fileExtensionName, string fileExtensionValue)
		{
            ThemeRegistrar.EnsureThemesRegistered();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.fileExtensionName = fileExtensionName;
			this.fileExtensionValue = fileExtensionValue;
			this.rootProjectDirectory = baseProjectDirectory;
			// The root node carries the base directory's own files and the project icon; its
			// subfolders are added recursively before the root goes into the tree.
			var rootNode = new RadTreeNode(baseProjectDirectory.Name);
			rootNode.Tag = baseProjectDirectory.ProjectFiles;
			rootNode.ImageKey = projectImageKey;
			this.PopulateTreeView(rootNode, baseProjectDirectory);
			this.PopulateComboBox();
			this.radTreeView1.Nodes.Add(rootNode);
			this.radTreeView1.Nodes[0].Expand();
			if (this.radTreeView1.Nodes.Count != 0)
			{
				// The tree starts with the root selected, so the project's top-level files are the
				// ones offered first.
				this.radTreeView1.Nodes[0].Selected = true;
			}
		}

		/// <summary>
		/// Returns null when no file is selected; otherwise it reads the ProjectFile that
		/// PopulateListView stored in the item's Tag.
		/// </summary>
		public string SelectedRelativeURL
		{
			get
			{
				if (this.radListBox1.SelectedItem != null)
				{
					var projectFile = (ProjectFile)((RadListBoxItem)this.radListBox1.SelectedItem).Tag;
					return projectFile.RelativeURL;
				}
				return null;
			}
		}

		/// <summary>
		/// The caller's filter is added first and selected by default; "All Files" has an empty
		/// value, which PopulateListView treats as no filter at all.
		/// </summary>
		private void PopulateComboBox()
		{
			int index = this.radComboBox1.Items.Add(new RadComboBoxItem(this.fileExtensionName, this.fileExtensionValue));
			this.radComboBox1.SelectedIndex = index;
			this.radComboBox1.Items.Add(new RadComboBoxItem("All Files (*.*)", string.Empty));
		}

		private void BuildUrlDialog_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				Telerik.VSX.WinControls.ThemeResolutionService.ApplyThemeToControlTree(this, "VSXtheme");
			}
		}

		/// <summary>
		/// Walks depth-first, so each folder gets a node with the collapsed icon and its own file
		/// list in Tag, at every depth.
		/// </summary>
		private void PopulateTreeView(RadTreeNode radTreeNode, ProjectDirectory projectDirectory)
		{
			foreach (var pd in projectDirectory.ProjectDirectories)
			{
				var node = new RadTreeNode(pd.Name);
				node.Tag = pd.ProjectFiles;
				node.ImageKey = collapsedImageKey;
				radTreeNode.Nodes.Add(node);
				if (pd.ProjectDirectories.Count != 0)
				{
					this.PopulateTreeView(node, pd);
				}
			}
		}

		/// <summary>
		/// The list is always cleared first, so with no selected node it stays empty and OK stays
		/// disabled.
		/// </summary>
		private void PopulateListView()
		{
			this.radListBox1.Items.Clear();
			if (this.radTreeView1.SelectedNode != null)
			{
				// Each Tag must be a List<ProjectFile>; the constructor and PopulateTreeView set
				// it from ProjectFiles.
				var projectFiles = (List<ProjectFile>)this.radTreeView1.SelectedNode.Tag;
				foreach (var projectFile in projectFiles)
				{
					// Extensions are matched with exact, case-sensitive string equality, e.g. a
					// filter of ".aspx" lists "a.aspx" only if its Extension is exactly ".aspx".
					if (string.IsNullOrEmpty((string)this.radComboBox1.SelectedValue) || projectFile.Extension == (string)this.radComboBox1.SelectedValue)
					{

						var listItem = new RadListBoxItem(projectFile.Name);
						listItem.Tag = projectFile;
						this.radListBox1.Items.Add(listItem);
					}
				}
				if (this.radListBox1.Items.Count > 0)
				{
					// Selecting the first file fires RadListBox1_SelectedIndexChanged, which
					// enables OK.
					this.radListBox1.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Both the tree's Selected event and the combo box's SelectedIndexChanged event lead here,
		/// so either change rebuilds the file list.
		/// </summary>
		private void SelectedIndexChanged(object sender, EventArgs e)
		{
			this.PopulateListView();
		}

		private void RadTreeView1_NodeExpandedChanging(object sender, Telerik.VSX.WinControls.UI.RadTreeViewCancelEventArgs e)
		{
			// The root keeps its project icon whatever its expanded state.
			if (e.Node.Level == 0)
			{
				return;
			}

			// Expanded is still the state from before the change, so a collapsed node with
			// children is about to open and gets the expanded icon.
			if (!e.Node.Expanded && e.Node.Nodes.Count != 0)
			{
				e.Node.ImageKey = expandedImageKey;
			}
			else
			{
				e.Node.ImageKey = collapsedImageKey;
			}
		}

		private void RadListBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// OK can only be pressed while a file is selected, which ensures SelectedRelativeURL
			// is not null after an OK result.
			if (this.radListBox1.SelectedItem != null)
			{
				this.btnOK.Enabled = true;
			}
			else
			{
				this.btnOK.Enabled = false;
			}
		}

		private void Btn_Click(object sender, EventArgs e)
		{
			// OK and Cancel share this handler; the DialogResult set on each button in
			// InitializeComponent decides how the dialog ends.
			this.Close();
		}

		private void RadListBox1_DoubleClick(object sender, EventArgs e)
		{
			if (this.radListBox1.SelectedItem != null)
			{
				// A double-click on an item acts like pressing OK.
				this.btnOK.PerformClick();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns imageList1, so disposing it releases the tree's
			// images.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildUrlDialog));
			this.radListBox1 = new Telerik.VSX.WinControls.UI.RadListBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.radTreeView1 = new Telerik.VSX.WinControls.UI.RadTreeView();
			this.radPanel1 = new Telerik.VSX.WinControls.UI.RadPanel();
			this.radLabel1 = new Telerik.VSX.WinControls.UI.RadLabel();
			this.radLabel2 = new Telerik.VSX.WinControls.UI.RadLabel();
			this.btnOK = new Telerik.VSX.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.VSX.WinControls.UI.RadButton();
			this.radComboBox1 = new Telerik.VSX.WinControls.UI.RadComboBox();
			this.radLabel3 = new Telerik.VSX.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)(this.radListBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
			this.radPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
			this.SuspendLayout();
			// 
			// radListBox1
			// 
			this.radListBox1.BackColor = System.Drawing.Color.Transparent;
			this.radListBox1.Location = new System.Drawing.Point(251, 36);
			this.radListBox1.Name = "radListBox1";
			this.radListBox1.Size = new System.Drawing.Size(406, 259);
			this.radListBox1.TabIndex = 2;
			this.radListBox1.SelectedIndexChanged += new System.EventHandler(this.RadListBox1_SelectedIndexChanged);
			this.radListBox1.DoubleClick += new System.EventHandler(this.RadListBox1_DoubleClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "Collapsed");
			this.imageList1.Images.SetKeyName(1, "Expanded");
			this.imageList1.Images.SetKeyName(2, "Project");
			// 
			// radTreeView1
			// 
			this.radTreeView1.BackColor = System.Drawing.Color.White;
			this.radTreeView1.Cursor = System.Windows.Forms.Cursors.Default;
			this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
			this.radTreeView1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radTreeView1.ImageList = this.imageList1;
			this.radTreeView1.Location = new System.Drawing.Point(3, 3);
			this.radTreeView1.Name = "radTreeView1";
			this.radTreeView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radTreeView1.ShowLines = true;
			this.radTreeView1.Size = new System.Drawing.Size(227, 253);
			this.radTreeView1.TabIndex = 0;
			this.radTreeView1.Text = "radTreeView1";
			this.radTreeView1.UseDefaultSelection = true;
			this.radTreeView1.NodeExpandedChanging += new Telerik.VSX.WinControls.UI.RadTreeView.RadTreeViewCancelEventHandler(this.RadTreeView1_NodeExpandedChanging);
			this.radTreeView1.Selected += new System.EventHandler(this.SelectedIndexChanged);
			// 
			// radPanel1
			// 
			this.radPanel1.BackColor = System.Drawing.Color.Transparent;
			this.radPanel1.Controls.Add(this.radTreeView1);
			this.radPanel1.Location = new System.Drawing.Point(12, 36);
			this.radPanel1.Name = "radPanel1";
			this.radPanel1.Size = new System.Drawing.Size(233, 259);
			this.radPanel1.TabIndex = 3;
			// 
			// radLabel1
			// 
			this.radLabel1.BackColor = System.Drawing.Color.Transparent;
			this.radLabel1.Location = new System.Drawing.Point(12, 12);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size(80, 14);
			this.radLabel1.TabIndex = 4;
			this.radLabel1.Text = "Project folders:";
			// 
			// radLabel2
			// 
			this.radLabel2.BackColor = System.Drawing.Color.Transparent;
			this.radLabel2.Location = new System.Drawing.Point(251, 12);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new System.Drawing.Size(97, 14);
			this.radLabel2.TabIndex = 5;
			this.radLabel2.Text = "Content of folders:";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(493, 363);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.Btn_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(583, 363);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.Btn_Click);
			// 
			// radComboBox1
			// 
			this.radComboBox1.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
			this.radComboBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
			this.radComboBox1.Location = new System.Drawing.Point(224, 316);
			this.radComboBox1.Name = "radComboBox1";
			// 
			// 
			// 
			this.radComboBox1.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.radComboBox1.Size = new System.Drawing.Size(433, 20);
			this.radComboBox1.TabIndex = 8;
			this.radComboBox1.Text = "";
			this.radComboBox1.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
			// 
			// radLabel3
			// 
			this.radLabel3.BackColor = System.Drawing.Color.Transparent;
			this.radLabel3.Location = new System.Drawing.Point(15, 321);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new System.Drawing.Size(68, 14);
			this.radLabel3.TabIndex = 9;
			this.radLabel3.Text = "Files of type:";
			// 
			// BuildUrlDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(670, 398);
			this.Controls.Add(this.radLabel3);
			this.Controls.Add(this.radComboBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.radLabel2);
			this.Controls.Add(this.radLabel1);
			this.Controls.Add(this.radListBox1);
			this.Controls.Add(this.radPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BuildUrlDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "BuildUrlDialog";
			this.Load += new System.EventHandler(this.BuildUrlDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.radListBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
			this.radPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
