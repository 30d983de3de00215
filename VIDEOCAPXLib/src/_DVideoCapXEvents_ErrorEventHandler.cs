/*
 * Handler signature for the stock Error event; Description and CancelDisplay are passed by
 * reference, so values a handler assigns to them go back to the control that raised the error.
 */
namespace VIDEOCAPXLib
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _DVideoCapXEvents_ErrorEventHandler(short Number, [MarshalAs(UnmanagedType.BStr)] ref string Description, int Scode, [MarshalAs(UnmanagedType.BStr)] string Source, [MarshalAs(UnmanagedType.BStr)] string HelpFile, int HelpContext, ref int CancelDisplay);
}
