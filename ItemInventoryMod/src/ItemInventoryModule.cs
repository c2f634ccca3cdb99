using System.Windows.Forms;
using Interop.QBFC12;

namespace ItemInventoryMod
{
    /// <summary>
    /// All state here is static, so one session flag, manager and request set are shared by every
    /// caller.
    /// </summary>
    internal sealed class ItemInventoryModule
    {
        private static bool booSessionBegun;
        private static QBSessionManager qbSessionManager;
        private static IMsgSetRequest msgSetRequest;
        // Set default artificial max (currently 20 returned)
        private static int MAX_RETURNED = 20;

    } // End class ItemInventoryModule
}
