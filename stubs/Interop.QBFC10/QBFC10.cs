// Stand-in for the QuickBooks SDK interop (QBFC 10), which no registry serves: only the enums and
// members that ElveMex names. The wizard shows them and writes their names into generated code.
namespace Interop.QBFC10
{
    public enum ENAddToMenu
    {
        atmFile,
        atmCompany,
        atmCustomers,
        atmVendors,
        atmEmployees,
        atmBanking
    }

    public enum ENEnabledIf
    {
        eiAccountantCopyExists,
        eiAssemblyItemsEnabled,
        eiClassesEnabled,
        eiEstimatesEnabled,
        eiHasCustomers,
        eiHasVendors,
        eiInventoryEnabled,
        eiIsAccountantCopy,
        eiIsMultiUser,
        eiPayrollEnabled,
        eiPriceLevelsEnabled,
        eiSalesOrdersEnabled,
        eiSalesTaxEnabled,
        eiTimeTrackingEnabled
    }

    public enum ENEnabledIfNot
    {
        einAccountantCopyExists,
        einAssemblyItemsEnabled,
        einClassesEnabled,
        einEstimatesEnabled,
        einHasCustomers,
        einHasVendors,
        einInventoryEnabled,
        einIsAccountantCopy,
        einIsMultiUser,
        einPayrollEnabled,
        einPriceLevelsEnabled,
        einSalesOrdersEnabled,
        einSalesTaxEnabled,
        einTimeTrackingEnabled
    }

    public enum ENVisibleIf
    {
        viAccountantCopyExists,
        viAssemblyItemsEnabled,
        viClassesEnabled,
        viEstimatesEnabled,
        viHasCustomers,
        viHasVendors,
        viInventoryEnabled,
        viIsAccountantCopy,
        viIsMultiUser,
        viPayrollEnabled,
        viPriceLevelsEnabled,
        viSalesOrdersEnabled,
        viSalesTaxEnabled,
        viTimeTrackingEnabled
    }

    public enum ENVisibleIfNot
    {
        vinAccountantCopyExists,
        vinAssemblyItemsEnabled,
        vinClassesEnabled,
        vinEstimatesEnabled,
        vinHasCustomers,
        vinHasVendors,
        vinInventoryEnabled,
        vinIsAccountantCopy,
        vinIsMultiUser,
        vinPayrollEnabled,
        vinPriceLevelsEnabled,
        vinSalesOrdersEnabled,
        vinSalesTaxEnabled,
        vinTimeTrackingEnabled
    }

    public enum ENListEventType
    {
        letAccount,
        letClass,
        letCustomer,
        letCustomerMsg,
        letCustomerType,
        letDateDrivenTerms,
        letEmployee,
        letItemDiscount,
        letItemFixedAsset,
        letItemGroup,
        letItemInventory,
        letItemInventoryAssembly,
        letItemNonInventory,
        letItemOtherCharge,
        letItemPayment,
        letItemSalesTax,
        letItemSalesTaxGroup,
        letItemService,
        letItemSubtotal,
        letJobType,
        letOtherName,
        letPaymentMethod,
        letPriceLevel,
        letSalesRep,
        letSalesTaxCode,
        letShipMethod,
        letStandardTerms,
        letToDo,
        letVendor,
        letVendorType
    }

    public enum ENListEventOperation
    {
        leoAdd,
        leoDelete,
        leoMerge,
        leoModify
    }

    public enum ENTxnEventType
    {
        tetARRefundCreditCard,
        tetBill,
        tetBillPaymentCheck,
        tetBillPaymentCreditCard,
        tetCharge,
        tetCheck,
        tetCreditCardCharge,
        tetCreditCardCredit,
        tetCreditMemo,
        tetDeposit,
        tetEstimate,
        tetInventoryAdjustment,
        tetInvoice,
        tetItemReceipt,
        tetJournalEntry,
        tetPurchaseOrder,
        tetReceivePayment,
        tetSalesOrder,
        tetSalesReceipt,
        tetSalesTaxPaymentCheck,
        tetTimeTracking,
        tetVendorCredit
    }

    public enum ENTxnEventOperation
    {
        teoAdd,
        teoDelete,
        teoModify
    }

    public enum ENDeliveryPolicy
    {
        dpDeliverAlways,
        dpDeliverOnlyIfRunning
    }

    public enum ENTrackLostEvents
    {
        tleNone,
        tleAll
    }
}
