/*
 * Configures WinForms distributions by combining the distribution constraints with a filter on the
 * project's target runtime.
 */
using Telerik.VSX;
using Telerik.VSX.Controls;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;

namespace Telerik.WinControls.VSX.Controls
{
	class WFDistributionConfigurator : DistributionConfigurator
	{
	    TargetFramework targetFramework;
	    
        public WFDistributionConfigurator(FieldInfo fieldInfo) : base(fieldInfo)
        {
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, Telerik.VSX.WizardEngine.WizardContext context)
        {
            // Stored before the base initialization runs, so the field is already set during that
            // call. GetAssemblyFilter reads this field.
            targetFramework = context.GetTargetFramework();
            base.InitModel(allPropertyValues, context);
        }

        protected override IAssemblyFilter GetAssemblyFilter()
        {
            // Puts the distribution constraints and a runtime filter, built from the framework
            // captured in InitModel, into one composite filter.
            return new CompositeAssemblyFilter
				{
					AssemblyFilters =
						{
							DistributionConstraints,
							new SupportedTargetRuntimeFilter(this.targetFramework)
						}
				};
        }
	}
}
