/*
 * Handler signature for ConnectionClosed, which receives the address string marshalled from a COM
 * BSTR; it is hidden from COM exports.
 */
namespace VIDEOCAPXLib
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _DVideoCapXEvents_ConnectionClosedEventHandler([MarshalAs(UnmanagedType.BStr)] string FromAddress);
}
