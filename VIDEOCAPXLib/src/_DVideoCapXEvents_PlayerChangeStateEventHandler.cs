/*
 * Handler signature for PlayerChangeState, which passes the player's new state as a plain int; it
 * is hidden from COM exports.
 */
namespace VIDEOCAPXLib
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _DVideoCapXEvents_PlayerChangeStateEventHandler(int NewState);
}
