using System.Drawing;
using System.Windows.Forms;

namespace ElveMex
{
    /// <summary>
    /// The QuickBooks UI events the application subscribes to: the company file opened or closed.
    /// </summary>
    public class UIDialog : WizardPageBase
    {
        private CheckBox cbCompanyFileOpen;
        private CheckBox cbCompanyFileClose;
        private string _sCode = "";

        public UIDialog() : base("UI Events", 160)
        {
            btFinish.Enabled = false;

            Label label = new Label();
            label.Location = new Point(12, 12);
            label.Size = new Size(439, 20);
            label.Text = "Select the QuickBooks UI events to subscribe to:";
            Controls.Add(label);

            cbCompanyFileOpen = addCheckBox("Company file opened", 40);
            cbCompanyFileClose = addCheckBox("Company file closed", 66);
        }

        private CheckBox addCheckBox(string sText, int nTop)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Location = new Point(28, nTop);
            checkBox.Size = new Size(300, 20);
            checkBox.Text = sText;
            Controls.Add(checkBox);
            return checkBox;
        }

        private bool hasEvents()
        {
            return cbCompanyFileOpen.Checked || cbCompanyFileClose.Checked;
        }

        public string getGeneratedCode()
        {
            if (!hasEvents())
            {
                return "";
            }

            // Cleared on each call so that a second call does not repeat the first one's lines.
            _sCode = "";

            addLine("// Create the UI Subscription manager and clean up any old subscriptions...");
            addLine("UISubscriptionManager uiMgr = new UISubscriptionManager(Defaults.SUBSCRIBER_ID, Defaults.CLASS_ID);");
            // The extra "\n" here, added to addLine's own, leaves a blank line after the cleanup
            // call.
            addLine("uiMgr.deleteUISubscriptions();\n");

            if (cbCompanyFileOpen.Checked)
            {
                addLine("uiMgr.addUISubscription(ENCompanyFileEventOperation.cfeoOpen);");
            }
            if (cbCompanyFileClose.Checked)
            {
                addLine("uiMgr.addUISubscription(ENCompanyFileEventOperation.cfeoClose);");
            }

            // Added without indent, so it gives a blank line before the closing comment.
            _sCode += "\n";
            addLine("// Finally, execute the subscription...");
            addLine("uiMgr.subscribe();");

            return cleanseLineFeeds(_sCode);
        }

        private void addLine(string line)
        {
            // Twelve spaces put each generated line at method-body depth, as on the other pages.
            _sCode += "            " + line + "\n";
        }

        public string getRegistrationCode()
        {
            // With no event chosen, this and the other generators give "", so a caller's
            // concatenation adds nothing.
            if (!hasEvents())
            {
                return "";
            }

            return cleanseLineFeeds("\n            // Subscribe to UI events...\n" +
                                    "InformManager.SubscribeToQBUIEvents(handleUIEvents);\n");
        }

        public string getEventCode()
        {
            if (!hasEvents())
            {
                return "";
            }

            // The method name must match the handleUIEvents registered by getRegistrationCode.
            return cleanseLineFeeds("\n        public void handleUIEvents(object sender, UIEventArgs args)\n" +
                                    "        {\n" +
                                    "            throw new NotImplementedException(\"handleUIEvents(...) must be implemented to service UI events!\");\n" +
                                    "        }\n");
        }

        public override string returnSummary()
        {
            if (!hasEvents())
            {
                return addEntry("", "UI Event Summary", "No Events Configured");
            }

            // With both boxes checked the summary reads "Company file opened, Company file
            // closed"; the comma goes in only when a name is already there.
            string sEvents = cbCompanyFileOpen.Checked ? cbCompanyFileOpen.Text : "";
            if (cbCompanyFileClose.Checked)
            {
                sEvents += (sEvents.Length > 0 ? ", " : "") + cbCompanyFileClose.Text;
            }
            return addEntry("", "UI Event Summary", sEvents);
        }
    }
}
