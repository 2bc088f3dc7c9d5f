/*
 * A wizard check box that is enabled only when the main assembly's version is above a minimum
 * version, and shows a fixed warning text while disabled. GetEnabledState reads the
 * MainAssemblyLoadInformation property, and GetCurrentlyUsedAssemblyVersion turns it into a
 * version through AssemblyWrapFactory. That version is then compared with
 * GlobalConstants.CdnMinimumSuportedVersion.
 */
using System;
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardEngine;

namespace Telerik.Web.UI.VSX.Controls
{
    internal class CDNCheckBox : CheckBox
    {
        private const string CDNWarning = "Feature not available in the current RadControls version";

        public CDNCheckBox(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected override string DisabledWarning
        {
            get
            {
                return CDNWarning;
            }
        }

        #region Protected methods

        /// <summary>
        /// Expects the property value to be a string and casts it directly; subclasses can override
        /// this to supply the version another way.
        /// </summary>
        protected virtual Version GetCurrentlyUsedAssemblyVersion(IPropertyDataDictionary allPropertyValues)
        {
            var loadInfo = allPropertyValues["MainAssemblyLoadInformation"];

            string assemblyLoadInformation = (string)loadInfo.Value;

            AssemblyWrap assemblyWrap = AssemblyWrapFactory.Instance.GetAssembly(assemblyLoadInformation);

            return assemblyWrap.AssemblyName.Version;
        }

        protected override bool GetEnabledState(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            // With no load information recorded, the box stays enabled.
            if (!allPropertyValues.ContainsKey("MainAssemblyLoadInformation"))
            {
                return true;
            }

            Version currentlyUsedAssemblyVersion = this.GetCurrentlyUsedAssemblyVersion(allPropertyValues);

            // The comparison is strict, so a version equal to the minimum leaves the box disabled.
            if (currentlyUsedAssemblyVersion > new Version(GlobalConstants.CdnMinimumSuportedVersion))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
