/*
 * Extends EnableBox with a checked list of QBFC enabled-if conditions that a caller can read or
 * load as ENEnabledIf arrays. The constructor runs the base constructor and fills a
 * text-to-condition map and a condition-to-position map. It then adds the texts to the base
 * class's settings box, so list position and index map must agree. getCheckedItems maps checked
 * texts back to conditions; setCheckedItems clears the box through the base class and checks by
 * position.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ElveMex
{
	public class EnableIfBox : EnableBox
	{
        /// <summary>
        /// Display text to condition; its keys are the only texts added to the settings box.
        /// </summary>
        private Dictionary<string, Interop.QBFC10.ENEnabledIf> _qualifier = new Dictionary<string, Interop.QBFC10.ENEnabledIf>();
        /// <summary>
        /// Condition to list position, read only by setCheckedItems.
        /// </summary>
        private Dictionary<Interop.QBFC10.ENEnabledIf, int> _qualifierIdx = new Dictionary<Interop.QBFC10.ENEnabledIf, int>();

		private System.ComponentModel.Container components = null;

		public EnableIfBox(int nTabIdx, string sLabel) : base(nTabIdx, sLabel)
		{
			InitializeComponent();
			// Add throws ArgumentException if a text is repeated, so each label must be unique.
			this._qualifier.Add("Accountant Copy Exists", Interop.QBFC10.ENEnabledIf.eiAccountantCopyExists);
			this._qualifier.Add("Assembly Items Enabled", Interop.QBFC10.ENEnabledIf.eiAssemblyItemsEnabled);
			this._qualifier.Add("Classes Enabled", Interop.QBFC10.ENEnabledIf.eiClassesEnabled);
			this._qualifier.Add("Estimates Enabled", Interop.QBFC10.ENEnabledIf.eiEstimatesEnabled);
			this._qualifier.Add("Has Customers", Interop.QBFC10.ENEnabledIf.eiHasCustomers);
			this._qualifier.Add("Has Vendors", Interop.QBFC10.ENEnabledIf.eiHasVendors);
			this._qualifier.Add("Inventory Enabled", Interop.QBFC10.ENEnabledIf.eiInventoryEnabled);
			this._qualifier.Add("IsAccountant Copy", Interop.QBFC10.ENEnabledIf.eiIsAccountantCopy);
			this._qualifier.Add("Multi User Mode", Interop.QBFC10.ENEnabledIf.eiIsMultiUser);
			this._qualifier.Add("Payroll Enabled", Interop.QBFC10.ENEnabledIf.eiPayrollEnabled);
			this._qualifier.Add("Price Levels Enabled", Interop.QBFC10.ENEnabledIf.eiPriceLevelsEnabled);
			this._qualifier.Add("Sales Orders Enabled", Interop.QBFC10.ENEnabledIf.eiSalesOrdersEnabled);
			this._qualifier.Add("Sales Tax Enabled", Interop.QBFC10.ENEnabledIf.eiSalesTaxEnabled);
			this._qualifier.Add("Time Tracking Enabled", Interop.QBFC10.ENEnabledIf.eiTimeTrackingEnabled);
			
			// Positions follow the order the texts were added above: "Multi User Mode" is the
			// ninth text, so eiIsMultiUser maps to 8.
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiAccountantCopyExists, 0);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiAssemblyItemsEnabled, 1);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiClassesEnabled, 2);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiEstimatesEnabled, 3);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiHasCustomers, 4);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiHasVendors, 5);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiInventoryEnabled, 6);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiIsAccountantCopy, 7);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiIsMultiUser, 8);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiPayrollEnabled, 9);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiPriceLevelsEnabled,10);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiSalesOrdersEnabled,11);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiSalesTaxEnabled,12);
			this._qualifierIdx.Add(Interop.QBFC10.ENEnabledIf.eiTimeTrackingEnabled,13);
			
			// Runs after both maps are filled; the settings box comes from the base class.
			this.initListBox();
		}

		private void initListBox()
		{
            foreach(string key in this._qualifier.Keys)
			{
				this.getSettingsBox().Items.Add(key);
			}
		}

		/// <summary>
		/// Sized to the checked count and filled in list order, so an empty selection gives an
		/// empty array rather than null.
		/// </summary>
		public Interop.QBFC10.ENEnabledIf[] getCheckedItems()
		{
			Interop.QBFC10.ENEnabledIf[] val = new Interop.QBFC10.ENEnabledIf[this.getSettingsBox().CheckedItems.Count];
			int i = 0;
			foreach(string sText in this.getSettingsBox().CheckedItems)
			{
				val[i++] = this._qualifier[sText];
			}
			return val;
		}
		public void setCheckedItems(Interop.QBFC10.ENEnabledIf[] val)
		{
            // Checks exactly the given conditions: those of the item shown before are cleared. A
            // condition missing from _qualifierIdx throws KeyNotFoundException.
            this.clearSettings();
            foreach (Interop.QBFC10.ENEnabledIf setItemEnabledIf in val)
            {
                this.getSettingsBox().SetItemChecked(this._qualifierIdx[setItemEnabledIf], true);
            }
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then defers to the base
		/// class.
		/// </summary>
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
            components = new Container();
		}
		#endregion
	}
}
