/*
 * Implements one wizard page where the user builds a tree of list and transaction data event
 * subscriptions and picks three delivery policies. The four-item right-click menu on the tree
 * opens popup dialogs, and each resulting event node keeps its event object in its Tag. From that
 * tree and the radio buttons, the page produces generated subscription code, registration and
 * handler snippets, and an RTF summary. _eventCount follows the number of event nodes and gates
 * every output. Each of the four buttons records which one closed the form, and buttonClick
 * reports that choice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Interop.QBFC10;
   
namespace ElveMex.Dialog_Boxes.Data_Events
{
    /// <summary>
    /// Wizard page for data events: list and transaction event subscriptions kept in a tree, and
    /// the delivery policies for all of them.
    /// </summary>
    public class DataEventDialog : DialogBase
    {   [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetMenuItemCount(IntPtr hmenu);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int RemoveMenu(IntPtr hmenu, int npos, int wflags);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int DrawMenuBar(IntPtr hwnd);
        /// <summary>
        /// Makes RemoveMenu treat its position argument as a zero-based index into the menu rather
        /// than as a command identifier.
        /// </summary>
        private const int MF_BYPOSITION = 0x400;
        private const int MF_DISABLED = 0x00000002;

        /// <summary>
        /// These strings must equal the Tag values set on the designer's three fixed nodes. The
        /// context menu and the category lookup in addEventNode find those nodes only by these
        /// tags.
        /// </summary>
        static string _rootID = "Root";
        static string _listEventID = "ListList";
        static string _txnEventID = "TransactionList";
        /// <summary>
        /// This text is given to each new event node, and "Trigger" and "Operation" are the texts
        /// of its two child lists; walkTree prints these texts in the summary.
        /// </summary>
        static string _dataLabel = "Data Event";
        static string _trigLabel = "Trigger";
        static string _opLabel = "Operation";

        /// <summary>
        /// Stays Cancel until one of the four button handlers runs, so buttonClick reports Cancel
        /// for any other way of closing.
        /// </summary>
        ButtonPress _btPressed = ButtonPress.btCancel;
        /// <summary>
        /// The accumulator for generated code; addLine and generateCode append to it, and only
        /// getGeneratedCode resets it.
        /// </summary>
        string _sCode = "";
        /// <summary>
        /// Raised by addEventNode(dialog) and lowered by miDeleteDataEvent_Click; edits leave it as
        /// it is.
        /// </summary>
        private int _eventCount;
        
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btBack;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.Button btFinish;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.RadioButton rbDeliveryAlways;
        private System.Windows.Forms.RadioButton rbDeliveryOnlyIfRunning;
        private System.Windows.Forms.RadioButton rbDeliverOwnFalse;
        private System.Windows.Forms.RadioButton rbDeliverOwnTrue;
        private System.Windows.Forms.RadioButton rbTrackNone;
        private System.Windows.Forms.RadioButton rbTrackAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem miAddListDataEvent;
        private System.Windows.Forms.ToolStripMenuItem miAddTransactionDataEvent;
        private System.Windows.Forms.GroupBox gbDeliveryPolicy;
        private System.Windows.Forms.GroupBox gbTrackLostEvents;
        private System.Windows.Forms.GroupBox gbDeliveryOwnEvents;
        private System.Windows.Forms.ToolStripMenuItem miEditDataEvent;
        private System.Windows.Forms.ToolStripMenuItem miDeleteDataEvent;
        private System.Windows.Forms.TextBox tbInstructions;

        /// <summary>
        /// Nodes[0] is the "Data Events" root built by InitializeComponent, so that call has to
        /// come first.
        /// </summary>
        public DataEventDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Expand all nodes...
            treeView.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// Needs the window handle, so it runs on Load, once the window exists.
        /// </summary>
        private void DataEventDialog_Load(object sender, System.EventArgs e)
        {
            // With bRevert false, the call returns the window's own system menu so it can be
            // changed.
            IntPtr hMenu = GetSystemMenu(this.Handle, false);
            int menuItemCount = GetMenuItemCount(hMenu);
            // The last item is removed before the second-to-last because removing by position
            // shifts later items. The count was read once, so the reverse order would make the
            // second call hit a different item.
            RemoveMenu(hMenu, menuItemCount - 1, MF_BYPOSITION | MF_DISABLED);
            RemoveMenu(hMenu, menuItemCount - 2, MF_BYPOSITION | MF_DISABLED);
            // Redraws the window's menu bar so the removals show.
            DrawMenuBar(this.Handle);

            treeView.ExpandAll();
        }

        /// <summary>
        /// All four items are disabled first and then some are enabled by the selected node's Tag.
        /// On the root both add items are enabled, and on an event node edit and delete are.
        /// Trigger and Operation nodes and their text children have a null Tag, so the menu opens
        /// with every item disabled.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            miAddListDataEvent.Enabled = false;
            miAddTransactionDataEvent.Enabled = false;
            miEditDataEvent.Enabled = false;
            miDeleteDataEvent.Enabled = false;

            // The menu is shown only from treeView_MouseUp, after a non-null node is
            // selected, so SelectedNode is set here.
            object nodeTag = treeView.SelectedNode.Tag;

            if (nodeTag is String && (string)nodeTag == _rootID)
            {
                miAddListDataEvent.Enabled = true;
                miAddTransactionDataEvent.Enabled = true;
            }
            else if (nodeTag is String && (string)nodeTag == _listEventID)
            {
                miAddListDataEvent.Enabled = true;
            }
            else if (nodeTag is String && (string)nodeTag == _txnEventID)
            {
                miAddTransactionDataEvent.Enabled = true;
            }
            else if (nodeTag is IEventBase)
            {
                miDeleteDataEvent.Enabled = true;
                miEditDataEvent.Enabled = true;
            }
        }

        /// <summary>
        /// Only a right button release opens the menu; other buttons do nothing here.
        /// </summary>
        private void treeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The node under the cursor is selected first, so the menu handlers act on the
                // clicked node rather than the previous selection.
                treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);

                // A click on empty space leaves SelectedNode null, and no menu is shown.
                if (treeView.SelectedNode == null)
                {
                    return;
                }

                if (treeView.SelectedNode != null)
                {
                    contextMenuStrip.Show(treeView, e.Location);
                }
            }
        }

        private void miAddListDataEvent_Click(object sender, System.EventArgs e)
        {
            // A fresh popup is built on each click, so it starts with no earlier choices.
            ListEventPopupDialog lePopup = new ListEventPopupDialog();

            // Only Cancel aborts, and any other result adds the event.
            if (lePopup.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // The one-argument overload picks the category node from the popup's type.
            addEventNode(lePopup);
        }

        private void miAddTransactionDataEvent_Click(object sender, System.EventArgs e)
        {
            TxnEventPopupDialog tePopup = new TxnEventPopupDialog();

            if (tePopup.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            addEventNode(tePopup);
        }

        /// <summary>
        /// Edits rebuild the selected event node in place from the popup's checked items and
        /// EventObj.
        /// </summary>
        private void miEditDataEvent_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = DialogResult.Cancel;
            // If the Tag is neither event type, dr stays Cancel and the method returns before
            // dialog is used.
            EventPopupDialogBase dialog = null;

            if (treeView.SelectedNode.Tag is ListEvent)
            {
                // The popup is seeded from the event object stored in the node's Tag.
                dialog = new ListEventPopupDialog((ListEvent)treeView.SelectedNode.Tag);
                dr = dialog.ShowDialog();
            }
            else if (treeView.SelectedNode.Tag is TxnEvent)
            {
                dialog = new TxnEventPopupDialog((TxnEvent)treeView.SelectedNode.Tag);
                dr = dialog.ShowDialog();
            }

            if (dr == DialogResult.Cancel)
            {
                return;
            }

            // The old Trigger and Operation lists must be cleared first, or rebuilding into the
            // same node would duplicate them.
            treeView.SelectedNode.Nodes.Clear();
            // Passing false reuses the selected node as the event node. It keeps its place in the
            // tree and _eventCount stays unchanged.
            addEventNode(dialog, treeView.SelectedNode, false);
        }

        /// <summary>
        /// Finds the root child whose Tag matches the popup type and adds a new event node under
        /// it. A ListEventPopupDialog maps to "ListList", and any other popup maps to
        /// "TransactionList".
        /// </summary>
        private void addEventNode(EventPopupDialogBase dialog)
        {
            TreeNode categoryNode = null;

            string strTxnID = "";

            if (dialog is ListEventPopupDialog)
            {
                strTxnID = _listEventID;
            }
            else
            {
                strTxnID = _txnEventID;
            }

            // Only direct children of the root are searched, which are the two category nodes
            // InitializeComponent creates.
            foreach (TreeNode parent in treeView.Nodes[0].Nodes)
            {
                // Every child of the root needs a string Tag, or this cast throws
                // InvalidCastException.
                if ((string)parent.Tag == strTxnID)
                {
                    categoryNode = parent;
                    break;
                }
            }

            // With no matching category, nothing is added and _eventCount is left unchanged.
            if (categoryNode == null)
            {
                return;
            }

            // Passing true creates a fresh "Data Event" node under the category.
            addEventNode(dialog, categoryNode, true);

            // _eventCount must track the number of event nodes exactly. All four output methods
            // return nothing when it is zero.
            _eventCount++;
        }

        /// <summary>
        /// When bAddEventParent is true, a new "Data Event" node is created under parent. When it
        /// is false, parent itself becomes the event node.
        /// </summary>
        private void addEventNode(EventPopupDialogBase dialog, TreeNode parent, bool bAddEventParent)
        {
            // For a new list event with triggers A and B and operation X, the result is Data Event
            // > Trigger > {A, B} and Data Event > Operation > {X}.
            TreeNode eventParent = bAddEventParent ? new TreeNode(_dataLabel) : parent;
            TreeNode triggerList = new TreeNode(_trigLabel);
            TreeNode opList = new TreeNode(_opLabel);
            
            // Trigger children hold only display text; code generation reads the Tag, not these
            // nodes.
            foreach (string sTemp in dialog.getCheckedEventsText())
            {
                TreeNode triggerNode = new TreeNode(sTemp);
                triggerList.Nodes.Add(triggerNode);
            }

            foreach (string sOp in dialog.getCheckedOperations())
            {
                TreeNode opNode = new TreeNode(sOp);
                opList.Nodes.Add(opNode);
            }

            // The Tag holds the event object. Edit, delete, the context menu and generateCode all
            // recognise event nodes by this Tag alone.
            eventParent.Tag = dialog.EventObj;
            // Trigger is added before Operation, so walkTree lists triggers first.
            eventParent.Nodes.Add(triggerList);
            eventParent.Nodes.Add(opList);

            // In edit mode parent is already in the tree, so it is not added again.
            if (bAddEventParent)
            {
                parent.Nodes.Add(eventParent);
            }

            // Expands the whole subtree so the new or rebuilt nodes are visible.
            parent.ExpandAll();
        }

        /// <summary>
        /// Acts only when the selected node's Tag is a ListEvent or TxnEvent; other nodes are left
        /// alone.
        /// </summary>
        private void miDeleteDataEvent_Click(object sender, System.EventArgs e)
        {
            if (treeView.SelectedNode.Tag is ListEvent ||
                treeView.SelectedNode.Tag is TxnEvent)
            {
                // Only event nodes are removed, which keeps _eventCount in step. Category and
                // label nodes cannot be deleted.
                treeView.SelectedNode.Remove();
                _eventCount--;
            }
        }

        /// <summary>
        /// Anything other than Only if Running maps to Always. The two radio buttons share a group
        /// box, so only one is checked.
        /// </summary>
        private ENDeliveryPolicy getDeliveryPolicy()
        {
            if (rbDeliveryOnlyIfRunning.Checked)
            {
                return ENDeliveryPolicy.dpDeliverOnlyIfRunning;
            }
            else
            {
                return ENDeliveryPolicy.dpDeliverAlways;
            }
        }

        /// <summary>
        /// None checked gives tleNone, and anything else gives tleAll.
        /// </summary>
        private ENTrackLostEvents getTrackLostEventsPolicy()
        {
            if (rbTrackNone.Checked)
            {
                return ENTrackLostEvents.tleNone;
            }
            else
            {
                return ENTrackLostEvents.tleAll;
            }
        }

        /// <summary>
        /// Yes checked gives true, and anything else gives false.
        /// </summary>
        private bool getDeliveryOwnEventsPolicy()
        {
            if (rbDeliverOwnTrue.Checked)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Emits manager creation, the policy assignments, the array declarations, one block per
        /// event node and the final subscribe call. Returns an empty string when _eventCount is
        /// zero.
        /// </summary>
        public string getGeneratedCode()
        {
            if (_eventCount == 0)
            {
                return "";
            }

            // addLine appends to this field, so it must be reset or a second call would repeat all
            // earlier output.
            _sCode = "";

            addLine("// Create the Data Subscription manager and clean up any old subscriptions...");
            addLine("DataSubscriptionManager dataMgr = new DataSubscriptionManager(Defaults.SUBSCRIBER_ID, Defaults.CLASS_ID);");
            // The extra "\n" plus addLine's own newline leaves a blank line after the statement.
            addLine("dataMgr.deleteDataSubscriptions();\n");

            addLine("// Initialize the global subscription data");
            // Each policy is written as an enum literal taken from the radio state at the moment
            // of the call.
            addLine("dataMgr.DeliveryPolicy = " + (getDeliveryPolicy() == ENDeliveryPolicy.dpDeliverAlways ? "ENDeliveryPolicy.dpDeliverAlways;" : "ENDeliveryPolicy.dpDeliverOnlyIfRunning;"));
            addLine("dataMgr.TrackLostEvents = " + (getTrackLostEventsPolicy() == ENTrackLostEvents.tleNone ? "ENTrackLostEvents.tleNone;" : "ENTrackLostEvents.tleAll;"));
            addLine("dataMgr.DeliveryOwnEvents = " + (getDeliveryOwnEventsPolicy() ? "true;\n" : "false;\n"));

            // The four arrays are declared once as null, and each generated subscription block
            // then assigns them again.
            addLine("ENListEventType[] listDef = null;");
            addLine("ENListEventOperation[] listOp = null;");
            addLine("ENTxnEventType[] txnDef = null;");
            addLine("ENTxnEventOperation[] txnOp = null;\n");

            // The walk starts at the root, so both categories are visited in tree order.
            generateCode(treeView.Nodes[0]);

            addLine("// Finally, execute the subscription...");
            addLine("dataMgr.subscribe();");

            return cleanseLineFeeds(_sCode);
        }

        /// <summary>
        /// Code comes from the event object in an event node's Tag, never from node text. The
        /// Trigger and Operation children of an event node are for display only and are not walked.
        /// Subscriptions come out in tree order, so all list events come before transaction events.
        /// </summary>
        private void generateCode(TreeNode node)
        {
            // Recurses through the tree until it reaches an event node, which emits its block and
            // stops the descent.
            if (node.Tag is ListEvent)
            {
                ListEvent le = (ListEvent)node.Tag;

                addLine("//Add a List type Data Event...");
                // addReturn is false so the remaining elements join the same statement. For
                // EventType {A, B} the output is "listDef = new ENListEventType[] {
                // ENListEventType.A," then ENListEventType.B on the next line, then the closing
                // brace. EventType and EventOperation need at least one element, or index 0
                // throws.
                addLine("listDef = new ENListEventType[] { ENListEventType." + le.EventType[0].ToString(), false);
                // The loop starts at 1 because element 0 was written together with the opening of
                // the initializer.
                for (int i = 1; i < le.EventType.Length; i++)
                {   _sCode += ",\n                                              ENListEventType." + le.EventType[i].ToString();
                }
                // Closes the initializer on its own line; the embedded "\n" adds a blank line
                // after it.
                addLine("\n                                            };\n");

                addLine("listOp = new ENListEventOperation[] { ENListEventOperation." + le.EventOperation[0].ToString(), false);
                for (int i = 1; i < le.EventOperation.Length; i++)
                {
                    _sCode += ",\n                                                      ENListEventOperation." + le.EventOperation[i].ToString();
                }
                addLine("\n                                                };\n");

                // Passes the two arrays that were just assigned to the subscription call.
                addLine("dataMgr.addDataListSubscription(listDef, listOp);\n");
            }
            else if (node.Tag is TxnEvent)
            {
                TxnEvent te = (TxnEvent)node.Tag;

                addLine("//Add a Transaction type Data Event...");
                // Same layout as the list branch, and it has the same rule that both arrays are
                // non-empty.
                addLine("txnDef = new ENTxnEventType[] { ENTxnEventType." + te.EventType[0].ToString(), false);
                // The continuation indent is a fixed literal, so it lines up by spacing alone.
                for (int i = 1; i < te.EventType.Length; i++)
                {    _sCode += ",\n                                            ENTxnEventType." + te.EventType[i].ToString();
                }
                addLine("\n                                          };\n");

                addLine("txnOp = new ENTxnEventOperation[] { ENTxnEventOperation." + te.EventOperation[0].ToString(), false);
                for (int i = 1; i < te.EventOperation.Length; i++)
                {
                    _sCode += ",\n                                                ENTxnEventOperation." + te.EventOperation[i].ToString();
                }
                addLine("\n                                              };\n");

                // Uses the transaction arrays assigned just above.
                addLine("dataMgr.addDataTxnSubscription(txnDef, txnOp);\n");
            }
            else
            {
                // Root and category nodes fall through to here. A category with no event nodes
                // emits nothing.
                foreach (TreeNode child in node.Nodes)
                {
                    generateCode(child);
                }
            }
        }

        /// <summary>
        /// Shorthand that always ends the line with a newline.
        /// </summary>
        private void addLine(string line)
        {
            addLine(line, true);
        }

        /// <summary>
        /// With addReturn false the line stays open, so the following fragments continue the same
        /// statement.
        /// </summary>
        private void addLine(string line, bool addReturn)
        {
            // Every line gets a 12-space indent. Continuation fragments appended straight to
            // _sCode carry their own spacing instead.
            _sCode += "            " + line + (addReturn ? "\n" : "");  
        }

        /// <summary>
        /// Returns the line that registers handleDataEvents, or an empty string when there are no
        /// events.
        /// </summary>
        public string getRegistrationCode()
        {
            if (_eventCount == 0)
            {
                return "";
            }

            // Only the comment line carries a leading newline and indent in the literal; the
            // second line has none.
            return cleanseLineFeeds("\n            // Subscribe to data events...\n" +
                                    "InformManager.SubscribeToQBDataEvents(handleDataEvents);\n");
        }

        /// <summary>
        /// Emits a handleDataEvents stub that throws NotImplementedException until it is written.
        /// </summary>
        public string getEventCode()
        {
            if (_eventCount == 0)
            {
                return "";
            }

            // The method name must match the handleDataEvents registered by getRegistrationCode.
            return cleanseLineFeeds("\n        public void handleDataEvents(object sender, DataEventArgs args)\n" +
                                    "        {\n" +
                                    "            throw new NotImplementedException(\"handleDataEvents(...) must be implemented to service data events!\");\n" +
                                    "        }\n");
        }

        public override string returnSummary()
        {
            // A verbatim string, so the heading is taken exactly as written.
            string sTemp = @"Data Event Summary:";

            if (_eventCount == 0)
            {
                // With no events, only this single entry is returned, without the summary heading
                // or the tree.
                return addEntry("", "Data Event Summary", "No Events Configured");
            }

            // The policy entries come first, and the tree lines are appended after them.
            sTemp += addEntry("", "Deliver Policy", getDeliveryPolicy() == ENDeliveryPolicy.dpDeliverAlways ? "Always" : "Only if Running");
            // Shows "None" for tleNone and "All" otherwise, the same mapping used in
            // getGeneratedCode.
            sTemp += addEntry("", "Track Lost Events", getTrackLostEventsPolicy() == ENTrackLostEvents.tleNone ? "None" : "All");
            sTemp += addEntry("", "Deliver Own Events Policy", (getDeliveryOwnEventsPolicy() ? "Yes" : "No"));

            // Build RTF data...
            sTemp = @"\par" + "\r\n" + walkTree(sTemp, "", treeView.Nodes[0]);

            // The result is "\par" and CRLF, then the heading and the three entries, then one line
            // for each tree node starting with the root.
            return sTemp;
        }

        /// <summary>
        /// Each node becomes one line ending in RTF \par and CRLF, with four more spaces per level.
        /// A trigger text sits at 16 spaces, under Trigger at 12, Data Event at 8, category at 4
        /// and root at 0.
        /// </summary>
        private string walkTree(string sTemp, string indent, TreeNode node)
        {
            // The node's own line is written before its children, so the output follows a
            // depth-first preorder.
            sTemp += indent + node.Text + @"\par" + "\r\n";

            foreach (TreeNode child in node.Nodes)
            {
                // The accumulated string is passed down and replaced by the returned value, so
                // each subtree's lines are added in order.
                sTemp = walkTree(sTemp, indent + "    ", child);
            }

            return sTemp;
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // btCancel is also the form's CancelButton, so pressing Escape comes here as well.
            _btPressed = ButtonPress.btCancel;
            this.Close();
        }

        private void btBack_Click(object sender, System.EventArgs e)
        {
            // Each of these handlers stores its button and then closes the form, and the wizard
            // reads the stored value afterward.
            _btPressed = ButtonPress.btBack;
            this.Close();
        }

        private void btNext_Click(object sender, System.EventArgs e)
        {
            _btPressed = ButtonPress.btNext;
            this.Close();
        }

        private void btFinish_Click(object sender, System.EventArgs e)
        {
            _btPressed = ButtonPress.btFinish;
            this.Close();
        }

        /// <summary>
        /// The wizard reads which button closed the page from here.
        /// </summary>
        public override ButtonPress buttonClick()
        {
            // Reports Cancel if no button handler has run.
            return _btPressed;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)  
        {
            // components holds the context menu strip, so disposing it also frees the menu.
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three fixed nodes with the Tags "Root", "ListList" and "TransactionList" that
        /// the static IDs must match. It also sets the defaults Only if Running, Track None and
        /// Deliver Own Yes, and leaves btFinish disabled.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode listNode = new System.Windows.Forms.TreeNode("List Data Event List");
            System.Windows.Forms.TreeNode txnNode = new System.Windows.Forms.TreeNode("Transaction Data Event List");
            System.Windows.Forms.TreeNode parentNode = new System.Windows.Forms.TreeNode("Data Events", new System.Windows.Forms.TreeNode[] {
            listNode,
            txnNode});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataEventDialog));
            this.btCancel = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.btNext = new System.Windows.Forms.Button();
            this.btFinish = new System.Windows.Forms.Button();
            this.treeView = new System.Windows.Forms.TreeView();
            this.rbDeliverOwnFalse = new System.Windows.Forms.RadioButton();
            this.rbDeliverOwnTrue = new System.Windows.Forms.RadioButton();
            this.rbTrackNone = new System.Windows.Forms.RadioButton();
            this.rbTrackAll = new System.Windows.Forms.RadioButton();
            this.rbDeliveryOnlyIfRunning = new System.Windows.Forms.RadioButton();
            this.rbDeliveryAlways = new System.Windows.Forms.RadioButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddListDataEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddTransactionDataEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditDataEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteDataEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.gbDeliveryPolicy = new System.Windows.Forms.GroupBox();
            this.gbTrackLostEvents = new System.Windows.Forms.GroupBox();
            this.gbDeliveryOwnEvents = new System.Windows.Forms.GroupBox();
            this.tbInstructions = new System.Windows.Forms.TextBox();
            this.contextMenuStrip.SuspendLayout();
            this.gbDeliveryPolicy.SuspendLayout();
            this.gbTrackLostEvents.SuspendLayout();
            this.gbDeliveryOwnEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(377, 541);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 14;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btBack
            // 
            this.btBack.Location = new System.Drawing.Point(115, 541);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(75, 23);
            this.btBack.TabIndex = 11;
            this.btBack.Text = "Back";
            this.btBack.UseVisualStyleBackColor = true;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // btNext
            // 
            this.btNext.Location = new System.Drawing.Point(196, 541);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(75, 23);
            this.btNext.TabIndex = 12;
            this.btNext.Text = "Next";
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // btFinish
            // 
            this.btFinish.Enabled = false;
            this.btFinish.Location = new System.Drawing.Point(277, 541);
            this.btFinish.Name = "btFinish";
            this.btFinish.Size = new System.Drawing.Size(75, 23);
            this.btFinish.TabIndex = 13;
            this.btFinish.Text = "Finish";
            this.btFinish.UseVisualStyleBackColor = true;
            this.btFinish.Click += new System.EventHandler(this.btFinish_Click);
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(12, 12);
            this.treeView.Name = "treeView";
            listNode.Name = "ListNode";
            listNode.Tag = "ListList";
            listNode.Text = "List Data Event List";
            listNode.ToolTipText = "Right-click to add new events";
            txnNode.Name = "TxnNode";
            txnNode.Tag = "TransactionList";
            txnNode.Text = "Transaction Data Event List";
            txnNode.ToolTipText = "Right-click to add new events";
            parentNode.Name = "ParentNode";
            parentNode.Tag = "Root";
            parentNode.Text = "Data Events";
            parentNode.ToolTipText = "Right-click to add new events";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            parentNode});
            this.treeView.Size = new System.Drawing.Size(234, 510);
            this.treeView.TabIndex = 15;
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            // 
            // rbDeliverOwnFalse
            // 
            this.rbDeliverOwnFalse.AutoSize = true;
            this.rbDeliverOwnFalse.Location = new System.Drawing.Point(11, 42);
            this.rbDeliverOwnFalse.Name = "rbDeliverOwnFalse";
            this.rbDeliverOwnFalse.Size = new System.Drawing.Size(39, 17);
            this.rbDeliverOwnFalse.TabIndex = 21;
            this.rbDeliverOwnFalse.Text = "No";
            this.rbDeliverOwnFalse.UseVisualStyleBackColor = true;
            // 
            // rbDeliverOwnTrue
            // 
            this.rbDeliverOwnTrue.AutoSize = true;
            this.rbDeliverOwnTrue.Checked = true;
            this.rbDeliverOwnTrue.Location = new System.Drawing.Point(11, 19);
            this.rbDeliverOwnTrue.Name = "rbDeliverOwnTrue";
            this.rbDeliverOwnTrue.Size = new System.Drawing.Size(43, 17);
            this.rbDeliverOwnTrue.TabIndex = 20;
            this.rbDeliverOwnTrue.TabStop = true;
            this.rbDeliverOwnTrue.Text = "Yes";
            this.rbDeliverOwnTrue.UseVisualStyleBackColor = true;
            // 
            // rbTrackNone
            // 
            this.rbTrackNone.AutoSize = true;
            this.rbTrackNone.Checked = true;
            this.rbTrackNone.Location = new System.Drawing.Point(10, 18);
            this.rbTrackNone.Name = "rbTrackNone";
            this.rbTrackNone.Size = new System.Drawing.Size(51, 17);
            this.rbTrackNone.TabIndex = 18;
            this.rbTrackNone.TabStop = true;
            this.rbTrackNone.Text = "None";
            this.rbTrackNone.UseVisualStyleBackColor = true;
            // 
            // rbTrackAll
            // 
            this.rbTrackAll.AutoSize = true;
            this.rbTrackAll.Location = new System.Drawing.Point(10, 41);
            this.rbTrackAll.Name = "rbTrackAll";
            this.rbTrackAll.Size = new System.Drawing.Size(36, 17);
            this.rbTrackAll.TabIndex = 17;
            this.rbTrackAll.Text = "All";
            this.rbTrackAll.UseVisualStyleBackColor = true;
            // 
            // rbDeliveryOnlyIfRunning
            // 
            this.rbDeliveryOnlyIfRunning.AutoSize = true;
            this.rbDeliveryOnlyIfRunning.Checked = true;
            this.rbDeliveryOnlyIfRunning.Location = new System.Drawing.Point(11, 16);
            this.rbDeliveryOnlyIfRunning.Name = "rbDeliveryOnlyIfRunning";
            this.rbDeliveryOnlyIfRunning.Size = new System.Drawing.Size(97, 17);
            this.rbDeliveryOnlyIfRunning.TabIndex = 16;
            this.rbDeliveryOnlyIfRunning.TabStop = true;
            this.rbDeliveryOnlyIfRunning.Text = "Only if Running";
            this.rbDeliveryOnlyIfRunning.UseVisualStyleBackColor = true;
            // 
            // rbDeliveryAlways
            // 
            this.rbDeliveryAlways.AutoSize = true;
            this.rbDeliveryAlways.Location = new System.Drawing.Point(11, 40);
            this.rbDeliveryAlways.Name = "rbDeliveryAlways";
            this.rbDeliveryAlways.Size = new System.Drawing.Size(58, 17);
            this.rbDeliveryAlways.TabIndex = 15;
            this.rbDeliveryAlways.Text = "Always";
            this.rbDeliveryAlways.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddListDataEvent,
            this.miAddTransactionDataEvent,
            this.miEditDataEvent,
            this.miDeleteDataEvent});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(221, 92);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // miAddListDataEvent
            // 
            this.miAddListDataEvent.Name = "miAddListDataEvent";
            this.miAddListDataEvent.Size = new System.Drawing.Size(220, 22);
            this.miAddListDataEvent.Text = "Add List Data Event";
            this.miAddListDataEvent.Click += new System.EventHandler(this.miAddListDataEvent_Click);
            // 
            // miAddTransactionDataEvent
            // 
            this.miAddTransactionDataEvent.Name = "miAddTransactionDataEvent";
            this.miAddTransactionDataEvent.Size = new System.Drawing.Size(220, 22);
            this.miAddTransactionDataEvent.Text = "Add Transaction Data Event";
            this.miAddTransactionDataEvent.Click += new System.EventHandler(this.miAddTransactionDataEvent_Click);
            // 
            // miEditDataEvent
            // 
            this.miEditDataEvent.Name = "miEditDataEvent";
            this.miEditDataEvent.Size = new System.Drawing.Size(220, 22);
            this.miEditDataEvent.Text = "Edit Data Event";
            this.miEditDataEvent.Click += new System.EventHandler(this.miEditDataEvent_Click);
            // 
            // miDeleteDataEvent
            // 
            this.miDeleteDataEvent.Name = "miDeleteDataEvent";
            this.miDeleteDataEvent.Size = new System.Drawing.Size(220, 22);
            this.miDeleteDataEvent.Text = "Delete Data Event";
            this.miDeleteDataEvent.Click += new System.EventHandler(this.miDeleteDataEvent_Click);
            // 
            // gbDeliveryPolicy
            // 
            this.gbDeliveryPolicy.Controls.Add(this.rbDeliveryAlways);
            this.gbDeliveryPolicy.Controls.Add(this.rbDeliveryOnlyIfRunning);
            this.gbDeliveryPolicy.Location = new System.Drawing.Point(252, 12);
            this.gbDeliveryPolicy.Name = "gbDeliveryPolicy";
            this.gbDeliveryPolicy.Size = new System.Drawing.Size(200, 73);
            this.gbDeliveryPolicy.TabIndex = 18;
            this.gbDeliveryPolicy.TabStop = false;
            this.gbDeliveryPolicy.Text = "Delivery Policy";
            // 
            // gbTrackLostEvents
            // 
            this.gbTrackLostEvents.Controls.Add(this.rbTrackAll);
            this.gbTrackLostEvents.Controls.Add(this.rbTrackNone);
            this.gbTrackLostEvents.Location = new System.Drawing.Point(253, 91);
            this.gbTrackLostEvents.Name = "gbTrackLostEvents";
            this.gbTrackLostEvents.Size = new System.Drawing.Size(200, 74);
            this.gbTrackLostEvents.TabIndex = 19;
            this.gbTrackLostEvents.TabStop = false;
            this.gbTrackLostEvents.Text = "Track Lost Events";
            // 
            // gbDeliveryOwnEvents
            // 
            this.gbDeliveryOwnEvents.Controls.Add(this.rbDeliverOwnFalse);
            this.gbDeliveryOwnEvents.Controls.Add(this.rbDeliverOwnTrue);
            this.gbDeliveryOwnEvents.Location = new System.Drawing.Point(252, 171);
            this.gbDeliveryOwnEvents.Name = "gbDeliveryOwnEvents";
            this.gbDeliveryOwnEvents.Size = new System.Drawing.Size(200, 72);
            this.gbDeliveryOwnEvents.TabIndex = 20;
            this.gbDeliveryOwnEvents.TabStop = false;
            this.gbDeliveryOwnEvents.Text = "Delivery Own Events";
            // 
            // tbInstructions
            // 
            this.tbInstructions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInstructions.Location = new System.Drawing.Point(252, 271);
            this.tbInstructions.Multiline = true;
            this.tbInstructions.Name = "tbInstructions";
            this.tbInstructions.ReadOnly = true;
            this.tbInstructions.Size = new System.Drawing.Size(199, 123);
            this.tbInstructions.TabIndex = 21;
            this.tbInstructions.Text = "Right-click an element in the tree and the select the desired operation from the " +
                "context menu.";
            this.tbInstructions.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DataEventDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(463, 576);
            this.Controls.Add(this.tbInstructions);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.gbDeliveryOwnEvents);
            this.Controls.Add(this.gbTrackLostEvents);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.gbDeliveryPolicy);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.btFinish);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataEventDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QBFC Wizard - Data Events";
            this.Load += new System.EventHandler(this.DataEventDialog_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.gbDeliveryPolicy.ResumeLayout(false);
            this.gbDeliveryPolicy.PerformLayout();
            this.gbTrackLostEvents.ResumeLayout(false);
            this.gbTrackLostEvents.PerformLayout();
            this.gbDeliveryOwnEvents.ResumeLayout(false);
            this.gbDeliveryOwnEvents.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
