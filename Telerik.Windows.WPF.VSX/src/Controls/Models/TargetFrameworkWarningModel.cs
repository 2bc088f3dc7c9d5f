/*
 * Declares a wizard control model that carries no data of its own.
 */
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.Windows.WPF.VSX.Controls.Models
{
	class TargetFrameworkWarningModel : IWizardControlModel
	{
	}
}
