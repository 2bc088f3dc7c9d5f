/*
 * Specializes the shared currently-used-assembly filter by naming the main assembly it looks for.
 * The constructor hands the wizard context straight to the base and adds no state of its own.
 */
using EnvDTE;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;

namespace Telerik.Windows.WPF.VSX.AssemblyDiscovery
{
	/// <summary>
	/// This class is filtering distributions according to the currently used assemblies.
	/// </summary>
	internal class CurrentlyUsedAssemblyFilter : Telerik.VSX.DistributionListing.DistributionDiscovery.CurrentlyUsedAssemblyFilter
	{
		#region Constructors

		public CurrentlyUsedAssemblyFilter(WizardContext context)
			: base(context)
		{
		}

		#endregion

		#region Constants

		/// <summary>
		/// Same text as ConfigurationConstants.WpfAssemblyName, written here as a literal.
		/// </summary>
		protected override string MainAssemblyName
		{
			get
			{
				return "Telerik.Windows.Controls";
			}
		}

		#endregion
	}
}
