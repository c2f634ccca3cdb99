/*
 * Declares an empty abstract base type that event popup dialogs expose through their EventObj
 * property.
 */
namespace ElveMex.Dialog_Boxes.Data_Events
{
    public abstract class IEventBase
    {
        protected IEventBase()
        {
        }
    }
}
