// Stand-in for Visual Studio, which can't be had here. This file plays Visual Studio's template
// engine for a new project: it copies a project template's files into a new project folder, with
// the template parameters replaced, adds the project to the solution and calls the template's
// wizard class around it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;

namespace VisualStudio.StandIn
{
    public static class TemplateEngine
    {
        static readonly string[] TextExtensions = { ".cs", ".vb", ".csproj", ".vbproj", ".config", ".xml", ".xaml", ".aspx", ".ascx", ".asax", ".master", ".resx", ".settings", ".txt", ".htm", ".html", ".css", ".js", ".manifest" };

        /// <summary>
        /// Creates the project {solution folder}/{name}/ from the template folder, which holds one
        /// .csproj or .vbproj (renamed to the project's name) and its files; a .vstemplate is not
        /// copied. The wizard may be null. Returns null when the wizard cancels; nothing is then
        /// left behind.
        /// </summary>
        public static Project CreateProject(StandInDte dte, string templateFolder, string name, IWizard wizard, string targetFrameworkVersion)
        {
            var solution = (StandInSolution)dte.Solution;
            string destination = Path.Combine(solution.Folder, name);
            if (Directory.Exists(destination))
            {
                throw new IOException("The folder " + destination + " already exists.");
            }

            var replacements = Replacements(solution, destination, name);
            replacements["$targetframeworkversion$"] = targetFrameworkVersion;

            try
            {
                if (wizard != null)
                {
                    wizard.RunStarted(dte, replacements, WizardRunKind.AsNewProject, new object[0]);
                }

                string projectFile = CopyFiles(templateFolder, destination, name, replacements, wizard);
                var project = solution.AddFromFile(projectFile, false);
                if (wizard != null)
                {
                    ItemsFinished(project.ProjectItems, wizard);
                    wizard.ProjectFinishedGenerating(project);
                    wizard.RunFinished();
                }

                dte.Select(project.Name);
                return project;
            }
            catch (Exception e) when (e is WizardCancelledException || e is WizardBackoutException)
            {
                Console.WriteLine("[Template] " + name + " not created: " + e.Message);
                if (Directory.Exists(destination))
                {
                    Directory.Delete(destination, true);
                }

                return null;
            }
        }

        /// <summary>
        /// The template parameters of a new project but its target framework, which the New Project
        /// dialog gives.
        /// </summary>
        internal static Dictionary<string, string> Replacements(StandInSolution solution, string destination, string name)
        {
            var replacements = new Dictionary<string, string>
            {
                { "$projectname$", name },
                { "$safeprojectname$", new string(name.Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray()) },
                { "$solutiondirectory$", solution.Folder },
                { "$destinationdirectory$", destination },
                { "$year$", DateTime.Now.Year.ToString() },
                { "$time$", DateTime.Now.ToString() },
                { "$username$", Environment.UserName },
                { "$machinename$", Environment.MachineName },
                { "$registeredorganization$", string.Empty },
                { "$clrversion$", Environment.Version.ToString() }
            };
            for (int i = 1; i <= 10; i++)
            {
                replacements["$guid" + i + "$"] = Guid.NewGuid().ToString("D");
            }

            return replacements;
        }

        internal static string CopyFiles(string templateFolder, string destination, string name, Dictionary<string, string> replacements, IWizard wizard)
        {
            string projectFile = null;
            foreach (string source in Directory.GetFiles(templateFolder, "*", SearchOption.AllDirectories))
            {
                string extension = Path.GetExtension(source).ToLowerInvariant();
                bool isProjectFile = extension == ".csproj" || extension == ".vbproj";
                if (extension == ".vstemplate")
                {
                    continue;
                }

                string relative = Replace(source.Substring(templateFolder.TrimEnd(Path.DirectorySeparatorChar).Length + 1), replacements);
                string target = Path.Combine(destination, isProjectFile ? name + extension : relative);
                if (!isProjectFile && wizard != null && !wizard.ShouldAddProjectItem(target))
                {
                    continue;
                }

                Directory.CreateDirectory(Path.GetDirectoryName(target));
                if (TextExtensions.Contains(extension))
                {
                    File.WriteAllText(target, Replace(File.ReadAllText(source), replacements));
                }
                else
                {
                    File.Copy(source, target);
                }

                if (isProjectFile)
                {
                    projectFile = target;
                }
            }

            if (projectFile == null)
            {
                throw new IOException("The template " + templateFolder + " holds no .csproj or .vbproj.");
            }

            return projectFile;
        }

        static string Replace(string text, Dictionary<string, string> replacements)
        {
            foreach (var pair in replacements)
            {
                text = text.Replace(pair.Key, pair.Value);
            }

            return text;
        }

        static void ItemsFinished(ProjectItems items, IWizard wizard)
        {
            foreach (ProjectItem item in items)
            {
                wizard.ProjectItemFinishedGenerating(item);
                ItemsFinished(item.ProjectItems, wizard);
            }
        }
    }
}
