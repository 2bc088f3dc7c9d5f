/*
 * Wizard page that gathers the data file, transform file and XPath for an XmlDataSource.
 * SetStorage supplies the shared storage whose outputs name the arguments. Init copies a
 * previously gathered data source id into that storage, and GetData turns the three text boxes
 * into a descriptor and returns its string form together with the XmlDataSource type name. The
 * browse buttons open a URL dialog over the first selected project's directory and fill the
 * matching text box with an app-relative path.
 */
namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    using System;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.Web.UI.VSX.Forms;
    using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;

    using Telerik.VSX.WizardEngine;
    using Telerik.WizardFramework;
    using Telerik.WizardFramework.UI;

    /// <summary>
    /// Summary description for XmlDataSourceConfigureParameters.
    /// </summary>
    internal partial class XmlDataSourceConfigureParameters : TemplateWizardPage, IPredefinedPage<XmlDataSourceCommonStorage>
    {
        private XmlDataSourceCommonStorage dataStorage;

        public XmlDataSourceConfigureParameters()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Marks the page valid from construction; this class makes none of its text boxes
            // required.
            SetValidState(true);
        }

        public XmlDataSourceCommonStorage DataStorage
        {
            get
            {
                return this.dataStorage;
            }
        }

        /// <summary>
        /// Must be called before Init and GetData, which both dereference DataStorage without a
        /// null check.
        /// </summary>
        public void SetStorage(XmlDataSourceCommonStorage storage)
        {
            this.dataStorage = storage;
        }
        
        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardControlContext, allGatheredData);

            //DataSourceId
            string dataSourceIdArgumentName = DataSourceHelper.GetOutputArgumentName("DataSourceId", this.DataStorage.Outputs);
            // The id is copied only when the output name resolves and the gathered data holds it;
            // otherwise the storage keeps its current id.
            if (dataSourceIdArgumentName != null && allGatheredData.ContainsKey(dataSourceIdArgumentName))
            {
                this.DataStorage.DataSourceId = allGatheredData[dataSourceIdArgumentName].Value.ToString();
            }
        }

        public override IPropertyDataDictionary GetData()
        {
            PropertyDataDictionary resultData = new PropertyDataDictionary();

            //DataSourceConfiguration
            string configurationArgumentName = DataSourceHelper.GetOutputArgumentName("DataSourceDefinition", this.DataStorage.Outputs);
            XmlDataSourceDescriptor descriptor = this.GetDescriptor();
            resultData[configurationArgumentName] = PropertyData.Create(descriptor.ToString());

            string dataSourceTypeArgumentName = DataSourceHelper.GetOutputArgumentName("DataSourceType", this.DataStorage.Outputs);
            resultData[dataSourceTypeArgumentName] = PropertyData.Create(typeof(XmlDataSource).FullName);

            return resultData;
        }

        #region Button handlers

        private void BtnXmlBrowse_Click(object sender, EventArgs e)
        {
            string selectedUrl = this.BuildUrl("XML Files (*.xml)", ".xml");
            // A cancelled dialog yields an empty string, which leaves the current text unchanged.
            if (!string.IsNullOrEmpty(selectedUrl))
            {
                this.txtXml.Text = selectedUrl;
            }
        }
        private void BtnXsltBrowse_Click(object sender, EventArgs e)
        {
            string selectedUrl = this.BuildUrl("XML Transform Files (*.xsl)", ".xsl");
            if (!string.IsNullOrEmpty(selectedUrl))
            {
                this.txtXslt.Text = selectedUrl;
            }
        }

        #endregion

        #region Methods

        private string BuildUrl(string fileextensionName, string fileextensionValue)
        {            
            EnvDTE.Project project = ProjectRetriever.GetFirstSelectedProject(this.WizardContext.DTE);
            ProjectDirectory projectDirectory = ProjectDirectory.FromProject(project);

            BuildUrlDialog browser = new BuildUrlDialog(projectDirectory, fileextensionName, fileextensionValue);
            if (browser.ShowDialog() == DialogResult.OK)
            {
                // Makes the path app-relative, e.g. a selected "Data/items.xml" becomes
                // "~/Data/items.xml".
                return "~/" + browser.SelectedRelativeURL;
            }

            return string.Empty;
        }

        private XmlDataSourceDescriptor GetDescriptor()
        {
            XmlDataSourceDescriptor descriptor = new XmlDataSourceDescriptor();
            // Every whitespace run, newlines included, collapses to one space before trimming, so
            // "  //items\n  /item " becomes "//items /item".
            descriptor.DataFile = System.Text.RegularExpressions.Regex.Replace(this.txtXml.Text, @"\s+", " ").Trim();
            descriptor.XPath = System.Text.RegularExpressions.Regex.Replace(this.txtXPath.Text, @"\s+", " ").Trim();
            descriptor.TransformFile = System.Text.RegularExpressions.Regex.Replace(this.txtXslt.Text, @"\s+", " ").Trim();

            // When Init found no id, the descriptor keeps its default ID.
            if (this.DataStorage.DataSourceId != null)
            {
                descriptor.ID = this.DataStorage.DataSourceId;
            }

            return descriptor;
        }

        #endregion
    }
}
