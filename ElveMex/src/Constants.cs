/*
 * Holds the button codes that the wizard dialogs report and the string constants the wizard uses
 * as template placeholders and Globals keys. Most constants are $name$ tokens. finishWizard writes
 * Visual Studio Globals under the same literal texts rather than through this class, so a value
 * changed here must also be changed there. QBFC_TARGET_VERSION is the one constant read directly
 * from this class.
 */
using System;

namespace ElveMex
{
	/// <summary>
	/// display switches on these codes. btCancel is 10, so the three navigation codes 0 to 2 and
	/// the cancel code are not consecutive.
	/// </summary>
	public enum ButtonPress
	{
		btBack = 0,
		btNext = 1,
		btFinish = 2,
		btCancel = 10
	}

	static class Constants
	{
		//Wizard Constants
		public const string QBFC_TARGET_VERSION = "10";

		public const string MAIN_EVENTS = "ProgramEvents.cs";
		public const string MAIN_NOEVENTS = "ProgramNoEvents.cs";

		//Project/Folder Names
		public const string SUBSCRIPTION_FOLDER = "Subscription Framework";
		public const string MAIN_PROGRAM = "Program.cs";


		//String Replacement $Variables$
		public const string USING_COM_SERVER = "$using_com_server$";
		/// <summary>
		/// Unlike most keys here, this one and ADD_COM_SERVER_BOOL have no dollar signs, and
		/// finishWizard uses them as Globals keys exactly as written.
		/// </summary>
		public const string MY_PROJECT_NAME = "myprojectname";
		public const string CONNECTION_TYPE = "$connection_type$";
		public const string OPEN_MODE = "$open_mode$";
		public const string APP_NAME = "$application_name$";
		public const string APP_ID = "$application_id$";
		public const string REG_KEY = "$reg_key$";
		public const string SUBSCRIPTION_GUID = "$subscription_guid$";
		public const string COM_GUID = "$com_server_guid$";
		public const string ADD_COM_SERVER_BOOL = "AddComServer";
		public const string COMID_CODE = "$com_class_id_reference$";
		public const string USING_EVENTS_REF	= "$using_events_ref$";
		public const string LOGGING_CODE	= "$logging_code$";
		public const string QBFC_VER = "$qbfc_version$";
		public const string MENU_CODE		= "$generated_menu_code$";
		public const string MENU_EVENTS_REG_CODE = "$menu_events_registration_code$";
		public const string MENU_EVENTS_CODE = "$menu_events_code$";
		public const string UI_CODE			= "$generated_ui_code$";
		public const string UI_EVENTS_REG_CODE = "$ui_events_registration_code$";
		public const string UI_EVENTS_CODE	= "$ui_events_code$";
		public const string DATA_EVENTS_REG_CODE = "$data_events_registration_code$";
		public const string DATA_EVENTS_CODE	= "$data_events_code$";
		public const string DATA_CODE		= "$generated_data_code$";
		
		public const string DLL_HINT_PATH	= "$qbfc_dll_hint_path$";

		public const string PROJECT_NAME	= "$projectname$";
		public const string SAFE_PROJECT_NAME	= "$safeprojectname$";
	}
}
