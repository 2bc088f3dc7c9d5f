/*
 * Describes an asp:AccessDataSource tag whose four commands and data file are stored as named
 * attributes in the base class. Each property reads or writes one attribute; an unset one reads
 * back as an empty string, and an empty one is left out of the markup that the inherited ToString
 * writes, with no child elements.
 */
namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class AccessDataSourceDescriptor : DataSourceDescriptor
    {
        public override string TagName
        {
            get
            {
                return "asp:AccessDataSource";
            }
        }
        /// <summary>
        /// The command text is written into the attribute as given, with double quotes escaped on
        /// output.
        /// </summary>
        public string SelectCommand
        {
            get
            {
                return GetAttribute("SelectCommand");
            }
            set
            {
                SetAttribute("SelectCommand", value);
            }
        }
        public string UpdateCommand
        {
            get
            {
                return GetAttribute("UpdateCommand");
            }
            set
            {
                SetAttribute("UpdateCommand", value);
            }
        }
        public string DeleteCommand
        {
            get
            {
                return GetAttribute("DeleteCommand");
            }
            set
            {
                SetAttribute("DeleteCommand", value);
            }
        }
        public string InsertCommand
        {
            get
            {
                return GetAttribute("InsertCommand");
            }
            set
            {
                SetAttribute("InsertCommand", value);
            }
        }
        /// <summary>
        /// Setting DataFile to an empty string stores it but keeps the attribute out of the
        /// rendered tag.
        /// </summary>
        public string DataFile
        {
            get
            {
                return GetAttribute("DataFile");
            }
            set
            {
                SetAttribute("DataFile", value);
            }
        }
    }
}
