namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// A XmlDataSource descriptor class which is able to report the properties described below.
    /// </summary>
    internal class XmlDataSourceDescriptor : DataSourceDescriptor
	{
		/// <summary>
		/// Tag written to page markup for this data source.
		/// </summary>
		public override string TagName
		{
			get { return "asp:XmlDataSource"; }
		}

		/// <summary>
		/// Each property reads and writes the tag attribute of the same name.
		/// </summary>
		public string DataFile
		{
			get { return GetAttribute("DataFile"); }
			set { SetAttribute("DataFile", value); }
		}

		public string TransformFile
		{
			get { return GetAttribute("TransformFile"); }
			set { SetAttribute("TransformFile", value); }
		}

		public string XPath
		{
			get { return GetAttribute("XPath"); }
			set { SetAttribute("XPath", value); }
		}
    }
}
