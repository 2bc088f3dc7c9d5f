/*
 * Defines the view of a Visual Studio project that callers use: folders, language, target
 * framework, selection kind, global properties and assembly references. The file also declares the
 * enums those members return.
 */
using System.Collections.Generic;
using VSLangProj;
using EnvDTE;

namespace Telerik.VSX.Internal.ProjectManagement
{
    public interface IProjectWrap
    {
        string ProjectName { get; }

        string ProjectFolderPath { get; }

        string ProjectBinFolderPath { get; }

        string ProjectOutputFolderPath { get; }

        Project DteProject { get; }

        ProjectKind ProjectKind { get; }

        ProjectLanguage ProjectLanguage { get; }

        string ProjectLanguageAsString { get; }

        TargetFramework TargetFramework { get; }

        SelectedProjectItemType SelectedItemType { get; }

        bool IsSupportedProject { get; }

        void ResetReferenceDependencies();

        string GetProjectGlobalProperty(string propertyName);
        
        ProjectAssemblyReferenceBase GetAssemblyReference(string assemblyShortName);
        IList<ProjectAssemblyReferenceBase> GetAssemblyReferences();
        ProjectAssemblyReferenceBase CreateAssemblyReference();
    }

    /// <summary>
    /// Builds a project wrapper of the given type from a DTE project.
    /// </summary>
    internal delegate TWizardProject ProjectWrapCreator<TWizardProject>(EnvDTE.Project project) where TWizardProject : IProjectWrap;

    public enum ProjectLanguage
    {
        CSharp,
        VisualBasic,
        /// <summary>
        /// Also given for any project whose code model language matches neither of the two
        /// recognized ones.
        /// </summary>
        Unsupported
    }

    /// <summary>
    /// Types of items that a user can select in the VS Explorer
    /// </summary>
    public enum SelectedProjectItemType
    {
        Project,
        Item
    }

    /// <summary>
    /// Desktop values are the version times ten, for example Net35 = 35, and Silverlight values
    /// start above 1000. Unsupported is 0 and therefore the default value.
    /// </summary>
    public enum TargetFramework
    {
        Unsupported = 0,
        // Desktop .NET
        Net20 = 20,
        Net30 = 30,
        Net35 = 35,
        Net40 = 40,
        Net45 = 45,

        // Silverlight
        Silverlight30 = 1030,
        Silverlight40 = 1040,
        Silverlight50 = 1050,
        SilverlightForWindowsPhone7 = 1037,
        SilverlightForWindowsPhone71 = 2040,

        /// <summary>
        /// No project to read a framework from, as in a new-project wizard.
        /// </summary>
        Themed = -1
    }
}
