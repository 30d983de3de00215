/*
 * Handler signature for KeyPress; KeyAscii is passed by reference, so the control sees any value
 * the handler assigns.
 */
namespace VIDEOCAPXLib
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _DVideoCapXEvents_KeyPressEventHandler(ref short KeyAscii);
}
