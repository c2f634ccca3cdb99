/*
 * Holds a pair of QBFC list-event arrays, the event types and the operations, for one data-event
 * selection; the constructor and setters keep the given array references without copying them.
 */
using Interop.QBFC10;

namespace ElveMex.Dialog_Boxes.Data_Events 
{
	public class ListEvent : IEventBase
	{
		private ENListEventType[] listEventType;
		private ENListEventOperation[] listEventOperation;

		public ListEvent(ENListEventType[] listEventType, ENListEventOperation[] listEventOperation)
		{
			this.listEventType = listEventType;
			this.listEventOperation = listEventOperation;
		}

		public ENListEventType[] EventType
		{
			get { return listEventType; }
			set { listEventType = value; }
		}
		
		public ENListEventOperation[] EventOperation
		{
			get { return listEventOperation; }
			set { listEventOperation = value; }
		}
	}
}
