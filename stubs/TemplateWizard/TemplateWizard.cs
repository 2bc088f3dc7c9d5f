// Stand-in for Visual Studio, which can't be had here. No package serves
// Microsoft.VisualStudio.TemplateWizard, so this file declares the template wizard interface the
// new-project templates' wizard classes implement, and what the template engine does with them.
using System;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.TemplateWizard
{
    /// <summary>
    /// Called by the template engine: RunStarted before the files are written, ShouldAddProjectItem
    /// for each file, ProjectItemFinishedGenerating for each item, ProjectFinishedGenerating once the
    /// project is in the solution, then RunFinished.
    /// </summary>
    public interface IWizard
    {
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);

        bool ShouldAddProjectItem(string filePath);

        void ProjectItemFinishedGenerating(EnvDTE.ProjectItem projectItem);

        void ProjectFinishedGenerating(EnvDTE.Project project);

        void BeforeOpeningFile(EnvDTE.ProjectItem projectItem);

        void RunFinished();
    }

    public enum WizardRunKind
    {
        AsNewItem = 1,
        AsNewProject = 2,
        AsMultiProject = 3
    }

    /// <summary>
    /// Thrown by a wizard to stop the template quietly; nothing is created.
    /// </summary>
    public class WizardCancelledException : Exception
    {
        public WizardCancelledException()
        {
        }

        public WizardCancelledException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown by a wizard to undo the template; nothing is created.
    /// </summary>
    public class WizardBackoutException : Exception
    {
        public WizardBackoutException()
        {
        }

        public WizardBackoutException(string message)
            : base(message)
        {
        }
    }
}
