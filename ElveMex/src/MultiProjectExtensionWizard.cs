/*
 * Runs a Visual Studio template wizard that, for multi-project templates, walks the user through a
 * chain of modal dialogs and then publishes their results as DTE Globals for the template.
 * RunStarted calls runWizard, which builds every dialog once and keeps calling display until a
 * step returns Exit. display shows one dialog and maps its button to the next step. finishWizard
 * then copies the dialogs' properties and generated code into Globals and sets bAddComServer,
 * which RunFinished checks to decide whether to show its manual-removal message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.TemplateWizard;
using VSLangProj;
using ElveMex.Dialog_Boxes.Data_Events;

namespace ElveMex
{
	public class MultiProjectExtensionWizard : IWizard
	{
		private DTE2 vsApp;
		/// <summary>
		/// Stays false unless finishWizard sees that AddComServer was chosen, so RunFinished shows
		/// its message for any run where that did not happen.
		/// </summary>
		private bool bAddComServer;
		private EntryDialog entry;
		private MenuBuilderDialog menu;
		private DataEventDialog data;
		private UIDialog uiEvent;
		private FinishDialog finish;

		/// <summary>
		/// Exit ends the loop in runWizard and Cancel makes it throw. The numeric values are only
		/// compared in switches, never ordered.
		/// </summary>
		private enum WindowStep
		{
			Entry = 0,
			Menu = 1,
			Data = 2,
			UI = 3,
			Finish = 5,
			Cancel = 9,
			Exit = 10
		}

		public void RunStarted(object automationObject,
							  Dictionary<string, string> replacementsDictionary,
							  WizardRunKind runKind,
							  object[] customParams)
		{
			// get reference to VS environment
			vsApp = (DTE2)automationObject;

			if (automationObject is DTE2)
			{
				// Any other run kind returns without showing dialogs or setting Globals.
				if (runKind == WizardRunKind.AsMultiProject)
				{
					runWizard(vsApp, replacementsDictionary);
				}
			}
			else
			{
				throw new ArgumentException("MultiProjectExtensionWizard: Unable to get a reference to the Visual Studio Environment");
			}

		}

		public void BeforeOpeningFile(ProjectItem projectItem)
		{
			throw new Exception("MultiProjectExtensionWizard, BeforeOpeningFile: The method or operation is not implemented.");
		}

		public void ProjectFinishedGenerating(Project project)
		{
		}

		public void RunFinished()
		{
			if(!bAddComServer)
				MessageBox.Show("Due to a Visual Studio restriction, the COMEventHandler project\ncould not be programatically removed.  Please highlight the project\nwith the right mouse button and select 'Remove.' It is not needed for\nyour particular application.", "Manual Action Required");
		}

		/// <summary>
		/// Returning true keeps every template item.
		/// </summary>
		public bool ShouldAddProjectItem(string filePath)
		{
			return true;
		}

		public void ProjectItemFinishedGenerating(ProjectItem projectItem)
		{
			throw new Exception("MultiProjectExtensionWizard, ProjectItemFinishedGenerating: The method or operation is not implemented.");
		}

		public void runWizard(DTE2 vsApp, Dictionary<string, string> replacementsDictionary)
		{
			// Dialogs are created once per run and reused, so each dialog object, with whatever it
			// holds, survives moves back and forth between steps.
			entry = new EntryDialog();
			menu = new MenuBuilderDialog();
			data = new DataEventDialog();
			uiEvent = new UIDialog();
			finish = new FinishDialog();

			WindowStep winStep = WindowStep.Entry;

			while (winStep != WindowStep.Exit)
			{
				winStep = display(winStep);
				// check for a cancel request
				if (winStep == WindowStep.Cancel)
				{
					// Throwing WizardCancelledException here means finishWizard is never called,
					// so no Globals are written for a cancelled run.
					throw new WizardCancelledException();
				}
			}
			// finish the wizard
			finishWizard(vsApp, replacementsDictionary);
		}

		/// <summary>
		/// Shows the dialog for one step and returns the next step based on the button it reports.
		/// A button that makes no sense for a step, such as Back on the entry page or Next on the
		/// finish page, throws.
		/// </summary>
		private WindowStep display(WindowStep win)
		{
			WindowStep retval;
			ButtonPress click;

			retval = WindowStep.Cancel;

			switch(win)
			{
				case WindowStep.Entry:
					entry.ShowDialog();
					click = entry.buttonClick();
					switch(click)
					{
						case ButtonPress.btBack:
							throw new Exception("Illegal navigation request: BACK");
						case ButtonPress.btFinish:
							throw new Exception("Illegal navigation request: FINISH");
						case ButtonPress.btNext:
							// Without a COM server, Next skips the menu, data and UI pages and
							// goes straight to Finish. With one, the application name is first
							// passed on to the menu dialog.
							if(entry.AddComServer)
							{
								menu.AppName = entry.AppName;
								retval = WindowStep.Menu;
							}
							else
								retval = WindowStep.Finish;
							break;
						case ButtonPress.btCancel:
							retval = WindowStep.Cancel;
							break;
						default:
							throw new Exception("Illegal navigation request");
					}
					break;

				case WindowStep.Menu:
					menu.ShowDialog();
					click = menu.buttonClick();
					switch(click)
					{
						case ButtonPress.btBack:
							retval = WindowStep.Entry;
							break;
						case ButtonPress.btFinish:
							throw new Exception("Illegal navigation request: FINISH");
						case ButtonPress.btNext:
							retval = WindowStep.Data;
							break;
						case ButtonPress.btCancel:
							retval = WindowStep.Cancel;
							break;
						default:
							throw new Exception("Illegal navigation request");
					}
					break;

				case WindowStep.Data:
					data.ShowDialog();
					click = data.buttonClick();
					switch(click)
					{
						case ButtonPress.btBack:
							retval = WindowStep.Menu;
							break;
						case ButtonPress.btFinish:
							throw new Exception("Illegal navigation request: FINISH");
						case ButtonPress.btNext:
							retval = WindowStep.UI;
							break;
						case ButtonPress.btCancel:
							retval = WindowStep.Cancel;
							break;
						default:
							throw new Exception("Illegal navigation request");
					}
					break;

				case WindowStep.UI:
					uiEvent.ShowDialog();
					click = uiEvent.buttonClick();
					switch(click)
					{
						case ButtonPress.btBack:
							retval = WindowStep.Data;
							break;
						case ButtonPress.btFinish:
							throw new Exception("Illegal navigation request: FINISH");
						case ButtonPress.btNext:
							retval = WindowStep.Finish;
							break;
						case ButtonPress.btCancel:
							retval = WindowStep.Cancel;
							break;
						default:
							throw new Exception("Illegal navigation request");
					}
					break;
				
				case WindowStep.Finish:
					// Summaries are added on every visit to this step. Each COM-server page
					// summary except the last is followed by an RTF \par paragraph break.
					finish.addSummary(entry.returnSummary(), true);
					if(entry.AddComServer)
					{	
						finish.addSummary(menu.returnSummary() + "\\par\r\n");
						finish.addSummary(data.returnSummary() + "\\par\r\n");
						finish.addSummary(uiEvent.returnSummary());
					}
					finish.ShowDialog();
					click = finish.buttonClick();
					switch(click)
					{
						case ButtonPress.btBack:
							// Back retraces the forward path: to the UI page when the COM-server
							// pages were shown, otherwise straight to Entry.
							if(entry.AddComServer)
								retval = WindowStep.UI;
							else
								retval = WindowStep.Entry;
							break;
						case ButtonPress.btFinish:
							retval = WindowStep.Exit;
							break;
						case ButtonPress.btNext:
							throw new Exception("Illegal navigation request: NEXT");
						case ButtonPress.btCancel:
							retval = WindowStep.Cancel;
							break;
						default:
							throw new Exception("Illegal navigation request");
					}
					break;

				case WindowStep.Cancel:
					retval = WindowStep.Cancel;
					break;

				default:
					throw new Exception("Unknown Window step: " + win);
			}

			return retval;
		}

		/// <summary>
		/// Copies the collected settings into vsApp.Globals under the placeholder texts listed in
		/// Constants. The COM-server GUID and the generated menu, data and UI code are written only
		/// when that option was chosen.
		/// </summary>
		private void finishWizard(DTE2 vsApp, Dictionary<string, string> replacementsDictionary)
		{
			// $safeprojectname$ is the standard template parameter in replacementsDictionary; if
			// the key is absent, the indexer throws KeyNotFoundException.
			vsApp.Globals["myprojectname"] = replacementsDictionary["$safeprojectname$"];
			vsApp.Globals["$connection_type$"] = entry.ConnectionType;
			vsApp.Globals["$open_mode$"] = entry.OpenMode;
			vsApp.Globals["$application_name$"] = entry.AppName;
			vsApp.Globals["$application_id$"] = (entry.AppId == null ? "" : entry.AppId);
			// Each backslash is doubled so the key reads correctly inside a C# string literal: a
			// key with one backslash between two segments ends up with two.
			vsApp.Globals["$reg_key$"] = entry.RegKey.Replace("\\", "\\\\");
			vsApp.Globals["$subscription_guid$"] = entry.ProjGuid;
			vsApp.Globals["$qbfc_version$"] = Constants.QBFC_TARGET_VERSION;

			if(entry.AddComServer)
			{
				// The flag is stored as the string "true" or "false" rather than a bool, and
				// bAddComServer is set here for RunFinished.
				vsApp.Globals["AddComServer"] = "true";
				bAddComServer = true;
				vsApp.Globals["$com_server_guid$"] = entry.ComGuid;
				vsApp.Globals["$generated_menu_code$"] = menu.getGeneratedCode();
				vsApp.Globals["$menu_events_registration_code$"] = menu.getRegistrationCode();
				vsApp.Globals["$menu_events_code$"] = menu.getEventCode();
				vsApp.Globals["$generated_data_code$"] = data.getGeneratedCode();
				vsApp.Globals["$data_events_registration_code$"] = data.getRegistrationCode();
				vsApp.Globals["$data_events_code$"] = data.getEventCode();
				vsApp.Globals["$generated_ui_code$"] = uiEvent.getGeneratedCode();
				vsApp.Globals["$ui_events_registration_code$"] = uiEvent.getRegistrationCode();
				vsApp.Globals["$ui_events_code$"] = uiEvent.getEventCode();
			}
			else
				vsApp.Globals["AddComServer"] = "false";
			
		}

	}
}
