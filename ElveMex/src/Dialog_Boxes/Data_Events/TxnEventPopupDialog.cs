/*
 * Lets the user define a transaction event: one or more transaction types picked from a checked
 * list, plus at least one of the Add, Modify and Delete operations. Done is enabled only when both
 * kinds of choice are made. The constructor fills two maps, display text to event type and event
 * type to list position, then lists the text keys, so each position must agree with the index map.
 * CheckedEvents and Operations convert between the controls and enum arrays, and EventObj packs
 * both into a TxnEvent or loads one back. Every check change routes to setEnable, which keeps Done
 * in step.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ElveMex.Dialog_Boxes.Data_Events
{
	public class TxnEventPopupDialog : EventPopupDialogBase
	{
		/// <summary>
		/// Display text to event type; its keys are exactly the list items, so CheckedEvents can
		/// look up any checked text.
		/// </summary>
		private Dictionary<string, Interop.QBFC10.ENTxnEventType> _txnEventType = new Dictionary<string, Interop.QBFC10.ENTxnEventType>();
		/// <summary>
		/// Event type to list position, used only by the CheckedEvents setter; tetBill maps to 1
		/// because "Bill" is the second text added.
		/// </summary>
		private Dictionary<Interop.QBFC10.ENTxnEventType, int> _txnEventTypeIdx = new Dictionary<Interop.QBFC10.ENTxnEventType, int>();

		private System.ComponentModel.Container components = null;
		private CheckedListBox clbTxnEvents;
		private Label lbEvents;
		private CheckBox cbAdd;
		private CheckBox cbModify;
		private CheckBox cbDelete;
		private TextBox tbOperationsPrompt;
		private Button btDone;
        private Button btCancel;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.clbTxnEvents = new System.Windows.Forms.CheckedListBox();
            this.lbEvents = new System.Windows.Forms.Label();
            this.cbAdd = new System.Windows.Forms.CheckBox();
            this.cbModify = new System.Windows.Forms.CheckBox();
            this.cbDelete = new System.Windows.Forms.CheckBox();
            this.tbOperationsPrompt = new System.Windows.Forms.TextBox();
            this.btDone = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbTxnEvents
            // 
            this.clbTxnEvents.CheckOnClick = true;
            this.clbTxnEvents.FormattingEnabled = true;
            this.clbTxnEvents.Location = new System.Drawing.Point(28, 41);
            this.clbTxnEvents.Name = "clbTxnEvents";
            this.clbTxnEvents.Size = new System.Drawing.Size(252, 94);
            this.clbTxnEvents.TabIndex = 0;
            this.clbTxnEvents.SelectedIndexChanged += new System.EventHandler(this.clbTxnEvents_SelectedIndexChanged);
            this.clbTxnEvents.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbTxnEvents_ItemCheck);
            // 
            // lbEvents
            // 
            this.lbEvents.AutoSize = true;
            this.lbEvents.Location = new System.Drawing.Point(12, 21);
            this.lbEvents.Name = "lbEvents";
            this.lbEvents.Size = new System.Drawing.Size(76, 13);
            this.lbEvents.TabIndex = 1;
            this.lbEvents.Text = "Select Events:";
            // 
            // cbAdd
            // 
            this.cbAdd.AutoSize = true;
            this.cbAdd.Location = new System.Drawing.Point(28, 186);
            this.cbAdd.Name = "cbAdd";
            this.cbAdd.Size = new System.Drawing.Size(45, 17);
            this.cbAdd.TabIndex = 2;
            this.cbAdd.Text = "Add";
            this.cbAdd.UseVisualStyleBackColor = true;
            this.cbAdd.CheckedChanged += new System.EventHandler(this.cbAdd_CheckedChanged);
            // 
            // cbModify
            // 
            this.cbModify.AutoSize = true;
            this.cbModify.Location = new System.Drawing.Point(28, 209);
            this.cbModify.Name = "cbModify";
            this.cbModify.Size = new System.Drawing.Size(57, 17);
            this.cbModify.TabIndex = 3;
            this.cbModify.Text = "Modify";
            this.cbModify.UseVisualStyleBackColor = true;
            this.cbModify.CheckedChanged += new System.EventHandler(this.cbModify_CheckedChanged);
            // 
            // cbDelete
            // 
            this.cbDelete.AutoSize = true;
            this.cbDelete.Location = new System.Drawing.Point(28, 232);
            this.cbDelete.Name = "cbDelete";
            this.cbDelete.Size = new System.Drawing.Size(57, 17);
            this.cbDelete.TabIndex = 4;
            this.cbDelete.Text = "Delete";
            this.cbDelete.UseVisualStyleBackColor = true;
            this.cbDelete.CheckedChanged += new System.EventHandler(this.cbDelete_CheckedChanged);
            // 
            // tbOperationsPrompt
            // 
            this.tbOperationsPrompt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOperationsPrompt.Location = new System.Drawing.Point(15, 146);
            this.tbOperationsPrompt.Multiline = true;
            this.tbOperationsPrompt.Name = "tbOperationsPrompt";
            this.tbOperationsPrompt.ReadOnly = true;
            this.tbOperationsPrompt.Size = new System.Drawing.Size(265, 34);
            this.tbOperationsPrompt.TabIndex = 6;
            this.tbOperationsPrompt.Text = "Select the types of operation for which you want to monitor events (at least one" +
                " is required):";
            // 
            // btDone
            // 
            this.btDone.Enabled = false;
            this.btDone.Location = new System.Drawing.Point(68, 266);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(75, 23);
            this.btDone.TabIndex = 7;
            this.btDone.Text = "Done";
            this.btDone.UseVisualStyleBackColor = true;
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(149, 266);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // TxnEventPopupDialog
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(292, 301);
            this.ControlBox = false;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btDone);
            this.Controls.Add(this.tbOperationsPrompt);
            this.Controls.Add(this.cbDelete);
            this.Controls.Add(this.cbModify);
            this.Controls.Add(this.cbAdd);
            this.Controls.Add(this.lbEvents);
            this.Controls.Add(this.clbTxnEvents);
            this.Name = "TxnEventPopupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transaction Event Definition";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public TxnEventPopupDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The indexer overwrites a repeated key silently, whereas Add on the index map below
            // throws ArgumentException on a repeated event type.
            _txnEventType["AR Refund Credit Card"] = Interop.QBFC10.ENTxnEventType.tetARRefundCreditCard;
            _txnEventType["Bill"] = Interop.QBFC10.ENTxnEventType.tetBill;
            _txnEventType["Bill Payment Check"] = Interop.QBFC10.ENTxnEventType.tetBillPaymentCheck;
            _txnEventType["Bill Payment Credit Card"] = Interop.QBFC10.ENTxnEventType.tetBillPaymentCreditCard;
            _txnEventType["Charge"] = Interop.QBFC10.ENTxnEventType.tetCharge;
            _txnEventType["Check"] = Interop.QBFC10.ENTxnEventType.tetCheck;
            _txnEventType["Credit Card Charge"] = Interop.QBFC10.ENTxnEventType.tetCreditCardCharge;
            _txnEventType["Credit Card Credit"] = Interop.QBFC10.ENTxnEventType.tetCreditCardCredit;
            _txnEventType["Credit Memo"] = Interop.QBFC10.ENTxnEventType.tetCreditMemo;
            _txnEventType["Deposit"] = Interop.QBFC10.ENTxnEventType.tetDeposit;
            _txnEventType["Estimate"] = Interop.QBFC10.ENTxnEventType.tetEstimate;
            _txnEventType["Inventory Adjustment"] = Interop.QBFC10.ENTxnEventType.tetInventoryAdjustment;
            _txnEventType["Invoice"] = Interop.QBFC10.ENTxnEventType.tetInvoice;
            _txnEventType["Item Receipt"] = Interop.QBFC10.ENTxnEventType.tetItemReceipt;
            _txnEventType["Journal Entry"] = Interop.QBFC10.ENTxnEventType.tetJournalEntry;
            _txnEventType["Purchase Order"] = Interop.QBFC10.ENTxnEventType.tetPurchaseOrder;
            _txnEventType["Receive Payment"] = Interop.QBFC10.ENTxnEventType.tetReceivePayment;
            _txnEventType["Sales Order"] = Interop.QBFC10.ENTxnEventType.tetSalesOrder;
            _txnEventType["Sales Receipt"] = Interop.QBFC10.ENTxnEventType.tetSalesReceipt;
            _txnEventType["Sales Tax Payment Check"] = Interop.QBFC10.ENTxnEventType.tetSalesTaxPaymentCheck;
            _txnEventType["Time Tracking"] = Interop.QBFC10.ENTxnEventType.tetTimeTracking;
            _txnEventType["Vendor Credit"] = Interop.QBFC10.ENTxnEventType.tetVendorCredit;

            // Positions follow the order the texts were added above, which is the order
            // initListBox lists them in as long as Keys yields entries in insertion order; adding
            // or reordering a type means changing both maps together.
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetARRefundCreditCard , 0);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetBill, 1);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetBillPaymentCheck, 2);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetBillPaymentCreditCard, 3);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetCharge, 4);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetCheck, 5);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetCreditCardCharge, 6);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetCreditCardCredit, 7);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetCreditMemo, 8);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetDeposit, 9);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetEstimate, 10);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetInventoryAdjustment, 11);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetInvoice, 12);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetItemReceipt, 13);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetJournalEntry, 14);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetPurchaseOrder, 15);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetReceivePayment, 16);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetSalesOrder, 17);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetSalesReceipt, 18);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetSalesTaxPaymentCheck, 19);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetTimeTracking, 20);
            _txnEventTypeIdx.Add(Interop.QBFC10.ENTxnEventType.tetVendorCredit, 21);
            // Runs last because it reads the filled text map.
            initListBox();
        }

        /// <summary>
        /// The default constructor builds the list first, then the EventObj setter checks the
        /// stored types and operations.
        /// </summary>
        public TxnEventPopupDialog(TxnEvent txnEvent)
            : this()
        {
            EventObj = txnEvent;
        }

        private void initListBox()
        {
            foreach (string key in _txnEventType.Keys)
            {
                clbTxnEvents.Items.Add(key);
            }
        }

        /// <summary>
        /// The getter sizes the array to the checked count and maps each checked text back through
        /// the text map, in list order: checking "Check" then "Bill" yields [tetBill, tetCheck].
        /// The setter only adds checks and never clears existing ones; a type absent from the index
        /// map throws KeyNotFoundException.
        /// </summary>
        public Interop.QBFC10.ENTxnEventType[] CheckedEvents
        {
            get
            {
                Interop.QBFC10.ENTxnEventType[] val = new Interop.QBFC10.ENTxnEventType[clbTxnEvents.CheckedItems.Count];
                int i = 0;
                foreach (string sText in clbTxnEvents.CheckedItems)
                {
                    val[i++] = _txnEventType[sText];
                }
                return val;
            }
            set
            {
                foreach (Interop.QBFC10.ENTxnEventType setItemTxnEventType in value)
                {
                    clbTxnEvents.SetItemChecked(_txnEventTypeIdx[setItemTxnEventType], true);
                }
            }
        }
       
        public override string[] getCheckedEventsText()
        {
            // Copies the checked texts into a string array, which is empty when nothing is
            // checked.
            return new ArrayList(clbTxnEvents.CheckedItems).ToArray(typeof(string)) as string[];
        }

        /// <summary>
        /// Names come out in the fixed order Add, Delete, Modify, whatever order the boxes were
        /// ticked in.
        /// </summary>
        public override string[] getCheckedOperations()
        {
            ArrayList val = new ArrayList();
            if (cbAdd.Checked)
                val.Add("Add");
            if (cbDelete.Checked)
                val.Add("Delete");
            if (cbModify.Checked)
                val.Add("Modify");
            return val.ToArray(typeof(string)) as string[];
        }
        /// <summary>
        /// The getter uses the same Add, Delete, Modify order as getCheckedOperations. The setter
        /// clears all three boxes before applying the array, so it replaces rather than merges.
        /// Values other than the three operations are ignored, and each box that changes state runs
        /// setEnable through its CheckedChanged handler.
        /// </summary>
        public Interop.QBFC10.ENTxnEventOperation[] Operations
        {
            get
            {
                ArrayList val = new ArrayList();
                if (cbAdd.Checked)
                    val.Add(Interop.QBFC10.ENTxnEventOperation.teoAdd);
                if (cbDelete.Checked)
                    val.Add(Interop.QBFC10.ENTxnEventOperation.teoDelete);
                if (cbModify.Checked)
                    val.Add(Interop.QBFC10.ENTxnEventOperation.teoModify);
                return val.ToArray(typeof(Interop.QBFC10.ENTxnEventOperation)) as Interop.QBFC10.ENTxnEventOperation[];
            }
            set
            {
                cbModify.Checked = false;
                cbAdd.Checked = false;
                cbDelete.Checked = false;
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] == Interop.QBFC10.ENTxnEventOperation.teoAdd)
                        cbAdd.Checked = true;
                    else if (value[i] == Interop.QBFC10.ENTxnEventOperation.teoDelete)
                        cbDelete.Checked = true;
                    else if (value[i] == Interop.QBFC10.ENTxnEventOperation.teoModify)
                        cbModify.Checked = true;
                }
            }
        }
        /// <summary>
        /// Each get builds a new TxnEvent from the current controls; the setter casts, so any
        /// IEventBase other than TxnEvent throws InvalidCastException.
        /// </summary>
        public override IEventBase EventObj
        {
            get
            {
                return new TxnEvent(CheckedEvents, Operations);
            }
            set
            {
                TxnEvent txnEvent = (TxnEvent)value;
                // Types are checked before operations, so the setEnable calls raised by the
                // operation boxes already count the checked types.
                CheckedEvents = txnEvent.EventType;
                Operations = txnEvent.EventOperation;
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cbDelete_CheckedChanged(object sender, EventArgs e)
        {
            setEnable();
        }

        private void cbModify_CheckedChanged(object sender, EventArgs e)
        {
            setEnable();
        }

        private void cbAdd_CheckedChanged(object sender, EventArgs e)
        {
            setEnable();
        }

        /// <summary>
        /// Done is enabled only when at least one operation box and at least one transaction type
        /// are checked; every other combination, including an empty list, disables it.
        /// </summary>
        private void setEnable()
        {
            if (cbAdd.Checked || cbModify.Checked || cbDelete.Checked)
            {
                if (clbTxnEvents.CheckedItems.Count > 0)
                {
                    btDone.Enabled = true;
                    return;
                }
            }
            btDone.Enabled = false;
        }

        /// <summary>
        /// Selection changes also re-evaluate Done, alongside the deferred ItemCheck path.
        /// </summary>
        private void clbTxnEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            setEnable();
        }

        /// <summary>
        /// A check can change without the selection (Space on the selected item). ItemCheck comes
        /// before the new state is set, so Done is re-evaluated once it is. Before the popup is
        /// shown, the EventObj setter leaves Done right itself.
        /// </summary>
        private void clbTxnEvents_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // BeginInvoke needs a window handle and throws InvalidOperationException without one,
            // hence the IsHandleCreated guard.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(setEnable));
        }
    }
}
