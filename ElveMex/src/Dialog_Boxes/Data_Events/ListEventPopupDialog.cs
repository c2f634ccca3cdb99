/*
 * Lets the user pick which list types to watch and which operations on them, and converts those
 * choices to and from a ListEvent. The constructor fills two lookup tables and then the checked
 * list box: display names are the list items, and enum values map back to item positions. Reading
 * EventObj builds a ListEvent from the current checks, and assigning it pushes a ListEvent's types
 * and operations into the controls. Every checkbox or list change calls setEnable, which enables
 * Done only while at least one event and one operation are checked.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using Interop.QBFC10;

namespace ElveMex.Dialog_Boxes.Data_Events
{
    public partial class ListEventPopupDialog : EventPopupDialogBase
    {
        /// <summary>
        /// Runs the default constructor first, so both tables and all list items exist before the
        /// EventObj setter applies the given event's choices.
        /// </summary>
        public ListEventPopupDialog(ListEvent listEvent)
            : this()
        {
            this.EventObj = listEvent;
        }

        //map event name to ENListEventType
        private Dictionary<String, ENListEventType> _listEventType = new Dictionary<String, ENListEventType>();
        //map ENListEventType to checked list box index
        private Dictionary<ENListEventType, int> _listEventTypeIdx = new Dictionary<ENListEventType, int>();

        /// <summary>
        /// Order matters here: names go into the list box in the order they were put into
        /// _listEventType, and each number in _listEventTypeIdx must be that name's position, so a
        /// new type needs an entry in both tables at matching places.
        /// </summary>
        public ListEventPopupDialog()
        {
            InitializeComponent();

            _listEventType["Account"] = ENListEventType.letAccount;
            _listEventType["Class"] = ENListEventType.letClass;
            _listEventType["Customer"] = ENListEventType.letCustomer;
            _listEventType["Customer Message"] = ENListEventType.letCustomerMsg;
            _listEventType["Customer Type"] = ENListEventType.letCustomerType;
            _listEventType["Date Driven Terms"] = ENListEventType.letDateDrivenTerms;
            _listEventType["Employees"] = ENListEventType.letEmployee;
            _listEventType["Item Discount"] = ENListEventType.letItemDiscount;
            _listEventType["Item Fixed Asset"] = ENListEventType.letItemFixedAsset;
            _listEventType["Item Group"] = ENListEventType.letItemGroup;
            _listEventType["Item Inventory"] = ENListEventType.letItemInventory;
            _listEventType["Item Inventory Assembly"] =
            ENListEventType.letItemInventoryAssembly;
            _listEventType["Item Non-Inventory"] =
            ENListEventType.letItemNonInventory;
            _listEventType["Item Other Charge"] = ENListEventType.letItemOtherCharge;
            _listEventType["Item Payment"] = ENListEventType.letItemPayment;
            _listEventType["Item Sales Tax"] = ENListEventType.letItemSalesTax;
            _listEventType["Item Sales Tax Group"] = ENListEventType.letItemSalesTaxGroup;
            _listEventType["Item Service"] = ENListEventType.letItemService;
            _listEventType["Item Subtotal"] = ENListEventType.letItemSubtotal;
            _listEventType["Job Type"] = ENListEventType.letJobType;
            _listEventType["Other name"] = ENListEventType.letOtherName;
            _listEventType["Payment Method"] = ENListEventType.letPaymentMethod;
            _listEventType["Price Level"] = ENListEventType.letPriceLevel;
            _listEventType["Sales Rep"] = ENListEventType.letSalesRep;
            _listEventType["Sales Tax Code"] = ENListEventType.letSalesTaxCode;
            _listEventType["Ship Method"] = ENListEventType.letShipMethod;
            _listEventType["Standard Terms"] = ENListEventType.letStandardTerms;
            _listEventType["To do"] = ENListEventType.letToDo;
            _listEventType["Vendor"] = ENListEventType.letVendor;
            _listEventType["Vendor Type"] = ENListEventType.letVendorType;

            // Add throws on a duplicate key, unlike the indexer used above, so listing a type
            // twice here fails during construction.
            _listEventTypeIdx.Add(ENListEventType.letAccount, 0);
            _listEventTypeIdx.Add(ENListEventType.letClass, 1);
            _listEventTypeIdx.Add(ENListEventType.letCustomer, 2);
            _listEventTypeIdx.Add(ENListEventType.letCustomerMsg, 3);
            _listEventTypeIdx.Add(ENListEventType.letCustomerType, 4);
            _listEventTypeIdx.Add(ENListEventType.letDateDrivenTerms, 5);
            _listEventTypeIdx.Add(ENListEventType.letEmployee, 6);
            _listEventTypeIdx.Add(ENListEventType.letItemDiscount, 7);
            _listEventTypeIdx.Add(ENListEventType.letItemFixedAsset, 8);
            _listEventTypeIdx.Add(ENListEventType.letItemGroup, 9);
            _listEventTypeIdx.Add(ENListEventType.letItemInventory, 10);
            _listEventTypeIdx.Add(ENListEventType.letItemInventoryAssembly, 11);
            _listEventTypeIdx.Add(ENListEventType.letItemNonInventory, 12);
            _listEventTypeIdx.Add(ENListEventType.letItemOtherCharge, 13);
            _listEventTypeIdx.Add(ENListEventType.letItemPayment, 14);
            _listEventTypeIdx.Add(ENListEventType.letItemSalesTax, 15);
            _listEventTypeIdx.Add(ENListEventType.letItemSalesTaxGroup, 16);
            _listEventTypeIdx.Add(ENListEventType.letItemService, 17);
            _listEventTypeIdx.Add(ENListEventType.letItemSubtotal, 18);
            _listEventTypeIdx.Add(ENListEventType.letJobType, 19);
            _listEventTypeIdx.Add(ENListEventType.letOtherName, 20);
            _listEventTypeIdx.Add(ENListEventType.letPaymentMethod, 21);
            _listEventTypeIdx.Add(ENListEventType.letPriceLevel, 22);
            _listEventTypeIdx.Add(ENListEventType.letSalesRep, 23);
            _listEventTypeIdx.Add(ENListEventType.letSalesTaxCode, 24);
            _listEventTypeIdx.Add(ENListEventType.letShipMethod, 25);
            _listEventTypeIdx.Add(ENListEventType.letStandardTerms, 26);
            _listEventTypeIdx.Add(ENListEventType.letToDo, 27);
            _listEventTypeIdx.Add(ENListEventType.letVendor, 28);
            _listEventTypeIdx.Add(ENListEventType.letVendorType, 29);

            initListBox();
        }

        /// <summary>
        /// Adds one item per display name, in the order the names were entered; the names
        /// themselves are the items that CheckedEvents later looks up.
        /// </summary>
        private void initListBox()
        {
            foreach (String key in _listEventType.Keys)
            {
                clbListEvents.Items.Add(key);
            }
        }

        /// <summary>
        /// Reading goes through the name table, writing through the index table.
        /// </summary>
        public ENListEventType[] CheckedEvents
        {
            get
            {
                // Sized from the checked count, e.g. three checked items give a three-element
                // array in list order; none checked gives an empty array.
                ENListEventType[] selectedItems = new
                ENListEventType[clbListEvents.CheckedItems.Count];
                int i = 0;
                foreach (String s in clbListEvents.CheckedItems)
                {
                    selectedItems[i++] = _listEventType[s];
                }
                return selectedItems;
            }
            set
            {
                // Only checks items and never unchecks them, so earlier checks stay; a type
                // missing from _listEventTypeIdx throws KeyNotFoundException.
                foreach (ENListEventType type in value)
                {
                    clbListEvents.SetItemChecked(
                    _listEventTypeIdx[type], true);
                }
            }
        }

        public ENListEventOperation[] Operations
        {
            get
            {
                // Results come out in the fixed order Add, Delete, Merge, Modify whatever order
                // they were set in, e.g. Modify and Add checked give [leoAdd, leoModify].
                ArrayList selectedOps = new ArrayList();
                if (cbAdd.Checked) selectedOps.Add(ENListEventOperation.leoAdd);
                if (cbDelete.Checked) selectedOps.Add(ENListEventOperation.leoDelete);
                if (cbMerge.Checked) selectedOps.Add(ENListEventOperation.leoMerge);
                if (cbModify.Checked) selectedOps.Add(ENListEventOperation.leoModify);
                return (ENListEventOperation[])selectedOps.ToArray(typeof(ENListEventOperation));
            }// get

            set
            {
                // Clearing first makes the boxes reflect only the given array; each box turned on
                // raises CheckedChanged and so calls setEnable.
                cbAdd.Checked = false;
                cbDelete.Checked = false;
                cbMerge.Checked = false;
                cbModify.Checked = false;

                // A duplicate value just re-checks the same box; values other than these four are
                // ignored.
                for (int i = 0; i < value.Length; ++i)
                {
                    if (ENListEventOperation.leoAdd == value[i])
                        cbAdd.Checked = true;
                    else if (ENListEventOperation.leoDelete == value[i])
                        cbDelete.Checked = true;
                    else if (ENListEventOperation.leoMerge == value[i])
                        cbMerge.Checked = true;
                    else if (ENListEventOperation.leoModify == value[i])
                        cbModify.Checked = true;
                }//for
            }
        }

        //interface methods implementations

        public override String[] getCheckedEventsText()
        {
            // Returns the display names, not enum values, of the checked events in list order.
            return (String[])(new ArrayList(clbListEvents.CheckedItems)).ToArray(typeof(String));
        }

        /// <summary>
        /// Uses the same Add, Delete, Merge, Modify order as the Operations getter, so the text and
        /// enum arrays line up position by position.
        /// </summary>
        public override String[] getCheckedOperations()
        {
            ArrayList operationsArray = new ArrayList();
            if (cbAdd.Checked) operationsArray.Add("Add");
            if (cbDelete.Checked) operationsArray.Add("Delete");
            if (cbMerge.Checked) operationsArray.Add("Merge");
            if (cbModify.Checked) operationsArray.Add("Modify");
            return (String[])operationsArray.ToArray(typeof(String));
        }

        /// <summary>
        /// Each read builds a new ListEvent from fresh arrays, so later changes to a returned
        /// object do not update the checkboxes.
        /// </summary>
        public override IEventBase EventObj
        {
            get
            {
                return new ListEvent(CheckedEvents, Operations);
            }

            set
            {
                // The value must be a ListEvent or the cast throws InvalidCastException. Events
                // are applied before operations so the setEnable calls raised by the checkbox
                // changes already see the checked events and can enable Done.
                CheckedEvents = ((ListEvent)value).EventType;
                Operations = ((ListEvent)value).EventOperation;
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // Sets OK before closing so the caller can tell Done from Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Repeats the Cancel result the designer also puts on the button, so both the button
            // and Escape end with Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// CheckedChanged fires after the box has changed, so setEnable reads the new state.
        /// </summary>
        private void cbMerge_CheckedChanged(object sender, EventArgs e)
        {
            setEnable();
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

        private void clbListEvents_SelectedValueChanged(object sender, EventArgs e)
        {
            setEnable();
        }

        /// <summary>
        /// A check can change without the selection (Space on the selected event). ItemCheck comes
        /// before the new state is set, so Done is re-evaluated once it is. Before the popup is
        /// shown, the EventObj setter leaves Done right itself.
        /// </summary>
        private void clbListEvents_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // BeginInvoke needs a window handle and throws InvalidOperationException without one,
            // hence the check.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(setEnable));
        }

        /// <summary>
        /// Done needs at least one operation and one checked event: Add with no events leaves it
        /// disabled, while Merge with one event enables it.
        /// </summary>
        private void setEnable()
        {
            if ((cbAdd.Checked || cbModify.Checked || cbMerge.Checked||cbDelete.Checked) &&
            ((clbListEvents.CheckedItems.Count > 0)))
            {
                btDone.Enabled = true;
            }
            else
            {
                btDone.Enabled = false;
            }
        }
    }
}
