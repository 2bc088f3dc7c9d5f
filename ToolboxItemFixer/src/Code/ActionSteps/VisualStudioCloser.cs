/*
 * Finds running devenv processes whose version matches the IdeVersion setting and asks them to
 * close. One lazily created instance is shared through Instance and creates its version checker on
 * first use. The check and the close both re-query the process list on each call, so their results
 * reflect the processes running at that moment.
 */
namespace ToolboxItemFixer.Code.ActionSteps
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Security.Permissions;
    using ToolboxItemFixer.Code.Tools;
    using ToolboxItemFixer.Properties;

    public class VisualStudioCloser
    {
        private VisualStudioCloser()
        {
        }

        private const string devenvProcessIdentifier = "devenv";
        private static VisualStudioCloser _instance;
        private VisualStudioVersionIdentifier _visualStudioVersionIdentifier;

        public static VisualStudioCloser Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new VisualStudioCloser();
                }

                return _instance;
            }
        }

        private VisualStudioVersionIdentifier VisualStudioVersionIdentifier
        {
            get
            {
                if (_visualStudioVersionIdentifier == null)
                {
                    _visualStudioVersionIdentifier = new VisualStudioVersionIdentifier();
                }

                return _visualStudioVersionIdentifier;
            }
        }

        private IList<Process> GetRunningVS10Processes()
        {
            var vsInstances = Process.GetProcessesByName(devenvProcessIdentifier);
            var vsInstancesList = vsInstances.ToList();

            // Walking backwards lets RemoveAt drop non-matching processes without shifting entries
            // not yet checked: removing index 2 and then index 1 leaves index 0 where it was.
            for (int i = vsInstancesList.Count - 1; i >= 0; i--)
            {
                var process = vsInstancesList[i];
                if (!VisualStudioVersionIdentifier.CheckProcessVisualStudioOfVersion(process, Settings.Default.IdeVersion))
                {
                    vsInstancesList.RemoveAt(i);
                }
            }

            return vsInstancesList;
        }

        public bool CheckRunningVisualStudioInstances()
        {
            var instances = this.GetRunningVS10Processes();
            return instances.Count > 0;
        }

        public bool ForceCloseAllInstances()
        {
            var vsInstances = GetRunningVS10Processes();
            var closedSuccessfully = true;
            foreach (var process in vsInstances)
            {
                // CloseMainWindow only sends a close request, and the waits run one after another
                // for up to 20 seconds each. With three instances where the second one times out,
                // the result is false once all three have been tried, and the worst case is 60
                // seconds.
                process.CloseMainWindow();
                closedSuccessfully &= process.WaitForExit(20000);
            }

            return closedSuccessfully;
        }
    }
}
