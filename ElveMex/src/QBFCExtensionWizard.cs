/*
 * Drives a Visual Studio template that generates a QBFC application project, with or without a COM
 * event server. RunStarted accepts only a DTE2 automation object and, for a new-project run, calls
 * performReplacements. That method copies wizard answers from the environment's Globals into
 * template tokens, stores projectName and sets bAddComServer from the "AddComServer" global. The
 * flag decides whether the tokens get event-handling code snippets or empty strings.
 * ProjectFinishedGenerating later uses the same two fields to rename the project and assembly,
 * keep one Program file variant and, without the server, remove the event-handling references.
 */
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.Design;

namespace ElveMex
{
    public class QBFCExtensionWizard : IWizard
	{
        /// <summary>
        /// Set only by performReplacements; ProjectFinishedGenerating reads it to choose the
        /// Program file variant and whether to drop event references.
        /// </summary>
        private bool bAddComServer = false;
        /// <summary>
        /// Read from the "myprojectname" global; with the COM server its spaces become underscores.
        /// It is used for both the project name and AssemblyName, and is null if RunStarted did not
        /// call performReplacements.
        /// </summary>
        private string projectName;

        /// <summary>
        /// Inserted verbatim at $com_class_id_reference$; each line after the first carries its own
        /// eight-space indent, since the token supplies only the indent before it.
        /// </summary>
        private const string ClassIDRef = "/// <summary>\r\n" +
            "        /// The ID of the COMEventHandler that captures events sent by QuickBooks\r\n" +
            "        /// (Please do not manually set a value as this is automatically obtained from\r\n" +
            "        /// the COMEventHandler.EventHandlerObj class. This technique ensures that the\r\n" +
            "        /// ID is defined in *only one location* and hence is always in synch)\r\n" +
            "        /// </summary>\r\n" +
            "        public static readonly Guid CLASS_ID = Marshal.GenerateGuidForType(typeof(COMEventHandler.EventHandlerObj));";

        /// <summary>
        /// Fills $logging_code$, which sits inside a method body: it adds a subscription call,
        /// closes that method with a tabbed brace, then appends handleLoggingEvent. The handler
        /// routes "INFO" to logInfo, "ERROR" to logError and any other request type to logCritical.
        /// </summary>
        private const string LoggingCode = "\r\n" +
            "            // Subscribe to menu events...\r\n" +
            "            InformManager.SubscribeToQBLoggingEvents(handleLoggingEvent);\r\n" +
            "\t\t}\r\n" +
            "\r\n" +
            "        /// <summary>\r\n" +
            "        /// This is only used by the COMEventHandler *if* it wants to log something...\r\n" +
            "        /// </summary>\r\n" +
            "        /// <param name=\"sender\">Sender, per the eventing model</param>\r\n" +
            "        /// <param name=\"args\">the LoggingArgs which contains the info about the log request</param>\r\n" +
            "        public void handleLoggingEvent(object sender, LoggingArgs args)\r\n" +
            "        {\r\n" +
            "            if (args.RequestType == \"INFO\")\r\n" +
            "                logInfo(args.MethodName, args.LogMessage);\r\n" +
            "            else if (args.RequestType == \"ERROR\")\r\n" +
            "                logError(args.MethodName, args.LogMessage);\r\n" +
            "            else\r\n" +
            "                logCritical(args.MethodName, args.LogMessage);\r\n" +
            "        }\r\n";
        
        /// <summary>
        /// Without events the token only closes the method, so both values must end the body the
        /// template leaves open.
        /// </summary>
        private const string LoggingCodeNoEvents = "\t\t}";
                                              
        public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
		{
		
			DTE2 app = (DTE2)automationObject;
			
			if( automationObject is DTE2)
			{
                if (runKind == WizardRunKind.AsNewProject)
                {
					performReplacements( app, replacementsDictionary );
				}
			} 
			else 
			{
				throw new ArgumentException("QBFCExtensionWizard: Unable to get a reference to the Visual Studio Environment");
			}
		}
				
		public void BeforeOpeningFile(ProjectItem projectItem)
		{		
			throw new Exception("QBFCExtensionWizard, BeforeOpeningFile: The method or operation is not implemented.");        
		}
		
