using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElveMex
{
    /// <summary>
    /// First page: the application's name, ID and registry key, how it connects to QuickBooks, and
    /// whether it adds the COM event-handler server for menu, data and UI events.
    /// </summary>
    public class EntryDialog : WizardPageBase
    {
        private TextBox tbAppName;
        private TextBox tbAppId;
        private TextBox tbRegKey;
        private ComboBox cbConnectionType;
        private ComboBox cbOpenMode;
        private CheckBox chkAddComServer;
        /// <summary>
        /// Both GUIDs are drawn once per page instance, so going Back and Next keeps them; a new
        /// dialog draws new ones.
        /// </summary>
        private string sProjGuid = Guid.NewGuid().ToString();
        private string sComGuid = Guid.NewGuid().ToString();

        public EntryDialog() : base("Application", 290)
        {
            // This is the first page, so there is nothing to go back to.
            btBack.Enabled = false;
            btFinish.Enabled = false;

            tbAppName = addTextBox("Application Name:", 12);
            tbAppId = addTextBox("Application ID (optional):", 60);
            tbRegKey = addTextBox("Registry Key:", 108);
            // The entries are the QBFC expressions that the generated code inserts as they are.
            cbConnectionType = addDropDown("Connection Type:", 156, "ENConnectionType.ctLocalQBD",
                "ENConnectionType.ctLocalQBDLaunchUI", "ENConnectionType.ctRemoteQBD");
            cbOpenMode = addDropDown("Open Mode:", 204, "ENOpenMode.omDontCare", "ENOpenMode.omSingleUser",
                "ENOpenMode.omMultiUser");

            // The drop-downs span x 12 to 232, so this box at x 250 sits to their right, beside
            // the Connection Type and Open Mode rows (y 168 to 224).
            chkAddComServer = new CheckBox();
            chkAddComServer.Location = new Point(250, 168);
            chkAddComServer.Size = new Size(200, 56);
            chkAddComServer.Text = "Add the COM event handler server (menu, data and UI events)";
            Controls.Add(chkAddComServer);
        }

        private void addLabel(string sText, int nTop)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(12, nTop);
            label.Text = sText;
            Controls.Add(label);
        }

        /// <summary>
        /// Each field takes 48 pixels, the label at nTop and the box 18 below it, so callers step
        /// nTop by 48: 12, 60, 108, 156, 204.
        /// </summary>
        private TextBox addTextBox(string sLabel, int nTop)
        {
            addLabel(sLabel, nTop);
            TextBox textBox = new TextBox();
            textBox.Location = new Point(12, nTop + 18);
            textBox.Size = new Size(439, 20);
            Controls.Add(textBox);
            return textBox;
        }

        private ComboBox addDropDown(string sLabel, int nTop, params string[] entries)
        {
            addLabel(sLabel, nTop);
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Location = new Point(12, nTop + 18);
            comboBox.Size = new Size(220, 21);
            comboBox.Items.AddRange(entries);
            // Index 0 keeps ConnectionType and OpenMode from ever being null, and DropDownList
            // stops typed text, so the value is always one of the entries. An empty entries list
            // would make this line throw.
            comboBox.SelectedIndex = 0;
            Controls.Add(comboBox);
            return comboBox;
        }

        public string AppName
        {
            get { return tbAppName.Text; }
        }

        public string AppId
        {
            get { return tbAppId.Text; }
        }

        public string RegKey
        {
            get { return tbRegKey.Text; }
        }

        public string ConnectionType
        {
            get { return (string)cbConnectionType.SelectedItem; }
        }

        public string OpenMode
        {
            get { return (string)cbOpenMode.SelectedItem; }
        }

        public bool AddComServer
        {
            get { return chkAddComServer.Checked; }
        }

        public string ProjGuid
        {
            get { return sProjGuid; }
        }

        public string ComGuid
        {
            get { return sComGuid; }
        }

        protected override bool canLeave(ButtonPress press)
        {
            // Only Next checks the name. A name of spaces passes, and AppId and RegKey may stay
            // empty.
            if (press == ButtonPress.btNext && AppName.Length == 0)
            {
                MessageBox.Show("Application Name is a required field");
                return false;
            }
            return true;
        }

        public override string returnSummary()
        {
            // A registry key holds backslashes, which RTF takes for control words unless doubled.
            string summary = addEntry("", "Application Name", AppName);
            summary += addEntry("", "Application ID", AppId);
            summary += addEntry("", "Registry Key", RegKey.Replace("\\", "\\\\"));
            summary += addEntry("", "Connection Type", ConnectionType);
            summary += addEntry("", "Open Mode", OpenMode);
            summary += addEntry("", "COM Event Handler Server", AddComServer ? "Yes" : "No");
            return summary;
        }
    }
}
