// Stand-in for Visual Studio's template wizard API (Microsoft.VisualStudio.TemplateWizard), which no
// registry serves: the interface a template wizard implements, the run kinds and the cancel signal.
using System;
using System.Collections.Generic;
using EnvDTE;

namespace Microsoft.VisualStudio.TemplateWizard
{
    /// <summary>
    /// What Visual Studio calls on a template's wizard while it creates a project or an item.
    /// </summary>
    public interface IWizard
    {
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);

        void ProjectFinishedGenerating(Project project);

        void ProjectItemFinishedGenerating(ProjectItem projectItem);

        bool ShouldAddProjectItem(string filePath);

        void BeforeOpeningFile(ProjectItem projectItem);

        void RunFinished();
    }

    public enum WizardRunKind
    {
        AsNewItem,
        AsNewProject,
        AsMultiProject
    }

    /// <summary>
    /// Thrown by a wizard to tell Visual Studio that the user cancelled, so nothing is created.
    /// </summary>
    public class WizardCancelledException : Exception
    {
        public WizardCancelledException()
            : base("The wizard was cancelled by the user.")
        {
        }
    }
}
