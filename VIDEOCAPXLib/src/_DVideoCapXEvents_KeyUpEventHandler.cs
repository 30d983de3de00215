/*
 * Handler signature for KeyUp; KeyCode is passed by reference so the control sees any value the
 * handler writes, while Shift is passed by value.
 */
namespace VIDEOCAPXLib
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _DVideoCapXEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
}
