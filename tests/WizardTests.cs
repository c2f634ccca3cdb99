/*
 * Tests the wizard in two ways: through its forms, and by calling the two extension wizards on
 * in-memory project objects. The forms test starts Program.Run inside Ui.Run and plays one step
 * per form that comes up, mostly clicks on named buttons, then checks the form titles, the return
 * code and the text written to output. The other tests call RunStarted with a Dte holding globals
 * and a replacements dictionary, then ProjectFinishedGenerating on a project. They then check what
 * the wizard wrote into the replacements and the project.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElveMex;
using Microsoft.VisualStudio.TemplateWizard;
using VisualStudio;
using Xunit;

namespace Tests
{
    public class WizardTests
    {
        private static void Next(Form page) => Ui.Click(page, "btNext");
        private static void Back(Form page) => Ui.Click(page, "btBack");

        /// <summary>
        /// Fills the Application page and moves on; addComServer decides which page comes next
        /// (Menu Builder when true, Finish when false).
        /// </summary>
        private static void Enter(Form page, bool addComServer)
        {
            Ui.Field<TextBox>(page, "tbAppName").Text = "Sync App";
            Ui.Field<CheckBox>(page, "chkAddComServer").Checked = addComServer;
            Next(page);
        }

        [Fact]
        public void MultiProjectWizardWalksThePagesOfEitherPathAndCancels()
        {
            StringWriter output = new StringWriter();
            // Set inside the lambda that Ui.Run calls, so it holds Program.Run's code once Ui.Run
            // returns.
            int result = 0;
            // One step per form, matched to the titles below: Application, then Next, Back, Next
            // on Menu Builder and Data Events, then UI Events, where the checkbox is ticked. After
            // that, Back from Finish, Next from UI Events and Finish on the last form.
            List<string> titles = Ui.Run(() => result = Program.Run("Sync App", output),
                page => Enter(page, true), Next, Back, Next, Next,
                page =>
                {
                    Ui.Field<CheckBox>(page, "cbCompanyFileOpen").Checked = true;
                    Next(page);
                },
                Back, Next, finish => Ui.Click(finish, "btFinish"));
            // Titles are compared with the "QBFC Wizard - " prefix stripped.
            Assert.Equal(new[] { "Application", "Menu Builder", "Data Events", "Menu Builder", "Data Events",
                "UI Events", "Finish", "UI Events", "Finish" }, titles.Select(title => title.Replace("QBFC Wizard - ", "")));
            Assert.Equal(0, result);
            Assert.Contains("AddComServer = true", output.ToString());
            Assert.Contains("uiMgr.addUISubscription(ENCompanyFileEventOperation.cfeoOpen);", output.ToString());

            output = new StringWriter();
            // Without the COM server the wizard goes straight from Application to Finish.
            // Finishing that path raises a "Manual Action Required" message box, which the last
            // step closes.
            titles = Ui.Run(() => result = Program.Run("Sync App", output),
                page => Enter(page, false), Back, Next, finish => Ui.Click(finish, "btFinish"), message => message.Close());
            Assert.Equal(new[] { "QBFC Wizard - Application", "QBFC Wizard - Finish", "QBFC Wizard - Application",
                "QBFC Wizard - Finish", "Manual Action Required" }, titles);
            Assert.Equal(0, result);
            Assert.Contains("AddComServer = false", output.ToString());

            output = new StringWriter();
            // Cancelling on the second form gives result 1 and only the cancellation line in
            // output.
            Ui.Run(() => result = Program.Run("Sync App", output), page => Enter(page, true), menu => Ui.Click(menu, "btCancel"));
            Assert.Equal(1, result);
            Assert.Equal("The wizard was cancelled.", output.ToString().Trim());
        }

        /// <summary>
        /// Globals that both wizards read. AddComServer is the string "true" or "false".
        /// </summary>
        private static Dte NewDte(string addComServer)
        {
            Dte dte = new Dte();
            dte.Globals["myprojectname"] = "Sync_App";
            dte.Globals["$reg_key$"] = "Software\\\\Sync";
            dte.Globals["$qbfc_version$"] = "10";
            dte.Globals["AddComServer"] = addComServer;
            dte.Globals["$com_server_guid$"] = "5F1E3C2A-0000-4000-8000-000000000001";
            dte.Globals["$generated_menu_code$"] = "menuMgr.subscribe();";
            return dte;
        }

        private static string[] Items(DteProject project)
        {
            // Pairs each item's name with its first file name, e.g. "Program.cs <-
            // ProgramEvents.cs".
            return project.ProjectItems.Cast<DteProjectItem>().Select(item => item.Name + " <- " + item.get_FileNames(1)).ToArray();
        }

        private static string[] References(DteProject project)
        {
            return ((LangProject)project.Object).References.Cast<VSLangProj.Reference>().Select(reference => reference.Name).ToArray();
        }

        [Fact]
        public void QBFCProjectWizardFillsTheProjectWithAndWithoutTheComServer()
        {
            // Each pass builds a new project, dictionary and wizard, so nothing carries over
            // between the two settings.
            foreach (string addComServer in new[] { "true", "false" })
            {
                DteProject project = Program.NewQBFCProject();
                Dictionary<string, string> replacements = Program.NewReplacements(project.Name);
                QBFCExtensionWizard wizard = new QBFCExtensionWizard();
                wizard.RunStarted(NewDte(addComServer), replacements, WizardRunKind.AsNewProject, new object[0]);
                wizard.ProjectFinishedGenerating(project);

                Assert.Equal("Sync_App", replacements["$safeprojectname$"]);
                Assert.Equal("Software\\\\Sync", replacements["$reg_key$"]);
                Assert.Equal("Sync_App", project.Name);
                // The project has exactly one property, and its value is the project name.
                Assert.Equal("Sync_App", project.Properties.Cast<EnvDTE.Property>().Single().Value);
                if (addComServer == "true")
                {
                    Assert.Equal("menuMgr.subscribe();", replacements["$generated_menu_code$"]);
                    Assert.Equal("using COMEventHandler;", replacements["$using_com_server$"]);
                    Assert.Equal(new[] { "Program.cs <- ProgramEvents.cs", "Subscription Framework <- Subscription Framework" }, Items(project));
                    Assert.Equal(new[] { "Interop.QBFC10", "COMEventHandler", "Interop.QBSDKEVENTLib", "QBSDKEVENTLib" }, References(project));
                }
                else
                {
                    // Joining the two values checks that both are empty in one assert.
                    Assert.Equal("", replacements["$using_com_server$"] + replacements["$menu_events_code$"]);
                    Assert.Equal("\t\t}", replacements["$logging_code$"]);
                    Assert.Equal(new[] { "Program.cs <- ProgramNoEvents.cs" }, Items(project));
                    Assert.Equal(new[] { "Interop.QBFC10" }, References(project));
                }
            }
        }

        [Fact]
        public void COMEventHandlerProjectWizardKeepsTheProjectOnlyForTheComServer()
        {
            // For the COM handler wizard, a true setting keeps the project's name and copies the
            // GUID and QBFC version from the globals into the replacements.
            DteProject project = Program.NewCOMEventHandlerProject();
            Dictionary<string, string> replacements = Program.NewReplacements(project.Name);
            COMEventHandlerExtensionWizard wizard = new COMEventHandlerExtensionWizard();
            wizard.RunStarted(NewDte("true"), replacements, WizardRunKind.AsNewProject, new object[0]);
            wizard.ProjectFinishedGenerating(project);
            Assert.Equal("COMEventHandler", project.Name);
            Assert.Equal("5F1E3C2A-0000-4000-8000-000000000001", replacements["$com_server_guid$"]);
            Assert.Equal("10", replacements["$qbfc_version$"]);

            project = Program.NewCOMEventHandlerProject();
            replacements = Program.NewReplacements(project.Name);
            wizard = new COMEventHandlerExtensionWizard();
            // With the COM server off, the project is renamed to a delete notice and no GUID key
            // is added.
            wizard.RunStarted(NewDte("false"), replacements, WizardRunKind.AsNewProject, new object[0]);
            wizard.ProjectFinishedGenerating(project);
            Assert.Equal("MANUALLY DELETE THIS PROJECT!", project.Name);
            Assert.False(replacements.ContainsKey("$com_server_guid$"));
        }
    }
}
