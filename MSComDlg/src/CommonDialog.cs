using System.Runtime.InteropServices;
using System.Threading;
namespace MSComDlg
{
	/// <summary>
	/// The control's event interface. The control raises no events, so the interface has no
	/// members; its IID is the one Init builds from its 16 bytes.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4112), Guid("F9043C87-F6F2-101A-A3C9-08002B2F49FB")]
	[ComImport]
	public interface ICommonDialogEvents
	{
	}

	[ComEventInterface(typeof(ICommonDialogEvents), typeof(ICommonDialogEvents_EventProvider)), TypeLibType((short)16), ComVisible(false)]
	public interface ICommonDialogEvents_Event
	{
	}

	/// <summary>
	/// Coclass interface through which a caller creates CommonDialogClass: new CommonDialog().
	/// </summary>
	[CoClass(typeof(CommonDialogClass)), Guid("083039C2-13F4-11D1-8B7E-0000F8754DA1")]
	[ComImport]
	public interface CommonDialog : ICommonDialog, ICommonDialogEvents_Event
	{
	}

	[CoClass(typeof(CommonDialog2Class)), Guid("083039C2-13F4-11D1-8B7E-0000F8754DA1")]
	[ComImport]
	public interface CommonDialog2 : ICommonDialog, ICommonDialogEvents_Event
	{
	}

	internal sealed partial class ICommonDialogEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper's cookie and lets the connection point and the sink list
		/// go. Before Init has found a connection point there is nothing to undo.
		/// </summary>
#pragma warning disable 0465 // Dispose calls this method by name; it is not the finalizer.
		public void Finalize()
#pragma warning restore 0465
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					return;
				foreach (ICommonDialogEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
				{
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				m_aEventSinkHelpers = null;
				m_ConnectionPoint = null;
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
}
