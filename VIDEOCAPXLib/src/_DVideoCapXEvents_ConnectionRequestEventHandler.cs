/*
 * Handler signature for ConnectionRequest: the address arrives as a BSTR, and Cancel is passed by
 * reference so a value the handler writes flows back to the firing control.
 */
namespace VIDEOCAPXLib
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _DVideoCapXEvents_ConnectionRequestEventHandler([MarshalAs(UnmanagedType.BStr)] string FromAddress, ref int Cancel);
}
