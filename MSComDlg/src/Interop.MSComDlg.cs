/*
 * COM interop declarations for a common-dialog control: interfaces and classes whose methods
 * forward each call to the COM object by dispatch id, flag and code enums, and an event provider
 * that reaches the control's event connection point. The provider stores the connection point
 * container when it is constructed, and Init must run before its connection point or sink list is
 * used; both stay null until then. Sink helpers carry a connection cookie that starts at zero.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace MSComDlg
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM sees only the
	/// ICommonDialogEvents interface this class implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ICommonDialogEvents_SinkHelper : ICommonDialogEvents
	{
		/// <summary>
		/// Holds zero from the constructor until a connection cookie is stored here.
		/// </summary>
		public int m_dwCookie;
		internal ICommonDialogEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class ICommonDialogEvents_EventProvider : ICommonDialogEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Builds the event interface id from the 16-byte array and asks the container for the
		/// matching connection point. It also creates an empty sink helper list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			Guid riid = new Guid(new byte[]
			{
				135,
				60,
				4,
				249,
				242,
				246,
				26,
				16,
				163,
				201,
				8,
				0,
				43,
				47,
				73,
				251
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = (IConnectionPoint)ppCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Stores the container and nothing else, so Init has to run before the provider is used.
		/// An object that does not implement IConnectionPointContainer throws InvalidCastException
		/// here.
		/// </summary>
		public ICommonDialogEvents_EventProvider(object connectionPointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
		}

		/// <summary>
		/// Calls Finalize directly, then suppresses finalization so the garbage collector will not
		/// run the finalizer again for this object.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
	[Guid("05428B51-E613-11CD-A2D5-08002B336F60")]
	public enum ColorConstants
	{
		cdlCCRGBInit = 1,
		/// <summary>
		/// Takes the next value after 1, so it equals 2; the members are bit flags that can be
		/// combined.
		/// </summary>
		cdlCCFullOpen,
		cdlCCPreventFullOpen = 4,
		cdlCCHelpButton = 8
	}

	/// <summary>
	/// The ComSourceInterfaces string is a null-separated list of event interfaces, ending with a
	/// double null.
	/// </summary>
	[TypeLibType((short)54), ComSourceInterfaces("MSComDlg.ICommonDialogEvents\0\0"), DefaultMember("_Action"), Guid("8F0F480A-4366-4737-8265-2AD6FDAC8C31"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class CommonDialog2Class : ICommonDialog, CommonDialog2, ICommonDialogEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern void ShowOpen();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern void ShowSave();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		public virtual extern void ShowColor();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		public virtual extern void ShowFont();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		public virtual extern void ShowPrinter();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		public virtual extern void ShowHelp();

		/// <summary>
		/// TypeLibFunc 64 is the hidden flag, so type-library browsers do not list AboutBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)64), DispId(-552)]
		public virtual extern void AboutBox();
	}

	[TypeLibType((short)38), ComSourceInterfaces("MSComDlg.ICommonDialogEvents\0\0"), DefaultMember("_Action"), Guid("F9043C85-F6F2-101A-A3C9-08002B2F49FB"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class CommonDialogClass : ICommonDialog, CommonDialog, ICommonDialogEvents_Event
	{
		/// <summary>
		/// An extern InternalCall method on a ComImport class has no managed body, and the call
		/// goes to the underlying COM object. CommonDialog2Class declares these members with the
		/// same dispatch ids.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern void ShowOpen();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern void ShowSave();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		public virtual extern void ShowColor();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		public virtual extern void ShowFont();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		public virtual extern void ShowPrinter();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		public virtual extern void ShowHelp();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)64), DispId(-552)]
		public virtual extern void AboutBox();
	}
	[Guid("05428B54-E613-11CD-A2D5-08002B336F60")]
	public enum ErrorConstants
	{
		cdlInvalidPropertyValue = 380,
		cdlGetNotSupported = 394,
		cdlSetNotSupported = 383,
		cdlAlloc = 32752,
		cdlCancel = 32755,
		/// <summary>
		/// The only negative code in this enum.
		/// </summary>
		cdlDialogFailure = -32768,
		cdlFindResFailure = 32761,
		cdlHelp = 32751,
		cdlInitialization = 32765,
		cdlLoadResFailure = 32760,
		cdlLoadStrFailure = 32762,
		cdlLockResFailure = 32759,
		cdlMemAllocFailure = 32758,
		cdlMemLockFailure = 32757,
		cdlNoFonts = 24574,
		cdlBufferTooSmall = 20476,
		/// <summary>
		/// Implicitly 20477, one past cdlBufferTooSmall.
		/// </summary>
		cdlInvalidFileName,
		cdlSubclassFailure = 20478,
		cdlCreateICFailure = 28661,
		/// <summary>
		/// Implicitly 28662, one past cdlCreateICFailure.
		/// </summary>
		cdlDndmMismatch,
		cdlGetDevModeFail = 28666,
		cdlInitFailure = 28665,
		cdlLoadDrvFailure = 28667,
		cdlNoDefaultPrn = 28663,
		cdlNoDevices = 28664,
		cdlParseFailure = 28669,
		/// <summary>
		/// TypeLibVar 64 hides this member from type-library browsers, and cdlSetupFailure below is
		/// hidden the same way.
		/// </summary>
		[TypeLibVar((short)64)]
		cdlPrinterCodes = 28671,
		cdlPrinterNotFound = 28660,
		cdlRetDefFailure = 28668,
		[TypeLibVar((short)64)]
		cdlSetupFailure = 28670,
		cdlNoTemplate = 32764,
		cdlNoInstance = 32763,
		cdlInvalidSafeModeProcCall = 680
	}
	[Guid("05428B52-E613-11CD-A2D5-08002B336F60")]
	public enum FileOpenConstants
	{
		cdlOFNReadOnly = 1,
		cdlOFNOverwritePrompt = 2,
		cdlOFNHideReadOnly = 4,
		cdlOFNNoChangeDir = 8,
		cdlOFNHelpButton = 16,
		cdlOFNNoValidate = 256,
		cdlOFNAllowMultiselect = 512,
		cdlOFNExtensionDifferent = 1024,
		cdlOFNPathMustExist = 2048,
		cdlOFNFileMustExist = 4096,
		cdlOFNCreatePrompt = 8192,
		cdlOFNShareAware = 16384,
		cdlOFNNoReadOnlyReturn = 32768,
		cdlOFNNoLongNames = 262144,
		cdlOFNExplorer = 524288,
		cdlOFNNoDereferenceLinks = 1048576,
		cdlOFNLongNames = 2097152
	}
	[Guid("05428B53-E613-11CD-A2D5-08002B336F60")]
	public enum FontsConstants
	{
		cdlCFScreenFonts = 1,
		cdlCFPrinterFonts,
		/// <summary>
		/// Equals cdlCFScreenFonts | cdlCFPrinterFonts, which is 1 | 2 = 3.
		/// </summary>
		cdlCFBoth = 3,
		cdlCFHelpButton = 4,
		cdlCFEffects = 256,
		cdlCFApply = 512,
		cdlCFANSIOnly = 1024,
		cdlCFNoVectorFonts = 2048,
		cdlCFNoSimulations = 4096,
		cdlCFLimitSize = 8192,
		cdlCFFixedPitchOnly = 16384,
		cdlCFWYSIWYG = 32768,
		cdlCFForceFontExist = 65536,
		cdlCFScalableOnly = 131072,
		cdlCFTTOnly = 262144,
		cdlCFNoFaceSel = 524288,
		cdlCFNoStyleSel = 1048576,
		cdlCFNoSizeSel = 2097152
	}
	[Guid("05428B55-E613-11CD-A2D5-08002B336F60")]
	public enum HelpConstants
	{
		cdlHelpContext = 1,
		/// <summary>
		/// Implicitly 2. cdlHelpIndex after it becomes 3, the same value as cdlHelpContents, so the
		/// two cannot be told apart once stored.
		/// </summary>
		cdlHelpQuit,
		cdlHelpIndex,
		cdlHelpContents = 3,
		cdlHelpHelpOnHelp = 4,
		/// <summary>
		/// cdlHelpSetIndex and cdlHelpSetContents share 5, so a value of 5 matches both.
		/// </summary>
		cdlHelpSetIndex = 5,
		cdlHelpSetContents = 5,
		cdlHelpContextPopup = 8,
		cdlHelpForceFile = 9,
		cdlHelpKey = 257,
		/// <summary>
		/// Implicitly 258, one past cdlHelpKey.
		/// </summary>
		cdlHelpCommandHelp,
		cdlHelpPartialKey = 261
	}

	[TypeLibType((short)4304), DefaultMember("_Action"), Guid("083039C2-13F4-11D1-8B7E-0000F8754DA1")]
	[ComImport]
	public interface ICommonDialog
	{
		/// <summary>
		/// Each DispId is the dispatch id callers use for late binding, and the classes above reuse
		/// the same ids for these members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		void ShowOpen();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		void ShowSave();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		void ShowColor();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		void ShowFont();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		void ShowPrinter();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		void ShowHelp();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)64), DispId(-552)]
		void AboutBox();
	}
}
