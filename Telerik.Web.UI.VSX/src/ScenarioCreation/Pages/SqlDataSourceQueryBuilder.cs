/*
 * Opens the Visual Studio query designer dialog for a database data source, reaching it entirely
 * through reflection. The constructor resolves the dialog type and the DSDFlags enum type, whose
 * assembly depends on the running Visual Studio version. It then creates the dialog form with the
 * connection details and starting SQL. Settings are written and SqlText read through non-public
 * instance properties, and any that cannot be found are skipped. When the dialog type cannot be
 * resolved, no form is created and IsAvailable is false.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualStudio.Data;
using Microsoft.VSDesigner;

using EnvDTE;
using Microsoft.VisualStudio.Shell.Interop;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    /// <summary>
    /// Use of Visual Studio Query Designer.
    /// </summary>
    internal class SqlDataSourceQueryBuilder
    {
        /// <summary>
        /// Type.GetType returns null rather than throwing when the assembly or type cannot be
        /// loaded.
        /// </summary>
        private readonly Type queryBuilderDialogType;
        private readonly Type dSDFlagsType;

        private readonly Form form;

        public SqlDataSourceQueryBuilder(IServiceProvider serviceProvider, IDatabaseDataSourceCommonStorage sqlServerDataSourceCommonStorage,
            CommandOperation commandOperation, string sqlText)
        {
            this.queryBuilderDialogType = Type.GetType("Microsoft.VSDesigner.Data.Design.QueryBuilderDialog, Microsoft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            // This runs before the null check below, so an unlisted Visual Studio version throws
            // NotSupportedException even when the dialog type is missing.
            this.dSDFlagsType = this.GetDSDFlagsType(serviceProvider);

            if (null == this.queryBuilderDialogType)
            {
                return;
            }

            // Arguments must match a dialog constructor in this order: service provider, provider
            // name, design-time connection string, that string passed through
            // DataProtection.EncryptString, starting SQL, then flags value 0. Otherwise
            // Activator.CreateInstance throws MissingMethodException.
            object[] args = { serviceProvider, sqlServerDataSourceCommonStorage.DataConnection.ProviderName, sqlServerDataSourceCommonStorage.DataConnection.DesignTimeConnectionString, DataProtection.EncryptString(sqlServerDataSourceCommonStorage.DataConnection.DesignTimeConnectionString), sqlText, Enum.ToObject(this.dSDFlagsType, 0) };

            this.form = (Form)Activator.CreateInstance(this.queryBuilderDialogType, args);

            this.CommandOperation = commandOperation;
            this.EnableMorphing = false;
        }

        #region Public Properties

        public bool IsAvailable
        {
            get
            {
                return null != this.queryBuilderDialogType;
            }
        }

        public CommandOperation CommandOperation
        {
            set
            {
                SetProperty("CommandOperation", (int)value);
            }
        }

        public bool EnableMorphing
        {
            set
            {
                SetProperty("EnableMorphing", value);
            }
        }

        public string SqlText
        {
            get
            {
                return this.GetProperty("SqlText", string.Empty);
            }
        }

        #endregion

        public DialogResult ShowDialog()
        {
            // Needs IsAvailable to be true, since form is only set when the dialog type was found.
            return this.form.ShowDialog();
        }

        private T GetProperty<T>(string name, T defaultValue)
        {
            // Only non-public instance properties are searched. A missing one yields defaultValue,
            // for example string.Empty for SqlText.
            PropertyInfo propertyInfo = queryBuilderDialogType.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (propertyInfo != null)
            {
                return (T)propertyInfo.GetValue(this.form, null);
            }

            return defaultValue;

        }

        private void SetProperty(string name, object value)
        {
            PropertyInfo propertyInfo = queryBuilderDialogType.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (null != propertyInfo)
            {
                propertyInfo.SetValue(this.form, value, null);
            }
        }

        private Type GetDSDFlagsType(IServiceProvider serviceProvider)
        {
            Type returnvalue;

            DTE dte = (DTE)serviceProvider.GetService(typeof(DTE));
            // DTE.Version selects the assembly holding DSDFlags. Version 11.0 loads it from
            // Microsoft.VisualStudio.DataDesign.Common, and versions 8.0 to 10.0 from the matching
            // Microsoft.VSDesigner version.
            switch (dte.Version)
            {
                case "11.0":
                    returnvalue = Type.GetType("Microsoft.VSDesigner.Interop.DSDFlags, Microsoft.VisualStudio.DataDesign.Common, Version=11.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                    break;
                case "10.0":
                    returnvalue = Type.GetType("Microsoft.VSDesigner.Interop.DSDFlags, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                    break;
                case "9.0":
                    returnvalue = Type.GetType("Microsoft.VSDesigner.Interop.DSDFlags, Microsoft.VSDesigner, Version=9.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                    break;
                case "8.0":
                    returnvalue = Type.GetType("Microsoft.VSDesigner.Interop.DSDFlags, Microsoft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                    break;
                default:
                    throw new NotSupportedException(string.Format("Visual Studio {0} not supported.", dte.Version));
            }

            return returnvalue;
        }
    }
}
