/*
 * While activated, hooks the app domain's assembly resolution so that failed loads of any assembly
 * whose requested name contains "Telerik.Web.UI" are served from the bin folder of the first
 * active solution project. Activate and Deactivate should be paired, since each Activate adds
 * another handler and Deactivate removes one.
 */
using System;
using System.IO;
using System.Reflection;
using EnvDTE;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal class DesignTimePreservationAssistant
    {
        private DTE dte;

        public DesignTimePreservationAssistant(DTE dte)
        {
            this.dte = dte;
        }

        public void Activate()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(VS2008SP0AssemblyResolve);
        }

        public void Deactivate()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(VS2008SP0AssemblyResolve);
        }

        private Assembly VS2008SP0AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Every guard returns null, which lets the runtime report the failed load as it
            // normally would.
            if (!args.Name.Contains("Telerik.Web.UI"))
                return null;
            if (dte.Solution == null)
                return null;
            if (dte.ActiveSolutionProjects == null)
                return null;

            object[] activeSolutionProjects = (object[])dte.ActiveSolutionProjects;

            if (activeSolutionProjects.Length == 0)
                return null;

            Project robinHood = activeSolutionProjects[0] as Project;
            if (robinHood == null)
                return null;

            // The project's FullPath can name a file rather than a folder; then its directory is
            // used, so "…\Site\Site.csproj" becomes "…\Site".
            string projectPath = Path.GetFullPath(robinHood.Properties.Item("FullPath").Value.ToString());

            if (!Directory.Exists(projectPath))
            {
                projectPath = Path.GetDirectoryName(projectPath);
            }

            string assemblyFullPath = Path.Combine(projectPath, "bin\\Telerik.Web.UI.dll");
            if (File.Exists(assemblyFullPath))
            {
                // LoadFile loads that exact file, whatever version the request asked for.
                return Assembly.LoadFile(assemblyFullPath);
            }

            return null;
        }
    }
}
