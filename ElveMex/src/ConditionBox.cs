using System;
using Interop.QBFC10;

namespace ElveMex
{
    /// <summary>
    /// EnableIfBox's twins: the same fourteen conditions in the same order, each mapped to a value
    /// of the box's own condition enum.
    /// </summary>
    public class ConditionBox<TCondition> : EnableBox
    {
        private static readonly string[] _texts =
        {
            "Accountant Copy Exists", "Assembly Items Enabled", "Classes Enabled", "Estimates Enabled",
            "Has Customers", "Has Vendors", "Inventory Enabled", "IsAccountant Copy", "Multi User Mode",
            "Payroll Enabled", "Price Levels Enabled", "Sales Orders Enabled", "Sales Tax Enabled",
            "Time Tracking Enabled"
        };

        /// <summary>
        /// The condition of each list text, in the order of the list.
        /// </summary>
        private TCondition[] _conditions;

        /// <param name="conditions">One condition per text, in the order of the texts.</param>
        protected ConditionBox(int nTabIdx, string sLabel, params TCondition[] conditions) : base(nTabIdx, sLabel)
        {
            _conditions = conditions;
            getSettingsBox().Items.AddRange(_texts);
        }

        public TCondition[] getCheckedItems()
        {
            TCondition[] val = new TCondition[getSettingsBox().CheckedIndices.Count];
            int i = 0;
            foreach (int idx in getSettingsBox().CheckedIndices)
            {
                val[i++] = _conditions[idx];
            }
            return val;
        }

        /// <summary>
        /// Checks exactly the given conditions and clears the others.
        /// </summary>
        public void setCheckedItems(TCondition[] val)
        {
            clearSettings();
            foreach (TCondition condition in val)
            {
                getSettingsBox().SetItemChecked(Array.IndexOf(_conditions, condition), true);
            }
        }
    }

    /// <summary>
    /// Settings box for the conditions under which a menu item is visible.
    /// </summary>
    public class VisibleIfBox : ConditionBox<ENVisibleIf>
    {
        public VisibleIfBox(int nTabIdx, string sLabel) : base(nTabIdx, sLabel,
            ENVisibleIf.viAccountantCopyExists, ENVisibleIf.viAssemblyItemsEnabled,
            ENVisibleIf.viClassesEnabled, ENVisibleIf.viEstimatesEnabled,
            ENVisibleIf.viHasCustomers, ENVisibleIf.viHasVendors,
            ENVisibleIf.viInventoryEnabled, ENVisibleIf.viIsAccountantCopy,
            ENVisibleIf.viIsMultiUser, ENVisibleIf.viPayrollEnabled,
            ENVisibleIf.viPriceLevelsEnabled, ENVisibleIf.viSalesOrdersEnabled,
            ENVisibleIf.viSalesTaxEnabled, ENVisibleIf.viTimeTrackingEnabled)
        {
        }
    }

    /// <summary>
    /// Settings box for the conditions under which a menu item is hidden.
    /// </summary>
    public class VisibleIfNotBox : ConditionBox<ENVisibleIfNot>
    {
        public VisibleIfNotBox(int nTabIdx, string sLabel) : base(nTabIdx, sLabel,
            ENVisibleIfNot.vinAccountantCopyExists, ENVisibleIfNot.vinAssemblyItemsEnabled,
            ENVisibleIfNot.vinClassesEnabled, ENVisibleIfNot.vinEstimatesEnabled,
            ENVisibleIfNot.vinHasCustomers, ENVisibleIfNot.vinHasVendors,
            ENVisibleIfNot.vinInventoryEnabled, ENVisibleIfNot.vinIsAccountantCopy,
            ENVisibleIfNot.vinIsMultiUser, ENVisibleIfNot.vinPayrollEnabled,
            ENVisibleIfNot.vinPriceLevelsEnabled, ENVisibleIfNot.vinSalesOrdersEnabled,
            ENVisibleIfNot.vinSalesTaxEnabled, ENVisibleIfNot.vinTimeTrackingEnabled)
        {
        }
    }

    /// <summary>
    /// Settings box for the conditions under which a menu item is disabled.
    /// </summary>
    public class EnableIfNotBox : ConditionBox<ENEnabledIfNot>
    {
        public EnableIfNotBox(int nTabIdx, string sLabel) : base(nTabIdx, sLabel,
            ENEnabledIfNot.einAccountantCopyExists, ENEnabledIfNot.einAssemblyItemsEnabled,
            ENEnabledIfNot.einClassesEnabled, ENEnabledIfNot.einEstimatesEnabled,
            ENEnabledIfNot.einHasCustomers, ENEnabledIfNot.einHasVendors,
            ENEnabledIfNot.einInventoryEnabled, ENEnabledIfNot.einIsAccountantCopy,
            ENEnabledIfNot.einIsMultiUser, ENEnabledIfNot.einPayrollEnabled,
            ENEnabledIfNot.einPriceLevelsEnabled, ENEnabledIfNot.einSalesOrdersEnabled,
            ENEnabledIfNot.einSalesTaxEnabled, ENEnabledIfNot.einTimeTrackingEnabled)
        {
        }
    }
}
