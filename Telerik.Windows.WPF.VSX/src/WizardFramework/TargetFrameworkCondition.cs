/*
 * Wizard navigation condition that is true only when the "TargetFramework" property data entry is
 * .NET 3.0. SetProperty ignores everything it is given.
 */
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;

namespace Telerik.Windows.WPF.VSX.WizardFramework
{
	class TargetFrameworkCondition : IDescribableCondition, Telerik.WizardFramework.Navigation.ICondition
	{
		public bool Check(IPropertyDataDictionary allPropertyData)
		{
			TargetFramework targetFramework = (TargetFramework)allPropertyData["TargetFramework"].Value;
			if (targetFramework == TargetFramework.Net30)
			{
			    return true;
			}
			return false;
		}
		/// <summary>
		/// Takes no settings, so the result depends only on the property data passed to Check.
		/// </summary>
		public void SetProperty(string name, object value)
		{
		}
    }
}
