/*
 * Declares the event interface through which a COM video capture control notifies its client. The
 * events cover capture start and end, player state and end, recompression progress and completion,
 * connection requests and closes, and full-screen loss, along with the stock mouse, key, click and
 * error events. The interface is IDispatch-only, so each call arrives through Invoke and is
 * matched to a method by its DispId alone. The ids, not the names or the declaration order, must
 * therefore match the control's type library. The delegates declared alongside repeat these
 * signatures for .NET handlers.
 */
namespace VIDEOCAPXLib
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport, Guid("912FB006-DD9A-11D3-BD8D-DAAFCB8D9378"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DVideoCapXEvents
    {
        [DispId(1)]
        void CaptureStart();
        [DispId(2)]
        void CaptureEnd();
        /// <summary>
        /// Negative ids are the standard OLE stock event ids, from -600 for Click through -608 for
        /// Error.
        /// </summary>
        [DispId(-600)]
        void Click();
        [DispId(-601)]
        void DblClick();
        [DispId(3)]
        void ConnectionRequest([MarshalAs(UnmanagedType.BStr)] string FromAddress, ref int Cancel);
        [DispId(4)]
        void PlayerEnd();
        [DispId(5)]
        void PlayerChangeState(int NewState);
        [DispId(6)]
        void RecompressCompleted();
        [DispId(-605)]
        void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
        [DispId(-606)]
        void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
        [DispId(-607)]
        void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int X, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int Y);
        [DispId(7)]
        void ConnectionClosed([MarshalAs(UnmanagedType.BStr)] string FromAddress);
        [DispId(-602)]
        void KeyDown(ref short KeyCode, short Shift);
        [DispId(-603)]
        void KeyPress(ref short KeyAscii);
        [DispId(-604)]
        void KeyUp(ref short KeyCode, short Shift);
        [DispId(-608)]
        void Error(short Number, [MarshalAs(UnmanagedType.BStr)] ref string Description, int Scode, [MarshalAs(UnmanagedType.BStr)] string Source, [MarshalAs(UnmanagedType.BStr)] string HelpFile, int HelpContext, ref int CancelDisplay);
        [DispId(8)]
        void FullscreenLost();
        [DispId(9)]
        void RecompressProgress(int nPercent, ref int Cancel);
    }
}
