/*
 * Holds a pair of QBFC transaction-event arrays, the event types and the operations; the
 * constructor and setters store the caller's array references, so later changes to those arrays
 * show through.
 */
using Interop.QBFC10;

namespace ElveMex.Dialog_Boxes.Data_Events 
{
	public class TxnEvent : IEventBase
	{
		private ENTxnEventType[] txnEventType;
		private ENTxnEventOperation[] txnEventOperation;

		public TxnEvent(ENTxnEventType[] txnEventType, ENTxnEventOperation[] txnEventOperation)
		{
			this.txnEventType = txnEventType;
			this.txnEventOperation = txnEventOperation;
		}

		public ENTxnEventType[] EventType
		{
			get { return txnEventType; }
			set { txnEventType = value; }
		}
		
		public ENTxnEventOperation[] EventOperation
		{
			get { return txnEventOperation; }
			set { txnEventOperation = value; }
		}
	}
}
