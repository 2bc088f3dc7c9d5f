/*
 * Gates a wizard on the project's target framework. .NET 2.0 and 3.0 projects get a message box
 * and a false result, and every other framework passes without any message.
 */
namespace Telerik.Windows.WPF.VSX.Helpers {
    using System.Windows.Forms;
    using Telerik.VSX.Internal.ProjectManagement;

    internal class PrerequisitesHelper {
        private const string ErrorMessage = "Telerik RadControls for WPF require the use of .NET 3.5. Please, ensure your project targets .NET 3.5 or newer.";
        public static bool CheckPrerequisitesMet(TargetFramework targetFramework) {
            if (targetFramework == TargetFramework.Net30 || targetFramework == TargetFramework.Net20) {
                MessageBox.Show(ErrorMessage);
                return false;
            }
            return true;
        }
    }
}
