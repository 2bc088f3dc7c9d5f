// Stand-in for Visual Studio, which can't be had here. This file is the runner that plays the host:
// it opens a solution folder, selects a project or folder, creates and sites an extension's package
// as Visual Studio does, and lists or invokes the commands the package registered. It also plays the
// template engine for a new project.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TemplateWizard;

namespace VisualStudio.StandIn
{
    static class Runner
    {
        const string Usage = @"Usage: VisualStudio.StandIn.exe --solution <folder> [options]
  --select <path>             project, or folder or file of one, to select (default: the first project)
  --version <version>         Visual Studio version the code is told (default: 10.0)
  --package <assembly>        extension assembly whose package to load
  --package-class <type>      package class (implements IVsPackage)
  --command <name>            command to run: a command id constant's name, 0x0100, or {guid}:0x0100;
                              without one the registered commands are listed
  --new-project <name>        create a project from a template first
  --template <folder>         the project template's folder
  --wizard <assembly>         assembly of the template's wizard class
  --wizard-class <type>       the template's IWizard class
  --target-framework <v>      $targetframeworkversion$ of the template (default: 4.0)";

        [STAThread]
        static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i].TrimStart('-')] = args[i + 1];
            }

            if (args.Length % 2 != 0 || !options.ContainsKey("solution"))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            try
            {
                var dte = new StandInDte(options["solution"], Option(options, "version", "10.0"));
                var commandService = new StandInMenuCommandService();
                dte.Services.Add(commandService, typeof(IMenuCommandService));
                Console.WriteLine("Solution: " + dte.Solution.FullName + " (" + dte.Solution.Count + " projects), Visual Studio " + dte.Version);

                if (options.ContainsKey("new-project"))
                {
                    var wizard = options.ContainsKey("wizard") ? (IWizard)Create(options["wizard"], options["wizard-class"]) : null;
                    TemplateEngine.CreateProject(dte, options["template"], options["new-project"], wizard, Option(options, "target-framework", "4.0"));
                }

                if (options.ContainsKey("select"))
                {
                    dte.Select(options["select"]);
                }

                Assembly extension = null;
                if (options.ContainsKey("package"))
                {
                    var package = Create(options["package"], options["package-class"]);
                    extension = package.GetType().Assembly;
                    var vsPackage = package as IVsPackage;
                    if (vsPackage == null)
                    {
                        throw new InvalidOperationException(package.GetType() + " is not a package: it does not implement IVsPackage.");
                    }

                    // Visual Studio sites a package with its service provider; the package then
                    // initializes and registers its commands.
                    Marshal(vsPackage.SetSite(dte.Services));
                }

                // Only commands the loaded package registered can run through this handler,
                // matched as FindCommand matches them, whereas Visual Studio's own commands also
                // run by name there.
                dte.CommandHandler = (name, commandArgs) =>
                {
                    var command = FindCommand(commandService, extension, name);
                    if (command != null)
                    {
                        command.Invoke();
                    }

                    return command != null;
                };

                if (options.ContainsKey("command"))
                {
                    var command = FindCommand(commandService, extension, options["command"]);
                    if (command == null)
                    {
                        throw new ArgumentException("No registered command " + options["command"] + ".");
                    }

                    command.Invoke();
                    // Visual Studio keeps its message loop running; here messages are pumped only
                    // while a form the command opened stays open, and the process then ends.
                    while (Application.OpenForms.Count > 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                }
                else
                {
                    List(commandService, extension);
                }

                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 1;
            }
        }

        static string Option(Dictionary<string, string> options, string name, string defaultValue)
        {
            string value;
            return options.TryGetValue(name, out value) ? value : defaultValue;
        }

        static object Create(string assemblyPath, string typeName)
        {
            var type = Assembly.LoadFrom(assemblyPath).GetType(typeName, true);
            return Activator.CreateInstance(type, true);
        }

        static void Marshal(int hresult)
        {
            if (hresult < 0)
            {
                System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hresult);
            }
        }

        static void List(StandInMenuCommandService commandService, Assembly extension)
        {
            Console.WriteLine("Registered commands: " + commandService.Commands.Count);
            foreach (var command in commandService.Commands)
            {
                // Reading OleStatus first raises an OleMenuCommand's BeforeQueryStatus, as Visual
                // Studio's status query does.
                int status = command.OleStatus;
                var names = CommandNames(extension, command.CommandID.ID);
                Console.WriteLine("  {0,-32} {1} 0x{2:X4} {3}{4}{5}{6}",
                    names.Count > 0 ? string.Join("/", names) : "(unnamed)",
                    command.CommandID.Guid.ToString("B"),
                    command.CommandID.ID,
                    command.Supported ? "supported" : "unsupported",
                    command.Visible ? " visible" : " hidden",
                    command.Enabled ? " enabled" : " disabled",
                    command.Checked ? " checked" : string.Empty);
            }
        }

        /// <summary>
        /// A command by the name of its id constant (a constant of a type whose name mentions Cmd
        /// or Command, as command id lists are written), by id (256 or 0x0100) or by
        /// {guid}:id.
        /// </summary>
        static MenuCommand FindCommand(StandInMenuCommandService commandService, Assembly extension, string name)
        {
            var parts = name.Split(':');
            int id;
            if (parts.Length == 2)
            {
                var guid = new Guid(parts[0]);
                return TryParseId(parts[1], out id) ? commandService.FindCommand(new CommandID(guid, id)) : null;
            }

            if (TryParseId(name, out id))
            {
                // A bare id takes the first registered command with that id under any GUID, while
                // Visual Studio tells commands apart by GUID and id together.
                return commandService.Commands.FirstOrDefault(c => c.CommandID.ID == id);
            }

            return commandService.Commands.FirstOrDefault(c => CommandNames(extension, c.CommandID.ID).Contains(name, StringComparer.OrdinalIgnoreCase));
        }

        static bool TryParseId(string text, out int id)
        {
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id)
                : int.TryParse(text, out id);
        }

        static List<string> CommandNames(Assembly extension, int id)
        {
            if (extension == null)
            {
                return new List<string>();
            }

            Type[] types;
            try
            {
                types = extension.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(t => t != null).ToArray();
            }

            return types
                .Where(t => t.Name.IndexOf("Cmd", StringComparison.OrdinalIgnoreCase) >= 0 || t.Name.IndexOf("Command", StringComparison.OrdinalIgnoreCase) >= 0)
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                .Where(f => (f.FieldType == typeof(int) || f.FieldType == typeof(uint)) && (f.IsLiteral || f.IsInitOnly))
                .Where(f => Convert.ToInt64(f.GetValue(null)) == id)
                .Select(f => f.Name)
                .ToList();
        }
    }
}
