/*
 * Handler signature for RecompressProgress: nPercent reports progress, and Cancel is passed by
 * reference so the handler can return a value to the control.
 */
namespace VIDEOCAPXLib
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _DVideoCapXEvents_RecompressProgressEventHandler(int nPercent, ref int Cancel);
}
