/*
 * Supplies COM event handler settings to a Visual Studio project template while a new project is
 * generated. RunStarted accepts only a DTE2 automation object and, for a new-project run, passes
 * it to performReplacements. That method reads the "AddComServer" global, records the answer in
 * bAddComServer and, when it is "true", copies the server GUID and QBFC version globals into the
 * replacement tokens. ProjectFinishedGenerating runs later and reads that flag, so it sees false
 * whenever performReplacements did not run.
 */
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;

namespace ElveMex
{
    public class COMEventHandlerExtensionWizard : IWizard
    {
        /// <summary>
        /// Stays false unless performReplacements saw AddComServer equal to "true"; while it is
        /// false, ProjectFinishedGenerating renames the generated project.
        /// </summary>
        private bool bAddComServer = false;
        private DTE2 vsApp;
        
        public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {

            DTE2 app = (DTE2)automationObject;

            if (automationObject is DTE2)
            {
                if (runKind == WizardRunKind.AsNewProject)
                {
                    performReplacements(app, replacementsDictionary);
                }
            }
            else
            {
                throw new ArgumentException("COMEventHandlerExtensionWizard: Unable to get a reference to the Visual Studio Environment");
            }
        }

        public void BeforeOpeningFile(ProjectItem projectItem)
        {
            throw new Exception("COMEventHandlerExtensionWizard, BeforeOpeningFile: The method or operation is not implemented.");
        }

        public void ProjectFinishedGenerating(Project project)
        {
            if (!bAddComServer)
            {
                project.Name = "MANUALLY DELETE THIS PROJECT!";
            }
        }

        public void RunFinished()
        {
        }

        public bool ShouldAddProjectItem(string filePath)
        {
            return true;
        }

        public void ProjectItemFinishedGenerating(ProjectItem projectItem)
        {
            throw new Exception("COMEventHandlerExtensionWizard, ProjectItemFinishedGenerating: The method or operation is not implemented.");
        }

        public void performReplacements(DTE2 vsApp, Dictionary<string, string> replacementsDictionary)
        {
            this.vsApp = vsApp;

            // The == on the cast string is an ordinal, case-sensitive comparison, so "True" or "1"
            // leaves the COM server off.
            if (((string)vsApp.Globals["AddComServer"]) == "true")
            {
                bAddComServer = true;
                replacementsDictionary["$com_server_guid$"] = (string)vsApp.Globals["$com_server_guid$"];
                replacementsDictionary["$qbfc_version$"] = (string)vsApp.Globals["$qbfc_version$"];
                // The hint path token is the Common Program Files folder of the machine running
                // the wizard.
                replacementsDictionary["$qbfc_dll_hint_path$"] = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            }
            else
                bAddComServer = false;
        }
    }
}
