/*
 * Describes a Visual Studio project for the Silverlight product: whether it is supported, whether
 * Telerik support applies, and which Silverlight target framework it uses. Support is decided from
 * the project's type GUIDs and its XAP outputs property, and the target framework is read from the
 * project once and cached for the life of the wrapper.
 */
namespace Telerik.Windows.Silverlight.VSX.Helpers
{
    using EnvDTE;

    using Telerik.VSX;
    using Telerik.VSX.Internal.ProjectManagement;

    /// <summary>
    /// Encapsulates project-related information specific to Silverlight
    /// </summary>
    internal class ProjectWrap : ProjectWrapUIComponentsBase
    {
        private const string SilverlightProjectGuid = "{A1591282-1198-4647-A2B1-27E5FF5F6F3B}";
        private const string CSharpProjectGuid = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
        private const string VbNetProjectGuid = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";
        private const string XapOutputsPropertyName = "SilverlightProject.XapOutputs";

        private TargetFramework targetFramework;
        private bool targetFrameworkInitialized;

        public ProjectWrap(Project dteProject)
            : base(dteProject)
        {
        }

        public override bool IsSupportedProject
        {
            get
            {
                if (this.DteProject == null)
                {
                    return false;
                }

                // A project qualifies only when it carries SilverlightProjectGuid together with
                // either CSharpProjectGuid or VbNetProjectGuid.
                bool isOldCsharProject = base.CheckIsProjectOfType(SilverlightProjectGuid) &&
                                    base.CheckIsProjectOfType(CSharpProjectGuid);
                bool isOldVbProject = base.CheckIsProjectOfType(SilverlightProjectGuid) &&
                                    base.CheckIsProjectOfType(VbNetProjectGuid);
                if (!isOldCsharProject && !isOldVbProject)
                {
                    return false;
                }

                // Among matching projects only those whose XAP outputs property is true are
                // supported.
                return this.ProjectOutputsXap;
            }
        }

        public override bool IsTelerikEnabled
        {
            get
            {
                // Excludes Silverlight30: besides the base check, the distribution target
                // framework must be Silverlight40 or Silverlight50.
                return base.IsTelerikEnabled &&
                    (this.DistributionTargetFramework == TargetFramework.Silverlight40 ||
                    this.DistributionTargetFramework == TargetFramework.Silverlight50);
            }
        }

        public override TargetFramework TargetFramework
        {
            get
            {
                // A separate flag is needed because the enum field has no unset value; once
                // computed, the result is not refreshed for this wrapper.
                if (!this.targetFrameworkInitialized)
                {
                    this.targetFramework = this.GetTargetSilverlightFramework();
                    this.targetFrameworkInitialized = true;
                }

                return this.targetFramework;
            }
        }

        public override string TelerikControlsAssemblyName
        {
            get
            {
                return "Telerik.Windows.Controls";
            }
        }

        private bool ProjectOutputsXap
        {
            get
            {
                bool result = false;
                object flag = ProjectWrap.GetProjectProperty(this.DteProject, XapOutputsPropertyName);
                // A missing value or one that is not a boolean counts as false.
                if (flag is bool)
                {
                    result = (bool)flag;
                }

                return result;
            }
        }

        private TargetFramework GetTargetSilverlightFramework()
        {
            // When the host reports DTE version "9.0" the property is not read and Silverlight30
            // is returned.
            if (this.DteProject.DTE.Version == "9.0")
            {
                return TargetFramework.Silverlight30;
            }

            uint frameworkVersion = 0;
            try
            {
                object prop = ProjectWrap.GetProjectProperty(this.DteProject, "TargetFramework");
                if (prop != null)
                {
                    // The unboxing cast needs a boxed uint; any other type throws, the empty catch
                    // swallows it, and frameworkVersion stays 0.
                    frameworkVersion = (uint)prop;
                }
            }
            catch
            {
            }

            // Traced: 196608 gives Silverlight30, 262144 gives Silverlight40, 327680 gives
            // Silverlight50; 0 (property missing or unreadable) and any unlisted value fall to the
            // default Silverlight30.
            switch (frameworkVersion)
            {
                case 196608:
                    return TargetFramework.Silverlight30;
                case 262144:
                    return TargetFramework.Silverlight40;
                case 327680:
                    return TargetFramework.Silverlight50;
                default:
                    return TargetFramework.Silverlight30;
            }
        }
    }
}
