/*
 * Exercises the wizard's pages and their parts through their windows and through the strings they
 * produce. Most tests show a page or popup modally with ShowDialog, fill in its controls by field
 * name and press its buttons in the steps handed to Ui.Run. They then check which button the page
 * reports, the generated code, the registration line, the handler signature and the RTF summary.
 * Code fragments are matched exactly, with CRLF line breaks and their indentation. Condition
 * boxes, submenus and event popups are also tested directly, by setting their controls or
 * properties without showing a page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElveMex;
using ElveMex.Dialog_Boxes.Data_Events;
using ElveMex.Menu_Framework;
using Interop.QBFC10;
using Xunit;

namespace Tests
{
    public class PageTests
    {
        [Fact]
        public void EntryPageRequiresAnApplicationNameAndReportsTheChoices()
        {
            EntryDialog entry = new EntryDialog();
            // A Next with every field empty is expected to bring up a message box, which is
            // closed. The page is still visible afterwards, so only the second Next, with the
            // fields filled in, moves on.
            Ui.Run(() => entry.ShowDialog(),
                page => Ui.Click(page, "btNext"),
                messageBox => messageBox.Close(),
                page =>
                {
                    Assert.True(page.Visible);
                    Ui.Field<TextBox>(page, "tbAppName").Text = "Sync App";
                    Ui.Field<TextBox>(page, "tbRegKey").Text = "Software\\Sync";
                    // Index 2 of the open-mode list is expected to come out below as
                    // ENOpenMode.omMultiUser.
                    Ui.Field<ComboBox>(page, "cbOpenMode").SelectedIndex = 2;
                    Ui.Field<CheckBox>(page, "chkAddComServer").Checked = true;
                    Ui.Click(page, "btNext");
                });

            Assert.Equal(ButtonPress.btNext, entry.buttonClick());
            // On the entry page neither Back nor Finish may be enabled, so Next is the only way
            // forward.
            Assert.False(Ui.Field<Button>(entry, "btBack").Enabled || Ui.Field<Button>(entry, "btFinish").Enabled);
            Assert.Equal("Sync App", entry.AppName);
            // The connection type is never set here, so this is the page's default, reported as
            // the enum value's full name in text.
            Assert.Equal("ENConnectionType.ctLocalQBD", entry.ConnectionType);
            Assert.Equal("ENOpenMode.omMultiUser", entry.OpenMode);
            Assert.True(entry.AddComServer);
            // Both strings must parse as GUIDs, and the page must make two different ones.
            Assert.NotEqual(Guid.Parse(entry.ProjGuid), Guid.Parse(entry.ComGuid));
            // The summary is RTF: the key sits in a bold group and the line ends with \par. Its
            // backslash comes out doubled, because RTF escapes it, and the C# literal doubles each
            // of those again.
            Assert.Contains("Registry Key: {\\b Software\\\\Sync}\\par", entry.returnSummary());
        }

        [Fact]
        public void MenuPageGeneratesCodeForItemsAndASubmenu()
        {
            MenuBuilderDialog menu = new MenuBuilderDialog();
            menu.AppName = "Sync App";
            // Export is added under Nodes[0].Nodes[0] and comes out with ENAddToMenu.atmFile. The
            // submenu goes under Nodes[0].Nodes[1] and comes out with atmCompany.
            Ui.Run(() => menu.ShowDialog(),
                page =>
                {
                    Ui.Select(page, tree => tree.Nodes[0].Nodes[0]);
                    Ui.Click(page, "miAddMenu");
                    Ui.Field<TextBox>(page, "tbMenuText").Text = "Export";
                    Ui.Field<TextBox>(page, "tbEventTag").Text = "ExportTag";
                    // Checking item 4 of the VisibleIf box is expected to give Export
                    // ENVisibleIf.viHasCustomers in the generated code.
                    Ui.Field<VisibleIfBox>(page, "visibleIf").getSettingsBox().SetItemChecked(4, true);
                    Ui.Select(page, tree => tree.Nodes[0].Nodes[1]);
                    // Adding a submenu also makes its first entry, which the text typed next names
                    // Import. The submenu itself takes the application's name, as the summary
                    // check below shows.
                    Ui.Click(page, "miAddSubMenu");
                    Ui.Field<TextBox>(page, "tbMenuText").Text = "Import";
                    // This Next is expected to bring up a message box, closed in the step after,
                    // so Import gets its event tag only in the last step.
                    Ui.Click(page, "btNext");
                },
                messageBox => messageBox.Close(),
                page =>
                {
                    // The tag lands on Import, as the generated menuArray[0] line shows.
                    Ui.Field<TextBox>(page, "tbEventTag").Text = "ImportTag";
                    // Nodes[0].Nodes[1].Nodes[1] is the submenu. The enable condition checked
                    // while it is selected shows up as subMenu.EnabledIf (eiIsMultiUser), not on
                    // an entry.
                    Ui.Select(page, tree => tree.Nodes[0].Nodes[1].Nodes[1]);
                    Ui.Field<EnableIfBox>(page, "enableIf").getSettingsBox().SetItemChecked(8, true);
                    // With the submenu selected, Add Menu puts Merge inside it as its second
                    // entry, which is why menuArray is sized 2.
                    Ui.Click(page, "miAddMenu");
                    Ui.Field<TextBox>(page, "tbMenuText").Text = "Merge";
                    Ui.Field<TextBox>(page, "tbEventTag").Text = "MergeTag";
                    Ui.Field<VisibleIfNotBox>(page, "visibleIfNot").getSettingsBox().SetItemChecked(0, true);
                    Ui.Select(page, tree => tree.Nodes[0].Nodes[1].Nodes[1]);
                    Ui.Click(page, "btNext");
                });

            Assert.Equal(ButtonPress.btNext, menu.buttonClick());
            string code = menu.getGeneratedCode();
            // Generated lines end in CRLF, and the statements inside the generated method are
            // indented by twelve spaces, so each fragment must match character for character.
            Assert.Contains("// Processing: File\r\n", code);
            Assert.Contains("singleMenu = new MenuItemType(\"Export\", \"ExportTag\");\r\n"
                + "            singleMenu.VisibleIf = new ENVisibleIf[] {ENVisibleIf.viHasCustomers};", code);
            Assert.Contains("menuMgr.addMenuItem(ENAddToMenu.atmFile, singleMenu);", code);
            Assert.Contains("menuArray = new MenuItemType[2];", code);
            Assert.Contains("menuArray[0] = new MenuItemType(\"Import\", \"ImportTag\");\r\n"
                + "            menuArray[0].VisibleIf = new ENVisibleIf[] {};", code);
            Assert.Contains("menuArray[1].VisibleIfNot = new ENVisibleIfNot[] {ENVisibleIfNot.vinAccountantCopyExists};", code);
            Assert.Contains("subMenu.VisibleIfNot = new ENVisibleIfNot[] {};", code);
            Assert.Contains("subMenu.EnabledIf = new ENEnabledIf[] {ENEnabledIf.eiIsMultiUser};", code);
            Assert.Contains("menuMgr.addMenuItem(ENAddToMenu.atmCompany, subMenu);", code);
            Assert.Contains("InformManager.SubscribeToQBUIExtensionEvents(handleMenuEvent);", menu.getRegistrationCode());
            Assert.Contains("public void handleMenuEvent(object sender, UIExtensionEventArgs args)", menu.getEventCode());
            string summary = menu.returnSummary();
            Assert.Contains("Textual Name: {\\b Export}", summary);
            Assert.Contains("Submenu Name: {\\b Sync App}", summary);
            Assert.Contains("Event Tag: {\\b MergeTag}", summary);

            // The last entry added went into the submenu, which is what carries the name.
            Ui.Run(() => menu.AppName = "New App");
            TreeNode subMenu = Ui.Field<TreeView>(menu, "treeView").Nodes[0].Nodes[1].Nodes[1];
            Assert.Equal("New App", subMenu.Text);
            // Renaming reaches only the submenu node's text. Its Merge entry at Nodes[1] keeps its
            // own.
            Assert.DoesNotContain("New App", subMenu.Nodes[1].Text);
        }

        [Fact]
        public void DataPageAddsEditsAndDeletesEvents()
        {
            DataEventDialog data = new DataEventDialog();
            // The steps add a list event (item 2, Add) and a transaction event (item 12, Modify).
            // They then edit the list event to add item 28 and Merge, add a second transaction
            // event (item 1, Add), delete that one and press Next.
            Ui.Run(() => data.ShowDialog(),
                page => Ui.Click(page, "miAddListDataEvent"),
                popup =>
                {
                    Ui.Field<CheckedListBox>(popup, "clbListEvents").SetItemChecked(2, true);
                    Ui.Field<CheckBox>(popup, "cbAdd").Checked = true;
                    Ui.Click(popup, "btDone");
                },
                page => Ui.Click(page, "miAddTransactionDataEvent"),
                popup =>
                {
                    Ui.Field<CheckedListBox>(popup, "clbTxnEvents").SetItemChecked(12, true);
                    Ui.Field<CheckBox>(popup, "cbModify").Checked = true;
                    Ui.Click(popup, "btDone");
                },
                page =>
                {
                    // Nodes[0].Nodes[0] holds the list events and Nodes[0].Nodes[1] the
                    // transaction events. Child 0 here is the only list event.
                    Ui.Select(page, tree => tree.Nodes[0].Nodes[0].Nodes[0]);
                    Ui.Click(page, "miEditDataEvent");
                },
                popup =>
                {
                    // The edit popup opens with the earlier choices still checked, so these checks
                    // add to them. The code ends up with both Customer and Vendor, and both Add
                    // and Merge.
                    Ui.Field<CheckedListBox>(popup, "clbListEvents").SetItemChecked(28, true);
                    Ui.Field<CheckBox>(popup, "cbMerge").Checked = true;
                    Ui.Click(popup, "btDone");
                },
                page => Ui.Click(page, "miAddTransactionDataEvent"),
                popup =>
                {
                    Ui.Field<CheckedListBox>(popup, "clbTxnEvents").SetItemChecked(1, true);
                    Ui.Field<CheckBox>(popup, "cbAdd").Checked = true;
                    Ui.Click(popup, "btDone");
                },
                page =>
                {
                    // Child 1 of the transaction group is the second transaction event, tetBill.
                    // Deleting it leaves only Invoice, so neither the code nor the summary may
                    // mention Bill.
                    Ui.Select(page, tree => tree.Nodes[0].Nodes[1].Nodes[1]);
                    Ui.Click(page, "miDeleteDataEvent");
                    Ui.Click(page, "btNext");
                });

            Assert.Equal(ButtonPress.btNext, data.buttonClick());
            string code = data.getGeneratedCode();
            // Each further array element goes on its own line, aligned under the first one after
            // the opening brace.
            Assert.Contains("listDef = new ENListEventType[] { ENListEventType.letCustomer,\r\n"
                + "                                              ENListEventType.letVendor", code);
            Assert.Contains("listOp = new ENListEventOperation[] { ENListEventOperation.leoAdd,\r\n"
                + "                                                      ENListEventOperation.leoMerge", code);
            Assert.Contains("txnDef = new ENTxnEventType[] { ENTxnEventType.tetInvoice", code);
            Assert.Contains("txnOp = new ENTxnEventOperation[] { ENTxnEventOperation.teoModify", code);
            Assert.DoesNotContain("tetBill", code);
            // The test chooses no delivery policy, so this is the line the page emits without a
            // choice.
            Assert.Contains("dataMgr.DeliveryPolicy = ENDeliveryPolicy.dpDeliverOnlyIfRunning;", code);
            Assert.Contains("InformManager.SubscribeToQBDataEvents(handleDataEvents);", data.getRegistrationCode());
            Assert.Contains("public void handleDataEvents(object sender, DataEventArgs args)", data.getEventCode());
            string summary = data.returnSummary();
            Assert.Contains("                Vendor\\par", summary);
            Assert.Contains("                Invoice\\par", summary);
            Assert.DoesNotContain("Bill", summary);
        }

        [Fact]
        public void UIPageGeneratesCodeForTheChosenEvents()
        {
            UIDialog ui = new UIDialog();
            // Before the page is shown nothing is configured: all three code pieces are empty, and
            // the summary says so.
            Assert.Equal("", ui.getGeneratedCode() + ui.getRegistrationCode() + ui.getEventCode());
            Assert.Equal("UI Event Summary: {\\b No Events Configured}\\par\r\n", ui.returnSummary());

            Ui.Run(() => ui.ShowDialog(), page =>
            {
                Ui.Field<CheckBox>(page, "cbCompanyFileClose").Checked = true;
                Ui.Click(page, "btNext");
            });

            Assert.Equal(ButtonPress.btNext, ui.buttonClick());
            // Finish stays disabled on this page even after Next.
            Assert.False(Ui.Field<Button>(ui, "btFinish").Enabled);
            string code = ui.getGeneratedCode();
            Assert.Contains("            UISubscriptionManager uiMgr = new UISubscriptionManager(Defaults.SUBSCRIBER_ID, Defaults.CLASS_ID);\r\n", code);
            Assert.Contains("            uiMgr.addUISubscription(ENCompanyFileEventOperation.cfeoClose);\r\n", code);
            // Only the checked operation is subscribed, so the unchecked open event must not
            // appear.
            Assert.DoesNotContain("cfeoOpen", code);
            Assert.Contains("            uiMgr.subscribe();\r\n", code);
            Assert.Contains("InformManager.SubscribeToQBUIEvents(handleUIEvents);", ui.getRegistrationCode());
            Assert.Contains("public void handleUIEvents(object sender, UIEventArgs args)", ui.getEventCode());
            Assert.Equal("UI Event Summary: {\\b Company file closed}\\par\r\n", ui.returnSummary());
        }

        [Fact]
        public void FinishPageShowsTheSummaryAsOneDocument()
        {
            FinishDialog finish = new FinishDialog();
            // Passing true starts the summary over. The second call drops "Old", and the third
            // call, without the flag, appends, which leaves Name followed by Menu.
            finish.addSummary("Old: {\\b x}\\par\r\n", true);
            finish.addSummary("Name: {\\b App}\\par\r\n", true);
            finish.addSummary("Menu: {\\b none}\\par\r\n");
            Ui.Run(() => finish.ShowDialog(), page =>
            {
                // The RichTextBox renders the RTF, so the bold groups and \par marks vanish and
                // only the plain lines remain, joined by a newline.
                Assert.Equal("Name: App\nMenu: none", Ui.Field<RichTextBox>(page, "rtbSummary").Text.Trim());
                Ui.Click(page, "btFinish");
            });

            Assert.Equal(ButtonPress.btFinish, finish.buttonClick());
            Assert.False(Ui.Field<Button>(finish, "btNext").Enabled);
            // returnSummary gives back the kept RTF exactly as it was added, not the rendered
            // text.
            Assert.Equal("Name: {\\b App}\\par\r\nMenu: {\\b none}\\par\r\n", finish.returnSummary());

            // Closing the window without pressing a button is reported as Cancel.
            Ui.Run(() => finish.ShowDialog(), page => page.Close());
            Assert.Equal(ButtonPress.btCancel, finish.buttonClick());
        }

        [Fact]
        public void ConditionBoxesMapTheirTextsAndShowExactlyTheGivenConditions()
        {
            EnableIfBox enableIf = new EnableIfBox(1, "Enable If:");
            CheckedListBox list = enableIf.getSettingsBox();
            list.SetItemChecked(list.Items.IndexOf("Multi User Mode"), true);
            list.SetItemChecked(list.Items.IndexOf("Has Customers"), true);
            // Values come out in list order, not in the order they were checked: Multi User Mode
            // was checked first, yet eiIsMultiUser comes second.
            Assert.Equal(new[] { ENEnabledIf.eiHasCustomers, ENEnabledIf.eiIsMultiUser }, enableIf.getCheckedItems());

            // Setting replaces the whole selection, so the two earlier checks are cleared.
            enableIf.setCheckedItems(new[] { ENEnabledIf.eiTimeTrackingEnabled });
            Assert.Equal(new[] { ENEnabledIf.eiTimeTrackingEnabled }, enableIf.getCheckedItems());

            VisibleIfNotBox visibleIfNot = new VisibleIfNotBox(2, "Visible If Not:");
            visibleIfNot.setCheckedItems(new[] { ENVisibleIfNot.vinIsMultiUser, ENVisibleIfNot.vinHasVendors });
            // CheckedItems follow list order too, so Has Vendors comes before Multi User Mode
            // although it was given second.
            Assert.Equal(new[] { "Has Vendors", "Multi User Mode" }, visibleIfNot.getSettingsBox().CheckedItems.Cast<string>());
            visibleIfNot.setCheckedItems(new ENVisibleIfNot[0]);
            // An empty array clears every check.
            Assert.Empty(visibleIfNot.getCheckedItems());
        }

        [Fact]
        public void SubmenuRendersItsConditionsAsCodeAndAsSummary()
        {
            SubMenuType subMenu = new SubMenuType();
            subMenu.VisibleIf = new[] { ENVisibleIf.viHasCustomers, ENVisibleIf.viIsMultiUser };

            // With true, each value is prefixed with its enum type's name; with false, the names
            // are bare. A condition never set renders as {}.
            Assert.Equal("{ENVisibleIf.viHasCustomers, ENVisibleIf.viIsMultiUser}", subMenu.genVisibleIfCode(true));
            Assert.Equal("{viHasCustomers, viIsMultiUser}", subMenu.genVisibleIfCode(false));
            Assert.Equal("{}", subMenu.genEnableIfNotCode(true));
        }

        [Fact]
        public void PopupsEnableDoneOnlyWithAnEventAndAnOperation()
        {
            ListEventPopupDialog list = new ListEventPopupDialog();
            Button listDone = Ui.Field<Button>(list, "btDone");
            // Done needs at least one checked event and at least one operation. An operation
            // alone, or an event alone (the transaction popup below), leaves it disabled.
            Ui.Field<CheckBox>(list, "cbDelete").Checked = true;
            Assert.False(listDone.Enabled);
            CheckedListBox listEvents = Ui.Field<CheckedListBox>(list, "clbListEvents");
            listEvents.SetItemChecked(3, true);
            listEvents.SelectedIndex = 3;
            Assert.True(listDone.Enabled);
            Ui.Field<CheckBox>(list, "cbDelete").Checked = false;
            Assert.False(listDone.Enabled);
            Ui.Field<CheckBox>(list, "cbDelete").Checked = true;
            // Space toggles the selected event's check and leaves the selection as it is.
            Ui.Run(() => list.ShowDialog(), popup =>
            {
                // The uncheck is made while the popup is shown. The close is queued with
                // BeginInvoke, so it runs from the dialog's message loop after this step returns.
                listEvents.SetItemChecked(3, false);
                popup.BeginInvoke((Action)popup.Close);
            });
            Assert.False(listDone.Enabled);

            TxnEventPopupDialog txn = new TxnEventPopupDialog();
            Button txnDone = Ui.Field<Button>(txn, "btDone");
            CheckedListBox txnEvents = Ui.Field<CheckedListBox>(txn, "clbTxnEvents");
            txnEvents.SetItemChecked(3, true);
            txnEvents.SelectedIndex = 3;
            // An event without any operation still leaves Done disabled.
            Assert.False(txnDone.Enabled);
            Ui.Field<CheckBox>(txn, "cbAdd").Checked = true;
            Assert.True(txnDone.Enabled);
            Ui.Run(() => txn.ShowDialog(), popup =>
            {
                txnEvents.SetItemChecked(3, false);
                popup.BeginInvoke((Action)popup.Close);
            });
            Assert.False(txnDone.Enabled);
        }

        [Fact]
        public void PopupsEditAnEventAndGiveItBack()
        {
            ListEvent listEvent = new ListEvent(new[] { ENListEventType.letCustomer, ENListEventType.letVendorType },
                new[] { ENListEventOperation.leoAdd, ENListEventOperation.leoMerge });
            // Built from an existing event, the popup starts with that event's types and
            // operations checked, so Done is enabled at once.
            ListEventPopupDialog list = new ListEventPopupDialog(listEvent);
            Assert.True(Ui.Field<Button>(list, "btDone").Enabled);
            Assert.Equal(new[] { "Customer", "Vendor Type" }, list.getCheckedEventsText());
            Assert.Equal(new[] { "Add", "Merge" }, list.getCheckedOperations());
            // EventObj gives back an event with the same types and operations, in the same order,
            // as the one passed in.
            ListEvent listBack = (ListEvent)list.EventObj;
            Assert.Equal(listEvent.EventType, listBack.EventType);
            Assert.Equal(listEvent.EventOperation, listBack.EventOperation);

            TxnEvent txnEvent = new TxnEvent(new[] { ENTxnEventType.tetBill, ENTxnEventType.tetVendorCredit },
                new[] { ENTxnEventOperation.teoDelete, ENTxnEventOperation.teoModify });
            TxnEventPopupDialog txn = new TxnEventPopupDialog(txnEvent);
            Assert.True(Ui.Field<Button>(txn, "btDone").Enabled);
            Assert.Equal(new[] { "Bill", "Vendor Credit" }, txn.getCheckedEventsText());
            Assert.Equal(new[] { "Delete", "Modify" }, txn.getCheckedOperations());
            TxnEvent txnBack = (TxnEvent)txn.EventObj;
            Assert.Equal(txnEvent.EventType, txnBack.EventType);
            Assert.Equal(txnEvent.EventOperation, txnBack.EventOperation);
        }
    }
}
