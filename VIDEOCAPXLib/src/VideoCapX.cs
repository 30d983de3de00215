namespace VIDEOCAPXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the control: "new VideoCapX()" creates a VideoCapXClass.
    /// </summary>
    [ComImport, Guid("912FB005-DD9A-11D3-BD8D-DAAFCB8D9378"), CoClass(typeof(VideoCapXClass))]
    public interface VideoCapX : _DVideoCapX, _DVideoCapXEvents_Event
    {
    }
}
