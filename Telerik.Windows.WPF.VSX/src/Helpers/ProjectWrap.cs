/*
 * Wraps a Visual Studio project and decides whether the WPF tooling applies to it. The project
 * must exist, carry the required project-type GUIDs and build a Windows executable. On top of
 * that, its distribution must target .NET 3.5 or 4.0 before the product counts as enabled.
 */
namespace Telerik.Windows.WPF.VSX.Helpers {
    using EnvDTE;
    using VSLangProj;
    using Telerik.VSX.Internal.ProjectManagement;

    internal class ProjectWrap : ProjectWrapUIComponentsBase {
        public ProjectWrap(Project dteProject)
            : base(dteProject) {
        }

        public override bool IsSupportedProject
        {
            get
            {
                if (DteProject == null) {
                    return false;
                }
                if (!CheckIsProjectOfType("{60DC8134-EBA5-43B8-BCC9-BB4BC16C2548}")) {
                    return false;
                }

                // At least one of these two GUIDs must be present, in addition to the one already
                // required above.
                if (!CheckIsProjectOfType("{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}") && !CheckIsProjectOfType("{F184B08F-C81C-45F6-A57F-5ABD9991F28F}")) {
                    return false;
                }

                // Library and console outputs fail here; only the WinExe output type is accepted.
                return this.ProjectOutputType == prjOutputType.prjOutputTypeWinExe;
            }
        }

        public override bool IsTelerikEnabled {
            get {
                // The base condition must hold as well, and any framework other than 3.5 or 4.0
                // disables the product.
                return base.IsTelerikEnabled && (this.DistributionTargetFramework == TargetFramework.Net35
                    || this.DistributionTargetFramework == TargetFramework.Net40);
            }
        }

        public override string TelerikControlsAssemblyName {
            get { return "Telerik.Windows.Controls"; }
        }
    }
}
