// The Visual Studio stand-in, and the program's start. Visual Studio is not on these machines, so
// this plays its part in creating a solution from the multi-project template: it runs the three
// template wizards in the order Visual Studio does, on projects like those the templates create,
// and prints what the wizards produced.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ElveMex;
using Microsoft.VisualStudio.TemplateWizard;

namespace VisualStudio
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            return Run(args.Length > 0 ? args[0] : "QBFCApplication", Console.Out);
        }

        /// <summary>
        /// Creates the solution under the given project name; gives 1 when the user cancels.
        /// </summary>
        public static int Run(string projectName, TextWriter output)
        {
            Dte dte = new Dte();
            MultiProjectExtensionWizard multiProject = new MultiProjectExtensionWizard();
            DteProject qbfcProject = NewQBFCProject();
            DteProject comProject = NewCOMEventHandlerProject();
            try
            {
                Dictionary<string, string> replacements = NewReplacements(projectName);
                multiProject.RunStarted(dte, replacements, WizardRunKind.AsMultiProject, new object[0]);
                Print("MultiProjectExtensionWizard replacements", replacements, output);
                CreateProject(dte, new QBFCExtensionWizard(), qbfcProject, output);
                CreateProject(dte, new COMEventHandlerExtensionWizard(), comProject, output);
                multiProject.RunFinished();
            }
            catch (WizardCancelledException)
            {
                output.WriteLine("The wizard was cancelled.");
                return 1;
            }

            output.WriteLine("Globals:");
            foreach (string name in (string[])dte.Globals.VariableNames)
                output.WriteLine(name + " = " + dte.Globals[name]);
            Print(qbfcProject, output);
            Print(comProject, output);
            return 0;
        }

        /// <summary>
        /// The QBFC project as its template makes it.
        /// </summary>
        public static DteProject NewQBFCProject()
        {
            return new DteProject("QBFCProject",
                new[] { "ProgramEvents.cs", "ProgramNoEvents.cs", "Subscription Framework" },
                new[] { "AssemblyName" },
                new[] { "Interop.QBFC10", "COMEventHandler", "Interop.QBSDKEVENTLib", "QBSDKEVENTLib" });
        }

        public static DteProject NewCOMEventHandlerProject()
        {
            return new DteProject("COMEventHandler", new string[0], new string[0], new string[0]);
        }

        /// <summary>
        /// The replacements Visual Studio starts each wizard with: the project's name, and the name
        /// made safe for code.
        /// </summary>
        public static Dictionary<string, string> NewReplacements(string projectName)
        {
            Dictionary<string, string> replacements = new Dictionary<string, string>();
            replacements["$projectname$"] = projectName;
            replacements["$safeprojectname$"] = Regex.Replace(projectName, @"\W", "_");
            return replacements;
        }

        private static void CreateProject(Dte dte, IWizard wizard, DteProject project, TextWriter output)
        {
            Dictionary<string, string> replacements = NewReplacements(project.Name);
            wizard.RunStarted(dte, replacements, WizardRunKind.AsNewProject, new object[0]);
            wizard.ProjectFinishedGenerating(project);
            wizard.RunFinished();
            Print(wizard.GetType().Name + " replacements", replacements, output);
        }

        private static void Print(string title, Dictionary<string, string> replacements, TextWriter output)
        {
            output.WriteLine(title + ":");
            foreach (KeyValuePair<string, string> replacement in replacements)
                output.WriteLine(replacement.Key + " = " + replacement.Value);
        }

        private static void Print(DteProject project, TextWriter output)
        {
            output.WriteLine("Project " + project.Name + ":");
            foreach (DteProjectItem item in project.ProjectItems)
                output.WriteLine("  item " + item.Name + " (from " + item.get_FileNames(1) + ")");
            foreach (EnvDTE.Property property in project.Properties)
                output.WriteLine("  " + property.Name + " = " + property.Value);
            foreach (VSLangProj.Reference reference in ((LangProject)project.Object).References)
                output.WriteLine("  reference " + reference.Name);
        }
    }
}
