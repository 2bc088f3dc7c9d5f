/*
 * Lists the types a Visual Studio project can see at design time through the designer's
 * DynamicTypeService, obtained by reflection, and offers static tests for whether a type is a data
 * object or a LINQ to SQL DataContext. GetTypes picks the DynamicTypeService assembly version from
 * the DTE version string and finds the project's IVsHierarchy through the solution service. It
 * then asks for a type discovery service suited to a web site or to any other project kind, and
 * returns the result without open generic types.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Reflection;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.Helpers
{
    public class TypeDiscovery
    {
        static readonly string systemDataLinqDataContext = "System.Data.Linq.DataContext, System.Data.Linq, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
        readonly string microsoftVisualStudioShellDesignVs2005 = "Microsoft.VisualStudio.Shell.Design.DynamicTypeService, Microsoft.VisualStudio.Shell.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
        readonly string microsoftVisualStudioShellDesignVs2008 = "Microsoft.VisualStudio.Shell.Design.DynamicTypeService, Microsoft.VisualStudio.Shell.Design, Version=9.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
        readonly string microsoftVisualStudioShellDesignVs2010 = "Microsoft.VisualStudio.Shell.Design.DynamicTypeService, Microsoft.VisualStudio.Shell.Design, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
        /// <summary>
        /// Set once in the constructor; for a web site, types are taken from the App_Code folder
        /// rather than from the whole project.
        /// </summary>
        bool currentProjectIsWebsite;

        public TypeDiscovery(IServiceProvider serviceProvider, IProjectWrap project)
        {
            ServiceProvider = serviceProvider;
            Project = project;
            DTE = Project.DteProject.DTE;

            currentProjectIsWebsite = (project.ProjectKind == WebProjectKind.WebSite);
        }

        private IServiceProvider ServiceProvider { get; set; }

        private IProjectWrap Project { get; set; }

        private DTE DTE { get; set; }

        public static bool IsDataObject(Type type)
        {
            // Only the first DataObjectAttribute found, inherited ones included, decides: it must
            // exist and have IsDataObject set.
            object[] dataObjAttribs = type.GetCustomAttributes(typeof(System.ComponentModel.DataObjectAttribute), true);
            return dataObjAttribs.Length > 0 && ((System.ComponentModel.DataObjectAttribute)dataObjAttribs[0]).IsDataObject;
        }

        public static bool IsDataContext(Type type)
        {
            // The DataContext type is resolved from its assembly-qualified name on each call; any
            // type assignable to it, DataContext itself included, counts.
            Type dataContextType = TypeResolver.GetTypeFromString(systemDataLinqDataContext);
            if (dataContextType.IsAssignableFrom(type))
            {
                return true;
            }

            return false;
        }

        public ICollection GetTypes()
        {
            ICollection types = null;
            Type dynamicTypeServiceType = null;
            // The version string is matched by substring, and the 10.0 and 11.0 cases share one
            // service type.
            if (DTE.Version.Contains("8.0"))
            {
                dynamicTypeServiceType = Type.GetType(microsoftVisualStudioShellDesignVs2005);
            }
            else if (DTE.Version.Contains("9.0"))
            {
                dynamicTypeServiceType = Type.GetType(microsoftVisualStudioShellDesignVs2008);
            }
            else if (DTE.Version.Contains("10.0") || DTE.Version.Contains("11.0"))
            {
                dynamicTypeServiceType = Type.GetType(microsoftVisualStudioShellDesignVs2010);
            }

            object dynamicTypeServiceObj = ServiceProvider.GetService(dynamicTypeServiceType);
            IVsHierarchy hierarchy = GetHierarchy();

            ITypeDiscoveryService dts = null;
            // Both branches end in the same GetTypes(object, true) call; they differ only in which
            // service is fetched and, for a web site, in the App_Code item id passed along with
            // the hierarchy.
            if (!currentProjectIsWebsite)
            {
                MethodInfo getTypeDiscoveryServiceMethod = dynamicTypeServiceType.GetMethod("GetTypeDiscoveryService", new Type[] { typeof(IVsHierarchy) });
                dts = (ITypeDiscoveryService)getTypeDiscoveryServiceMethod.Invoke(dynamicTypeServiceObj, new object[] { hierarchy });
                types = dts.GetTypes(typeof(object), true);
            }
            else
            {
                MethodInfo getTypeResolutionServiceMethod = dynamicTypeServiceType.GetMethod("GetTypeResolutionService", new Type[] { typeof(IVsHierarchy), typeof(uint) });
                uint itemId;
                hierarchy.ParseCanonicalName("App_Code", out itemId);
                dts = (ITypeDiscoveryService)getTypeResolutionServiceMethod.Invoke(dynamicTypeServiceObj, new object[] { hierarchy, itemId });
                types = dts.GetTypes(typeof(object), true);
            }

            return FilterGenericTypes(types);
        }

        private IVsHierarchy GetHierarchy()
        {
            IVsSolution solution = ServiceProvider.GetService(typeof(SVsSolution)) as IVsSolution;
            IVsHierarchy hierarchy;
            // The project's file name serves as the unique project name for the solution lookup.
            solution.GetProjectOfUniqueName(Project.DteProject.FileName, out hierarchy);
            return hierarchy;
        }

        private ICollection FilterGenericTypes(ICollection types)
        {
            // Null or empty input is returned as is; otherwise a new list keeps only types with no
            // unbound generic parameters, so List<T> is dropped while List<int> stays.
            if (types == null || types.Count == 0)
            {
                return types;
            }

            ArrayList newList = new ArrayList(types.Count);
            foreach (Type type in types)
            {
                if (!type.ContainsGenericParameters)
                {
                    newList.Add(type);
                }
            }

            return newList;
        }
    }
}
