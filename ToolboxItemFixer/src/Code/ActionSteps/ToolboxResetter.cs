/*
 * Starts the Visual Studio IDE for the configured version, attaches to it through its automation
 * object, opens the toolbox, runs the toolbox reset command and closes the IDE again. DteRetriever
 * finds the automation object by process id. Every failure is caught and ignored, so callers get
 * no sign of success or failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

using EnvDTE;
using Microsoft.Win32;

using ToolboxItemFixer.Code.Tools;
using Process = System.Diagnostics.Process;
using Thread = System.Threading.Thread;

namespace ToolboxItemFixer.Code.ActionSteps
{
    public class ToolboxResetter
    {
        public static void ResetToolbox()
        {
            try
            {
                string devenvPath = GetDevenvPath(Properties.Settings.Default.IdeVersion);
                var ideProcess = Process.Start(devenvPath);

                _DTE dte = null;
                int tries = 0;
                do
                {
                    // The new process needs time to register itself, so each attempt waits two
                    // seconds. After ten attempts the loop throws, and the outer catch absorbs the
                    // exception.
                    Thread.Sleep(2000);

                    dte = (_DTE)DteRetriever.GetDTE(ideProcess.Id);
                    ++tries;
                    if (tries >= 10)
                    {
                        throw new ExecutionEngineException("Failed to get DTE.");
                    }
                }
                while (dte == null);

                try
                {
                    int tries2 = 0;
                    // View.Toolbox can fail while the IDE is still loading, so it is retried every
                    // two seconds, up to ten times, before Tools.ResetToolbox runs.
                    while (true)
                    {
                        try
                        {
                            ++tries2;
                            dte.ExecuteCommand("View.Toolbox");
                            break;
                        }
                        catch (Exception) { }
                        if (tries2 >= 10)
                        {
                            throw new ExecutionEngineException("Failed View.Toolbox command.");
                        }
                        Thread.Sleep(2000);
                    }
                    dte.ExecuteCommand("Tools.ResetToolbox");
                }

                catch (Exception) { }

                // Exceptions from the toolbox commands are swallowed above so that the IDE is
                // still told to exit.
                dte.ExecuteCommand("File.Exit");
                ideProcess.WaitForExit();

                Marshal.ReleaseComObject(dte);
            }

            catch (Exception) { }
        }

        private static string GetDevenvPath(string VSVersion)
        {
            // A missing InstallDir value yields the default "" and so the bare path "devenv.exe";
            // a missing key yields null, and Path.Combine then throws.
            var VSPath = (string)Registry.GetValue(
                string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\VisualStudio\{0}", VSVersion),
                "InstallDir", "");
            return Path.Combine(VSPath, "devenv.exe");
        }
    }
}
