/*
 * Handler signature for the parameterless RecompressCompleted event; ComVisible(false) keeps this
 * delegate out of COM type exports.
 */
namespace VIDEOCAPXLib
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _DVideoCapXEvents_RecompressCompletedEventHandler();
}
