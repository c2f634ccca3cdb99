// Stand-in for the QuickBooks SDK interop (QBFC 12), which no registry serves: only the types that
// ItemInventoryModule names. Nothing calls a member of them.
namespace Interop.QBFC12
{
    public class QBSessionManager
    {
    }

    public interface IMsgSetRequest
    {
    }
}
