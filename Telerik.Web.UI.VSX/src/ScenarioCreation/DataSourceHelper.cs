/*
 * Supports data source wizards by listing the types found in the first selected project and by
 * looking up argument names from property names. GetAvailableTypes wraps each kept type in a
 * TypeItem whose flag records whether it passed the chosen data test.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.Web.UI.VSX.Helpers;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class DataSourceHelper
    {
        public static List<TypeItem> GetAvailableTypes(IServiceProvider serviceProvider, bool shouldFilterIfDataObjectOrDataContext)
        {
            ProjectWrap currentProject = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
            var discovery = new TypeDiscovery(serviceProvider, currentProject);
            var discoveredTypes = discovery.GetTypes();
            // Null from discovery is passed on as null rather than as an empty list.
            if (discoveredTypes != null)
            {
                var avoidedMySpaceTypes = new System.Collections.Specialized.StringCollection();

                avoidedMySpaceTypes.Add("My.MyApplication");
                avoidedMySpaceTypes.Add("My.MyComputer");
                avoidedMySpaceTypes.Add("My.MyProject");
                avoidedMySpaceTypes.Add("My.MyUser");

                // Capacity is an upper bound, since enums, interfaces and some My types are
                // dropped.
                var result = new List<TypeItem>(discoveredTypes.Count);
                foreach (Type discoveredType in discoveredTypes)
                {
                    if (discoveredType.IsEnum || discoveredType.IsInterface)
                    {
                        continue;
                    }
                    
                    // The flag chooses the test: true uses IsDataObject and false uses
                    // IsDataContext. Types that pass are always kept and flagged. The rest are
                    // kept unflagged unless they are one of the four My types, so a failing
                    // "My.MyUser" is dropped while a passing one is still added.
                    bool shouldAdd = shouldFilterIfDataObjectOrDataContext ? TypeDiscovery.IsDataObject(discoveredType) : TypeDiscovery.IsDataContext(discoveredType);
                    if (shouldAdd)
                    {
                        result.Add(new TypeItem(discoveredType, true));
                    }
                    else if (!avoidedMySpaceTypes.Contains(discoveredType.FullName))
                    {
                        result.Add(new TypeItem(discoveredType, false));
                    }
                }

                return result;
            }

            return null;
        }

        public static string GetOutputArgumentName(string propertyName, IList<ArgumentInfo> arguments)
        {
            // The first argument with a matching PropertyName wins; no match returns null.
            foreach (ArgumentInfo argument in arguments)
            {
                if (argument.PropertyName == propertyName)
                {
                    return argument.Name;
                }
            }

            return null;
        }
    }
}
