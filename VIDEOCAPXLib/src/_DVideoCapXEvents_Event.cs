namespace VIDEOCAPXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed event side of _DVideoCapXEvents; nothing subscribes to its events, so it holds none.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DVideoCapXEvents_Event
    {
    }
}
