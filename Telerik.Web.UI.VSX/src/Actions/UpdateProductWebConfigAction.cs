/*
 * Runs the base web.config update once for each project the wizard selected, filling the shared
 * argument dictionary with that project's settings first. The dictionary must hold
 * "SelectedProjectsList" as a List<IProjectWrapUIComponents>. The same dictionary is reused for
 * every project, so each settings key is overwritten on every pass, and the base update reads only
 * the current project's values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.WizardFramework;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.Web.UI.VSX.Properties;

namespace Telerik.Web.UI.VSX.Actions
{
    internal class UpdateProductWebConfigAction : UpdateWebConfigAction
    {
        #region UpdateWebConfigActionOverrides

        public override void Execute(Telerik.VSX.WizardEngine.WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            // The check runs before any project is touched, so a missing list aborts the whole
            // action with nothing updated.
            if (arguments.ContainsKey("SelectedProjectsList") == false)
            {
                throw new ArgumentException("SelectedProjectsList parameter missing in the data dictionary.");
            }

            // A direct cast: a value of any other type throws InvalidCastException here rather
            // than being skipped.
            List<IProjectWrapUIComponents> projectWraps = (List<IProjectWrapUIComponents>)arguments["SelectedProjectsList"].Value;

            foreach (IProjectWrapUIComponents projectWrap in projectWraps)
            {
                ProjectSettingsReader projectSettingsReader = new ProjectSettingsReader(projectWrap);

                //Setting Web.Config parameters
                arguments["MaxRequestLength"] = PropertyData.Create(projectSettingsReader.MaxRequestLength);
                // These assignments replace the values left by the previous project, so no setting
                // from an earlier project leaks into this one.
                arguments["ExecutionTimeout"] = PropertyData.Create(projectSettingsReader.ExecutionTimeOut);
                arguments["EnableCompressionModule"] = PropertyData.Create(projectSettingsReader.EnableCompressionModule);
                arguments["EnableUploadModule"] = PropertyData.Create(projectSettingsReader.EnableUploadModule);
                arguments["DefaultSkinName"] = PropertyData.Create(projectSettingsReader.DefaultSkinName);
                arguments["EnableScriptManagerCdnSupport"] = PropertyData.Create(projectSettingsReader.EnableScriptManagerCdnSupport);
                arguments["EnableStyleSheetManagerCdnSupport"] = PropertyData.Create(projectSettingsReader.EnableStyleSheetManagerCdnSupport);
               


                // Must follow the assignments above, since the base update reads these keys from
                // the same dictionary.
                base.Execute(projectWrap, wizardContext, arguments);
            }
        }

        #endregion
    }
}
