/*
 * Runs a wizard step that, when the arguments ask for it, writes a new value to the current
 * project's EnvDTE "TargetFramework" property. Execute checks the flag and returns silently when
 * it is false, then looks up the property, may refresh references through an
 * ApplicationReferenceManager built from RequiredAssemblies, and finally writes the value. Each
 * failure logs an error under the project name and stops, and success is logged only after the
 * write.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.ProjectConfigurators;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Windows.WPF.VSX.Actions
{
    class ChangeTargetFrameworkAction : ActionBase
    {
        #region Properiteis

        /// <summary>
        /// Execute casts this entry's Value straight to bool, so the entry must hold a bool.
        /// </summary>
        public const String ShouldUpgradeTargetFrameworkPropertyKey = "ShouldUpgradeTargetFramework";

        private const String ActionDescription = "Project Target Framework Change";
        private const String ActionResultFail = "Could not change the project's Target Framework";
        private const String ActionResultSuccess = "Successfully changed project's Target Framework.";

        /// <summary>
        /// Each entry is a full assembly name with version, culture and public key token, and the
        /// list is passed to the reference manager.
        /// </summary>
        public static readonly IEnumerable<String> RequiredAssemblies =
            new List<string>()
            {
                "System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                "System.Core, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                "System.Data, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                "System.Data.DataSetExtensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                "System.Xml, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                "System.Xml.Linq, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"
            };

        #endregion

        #region Operations

        public override void Execute(WizardContext wizardContext, Telerik.WizardFramework.IPropertyDataDictionary arguments)
        {
            bool shouldUpgradeTargetFramework = (bool)arguments[ShouldUpgradeTargetFrameworkPropertyKey].Value;
            if (!shouldUpgradeTargetFramework)
            {
                return;
            }

            EnvDTE.Property targetFrameworkProjectProperty = GetProperty(wizardContext.Project.DteProject, "TargetFramework");

            if (targetFrameworkProjectProperty == null)
            {
                wizardContext.LogService.Error(wizardContext.Project.ProjectName, ActionDescription, ActionResultFail);
                return;
            }

            ApplicationReferenceManager referencesManager = this.CreateApplicationReferenceManager(wizardContext);
            // The comparison is an exact string match, so "9.0" runs the reference update while
            // "9.00" or null skips it.
            String dteVersion = (String)arguments["DteVersion"].Value;

            if (dteVersion == "9.0")
            {
                // References change before the framework write, and a failed write below does not
                // undo them.
                referencesManager.UpdateReferences();
            }

            // The value is boxed as uint before it reaches the setter, and any exception from the
            // setter becomes a false result and an error log.
            if (!TrySetProjectProperty(targetFrameworkProjectProperty, (uint)196613))
            {
                wizardContext.LogService.Error(wizardContext.Project.ProjectName, ActionDescription, ActionResultFail);
                return;
            }

            wizardContext.LogService.Success(wizardContext.Project.ProjectName, ActionDescription, ActionResultSuccess);
            return;
        }

        protected virtual ApplicationReferenceManager CreateApplicationReferenceManager(WizardContext wizardContext)
        {
            // The manager receives RemoveReference as its callback, and that callback answers
            // false for every reference.
            return new ApplicationReferenceManager(wizardContext, RequiredAssemblies, RemoveReference);
        }

        #endregion

        #region Helpers

        private static bool RemoveReference(Telerik.VSX.ProjectConfiguration.ReferenceInfo referenceInfo)
        {
            return false;
        }

        /// <summary>
        /// Every exception from the setter is swallowed, so the caller can only log its generic
        /// failure text.
        /// </summary>
        static bool TrySetProjectProperty(EnvDTE.Property property, object value)
        {
            try
            {
                property.Value = value;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for a null project or a null Properties collection, and Execute treats that
        /// null as failure.
        /// </summary>
        private static EnvDTE.Property GetProperty(EnvDTE.Project project, String propertyName)
        {
            if (project == null)
            {
                return null;
            }

            if (project.Properties == null)
            {
                return null;
            }

            return project.Properties.Item(propertyName);
        }

        #endregion
    }
}
