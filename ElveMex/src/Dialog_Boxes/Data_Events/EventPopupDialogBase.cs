/*
 * Abstract form that event popups extend; callers use it to read checked event and operation texts
 * and to get or set the event object.
 */
using System;
using System.Windows.Forms;

namespace ElveMex.Dialog_Boxes.Data_Events
{
    public abstract class EventPopupDialogBase : Form
    {
        public abstract String[] getCheckedEventsText();

        public abstract String[] getCheckedOperations();

        public abstract IEventBase EventObj { get; set; }
    }
}