		/// <summary>
		/// Relies on projectName and bAddComServer from performReplacements, so it must follow
		/// RunStarted for the same project.
		/// </summary>
		public void ProjectFinishedGenerating(Project project)
		{
            // The project name depends on the type of project while the root namespace stays
            // the same, so the project name is forced back to the chosen one.
            project.Name = projectName;

            // Each project item name carries a qualifier per project type; keep or remove the
            // program file variants and rename the kept one.
            foreach (ProjectItem projectItem in project.ProjectItems.Cast<ProjectItem>().ToList())
            {
                // The items were copied into a list first, so Remove inside the loop does not
                // alter the collection being walked. Only top-level items are checked: with the
                // COM server, ProgramNoEvents.cs is removed and ProgramEvents.cs becomes
                // Program.cs.
                if (bAddComServer)
                {
                    if (projectItem.Name == "ProgramNoEvents.cs")
                        projectItem.Remove();
                    else if (projectItem.Name == "ProgramEvents.cs")
                        projectItem.Name = "Program.cs";
                }
                else
                {
                    // Without the server, ProgramEvents.cs and the "Subscription Framework" item
                    // are removed and ProgramNoEvents.cs becomes Program.cs.
                    if ((projectItem.Name == "ProgramEvents.cs") || (projectItem.Name == "Subscription Framework"))
                        projectItem.Remove();
                    else if (projectItem.Name == "ProgramNoEvents.cs")
                        projectItem.Name = "Program.cs";
                }
            }

            // AssemblyName takes projectName, so "My App" with the COM server gives an assembly
            // named "My_App".
            foreach (Property p in project.Properties)
            {
                if (p.Name == "AssemblyName")
                {
                    p.Value = projectName;
                }
            }

            // Without the COM Server, remove the event handling references.
            if (!bAddComServer)
            {
                // References are matched by exact name and any other reference is left in place;
                // the list copy again lets Remove run during the loop.
                VSLangProj.VSProject proj = (VSLangProj.VSProject)project.Object;
                foreach (VSLangProj.Reference refProj in proj.References.Cast<VSLangProj.Reference>().ToList())
                {
                    switch (refProj.Name)
                    {
                        case "COMEventHandler":
                            // Remove the COMEventHandler assembly from the references
                            refProj.Remove();
                            break;

                        case "Interop.QBSDKEVENTLib":
                            refProj.Remove();
                            break;

                        case "QBSDKEVENTLib":
                            // Remove the QBSDKEVENTLib assembly from the references
                            refProj.Remove();
                            break;
                    }
                }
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
			throw new Exception("QBFCExtensionWizard, ProjectItemFinishedGenerating: The method or operation is not implemented.");        
		}
        
        public void performReplacements(DTE2 vsApp, Dictionary<string, string> replacementsDictionary)
        {
            // $safeprojectname$ is set before the underscore replacement below, so the token keeps
            // any spaces the field later loses.
            replacementsDictionary["$safeprojectname$"] = (string)vsApp.Globals["myprojectname"];
            projectName = (string)vsApp.Globals["myprojectname"];

            replacementsDictionary["$connection_type$"] = (string)vsApp.Globals["$connection_type$"];
            replacementsDictionary["$open_mode$"] = (string)vsApp.Globals["$open_mode$"];

            replacementsDictionary["$application_name$"] = (string)vsApp.Globals["$application_name$"];
            replacementsDictionary["$application_id$"] = (string)vsApp.Globals["$application_id$"];

            replacementsDictionary["$reg_key$"] = (string)vsApp.Globals["$reg_key$"];
            replacementsDictionary["$subscription_guid$"] = (string)vsApp.Globals["$subscription_guid$"];
            
            replacementsDictionary["$qbfc_version$"] = (string)vsApp.Globals["$qbfc_version$"];
           
            // Only Applies to COM Server
            replacementsDictionary["$qbfc_dll_hint_path$"] = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            
            // Ordinal, case-sensitive comparison: only the exact string "true" selects the COM
            // server branch.
            if (((string)vsApp.Globals["AddComServer"]) == "true")
            {
                replacementsDictionary["$com_server_guid$"] = (string)vsApp.Globals["$com_server_guid$"];
                replacementsDictionary["$using_com_server$"] = "using COMEventHandler;";
                replacementsDictionary["$using_events_ref$"] = "using QBSDKEVENTLib;";
                // Only the field changes: for "My App", $safeprojectname$ stays "My App" while the
                // project and assembly become "My_App".
                projectName = projectName.Replace(' ', '_');
                
                replacementsDictionary["$com_class_id_reference$"] = ClassIDRef;

                bAddComServer = true;
                replacementsDictionary["$logging_code$"] = LoggingCode;
                // These tokens receive generated menu, data and UI event code straight from the
                // globals.
                replacementsDictionary["$generated_menu_code$"] = (string)vsApp.Globals["$generated_menu_code$"];
                replacementsDictionary["$menu_events_registration_code$"] = (string)vsApp.Globals["$menu_events_registration_code$"];
                replacementsDictionary["$menu_events_code$"] = (string)vsApp.Globals["$menu_events_code$"];
                replacementsDictionary["$generated_data_code$"] = (string)vsApp.Globals["$generated_data_code$"];
                replacementsDictionary["$data_events_registration_code$"] = (string)vsApp.Globals["$data_events_registration_code$"];
                replacementsDictionary["$data_events_code$"] = (string)vsApp.Globals["$data_events_code$"];
                replacementsDictionary["$generated_ui_code$"] = (string)vsApp.Globals["$generated_ui_code$"];
                replacementsDictionary["$ui_events_registration_code$"] = (string)vsApp.Globals["$ui_events_registration_code$"];
                replacementsDictionary["$ui_events_code$"] = (string)vsApp.Globals["$ui_events_code$"];
            }
            else
            {
                // The event tokens become empty so their placeholders vanish from the output, and
                // $logging_code$ gets only the closing brace.
                bAddComServer = false;
                replacementsDictionary["$com_class_id_reference$"] = "";
                replacementsDictionary["$using_com_server$"] = "";
                replacementsDictionary["$using_events_ref$"] = "";
                replacementsDictionary["$logging_code$"] = LoggingCodeNoEvents;
                replacementsDictionary["$menu_events_registration_code$"] = "";
                replacementsDictionary["$menu_events_code$"] = "";
                replacementsDictionary["$ui_events_registration_code$"] = "";
                replacementsDictionary["$ui_events_code$"] = "";
                replacementsDictionary["$data_events_registration_code$"] = "";
                replacementsDictionary["$data_events_code$"] = "";
            }
        }
    }
}
