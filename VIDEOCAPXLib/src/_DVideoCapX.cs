/*
 * Declares the late-bound COM dispatch interface through which managed code drives a video-capture
 * ActiveX control: device and codec enumeration, capture, frame grabbing and saving, file
 * playback, tuner and camera settings, overlays, broadcasting and uploads. The interface is
 * IDispatch-only, so each call is routed by its DispId through IDispatch::Invoke. DispIds must
 * therefore match the control's type library, while member names and declaration order do not need
 * to. Arguments and results cross as OLE automation types: strings as BSTRs, pictures as
 * StdPicture interface pointers, and untyped results as VARIANTs. The interface holds no state,
 * and nothing here enforces an order of calls; any such rules belong to the COM object behind it.
 */
namespace VIDEOCAPXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport tells the runtime that the COM object implements these members. The Guid must
    /// equal the dispinterface IID that the object answers to in QueryInterface, or casting the
    /// control's object to this type fails with InvalidCastException. The TypeLibType value carries
    /// type-library flags and does not change how calls are dispatched.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(4112)]
    [Guid("912FB005-DD9A-11D3-BD8D-DAAFCB8D9378")]
    public interface _DVideoCapX
    {
        /// <summary>
        /// -552 is the standard OLE dispatch ID reserved for a control's about box, so this member
        /// binds by that reserved ID and not by a control-specific number.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();

        /// <summary>
        /// Boolean results come back inside the Invoke result VARIANT and are converted to bool. A
        /// false result is the only failure signal this signature exposes.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CopyFrame();

        /// <summary>
        /// The filename is passed as a BSTR. A null string becomes a null BSTR, and how the control
        /// treats that is not defined here.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SaveFrame([MarshalAs(UnmanagedType.BStr)] [In] string filename);

        /// <summary>
        /// Attribute order on a member has no effect. Only the DispId value determines which
        /// control method is invoked.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        bool StartCapture();

        /// <summary>
        /// 0x2f is 47, which continues the run from 46. Mixing hex and decimal DispIds in this file
        /// changes nothing at runtime.
        /// </summary>
        [DispId(0x2f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool StopCapture();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x30)]
        bool SetVideoFormat([In] int width, [In] int height);

        /// <summary>
        /// Through IDispatch the six out parameters travel as by-reference VARIANTs and are copied
        /// back after the call. fCapturingNow is an int, not a bool, so callers should test it for
        /// nonzero.
        /// </summary>
        [DispId(0x31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCapStatus(out int ImageWidth, out int ImageHeight, out int CurrentVideoFrame, out int CurrentVideoFramesDropped, out int CurrentTimeElapsedMS, out int fCapturingNow);

        /// <summary>
        /// The picture comes back as a StdPicture interface pointer wrapped in a runtime callable
        /// wrapper. Calling Marshal.ReleaseComObject releases it promptly instead of waiting for
        /// garbage collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        stdole.StdPicture GrabFrame();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x33)]
        bool SaveFrameJPG([MarshalAs(UnmanagedType.BStr)] [In] string filename, [In] int quality);

        /// <summary>
        /// IDispatch passes arguments by position. Swapping two same-typed arguments, such as port
        /// and quality or username and password, still compiles but sends the wrong values. The
        /// credentials cross as ordinary BSTRs.
        /// </summary>
        [DispId(0x34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool UploadFrame([MarshalAs(UnmanagedType.BStr)] [In] string server, [MarshalAs(UnmanagedType.BStr)] [In] string username, [MarshalAs(UnmanagedType.BStr)] [In] string password, [MarshalAs(UnmanagedType.BStr)] [In] string path, [MarshalAs(UnmanagedType.BStr)] [In] string filename, [In] int port, [In] int quality);

        /// <summary>
        /// These are ref parameters, not out, so each variable must be assigned before the call.
        /// The control may then overwrite it. The six names correspond to the WAVEFORMATEX fields.
        /// </summary>
        [DispId(0x35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool GetAudioFormat(ref int FmtTag, ref int nChannels, ref int nSamplesPerSec, ref int nAvgBytesPerSec, ref int nBlockAlign, ref int wBitsPerSample);

        /// <summary>
        /// In the WAVEFORMATEX layout these names follow, nBlockAlign equals nChannels × bits / 8
        /// and nAvgBytesPerSec equals nSamplesPerSec × nBlockAlign. For example, 2 channels of 16
        /// bits at 44100 Hz give 4 and 176400.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x36)]
        bool SetAudioFormat([In] int FmtTag, [In] int nChannels, [In] int nSamplesPerSec, [In] int nAvgBytesPerSec, [In] int nBlockAlign, [In] int nBitsPerSample);

        [DispId(0x37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DetectMotion();

        /// <summary>
        /// DispIds 111 and 112 are declared between 55 and 56. For a dispinterface the declaration
        /// order is irrelevant, so moving these members is harmless, but renumbering them is not.
        /// </summary>
        [DispId(0x6f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVideoDeviceName([In] int Index);

        [DispId(0x70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAudioDeviceName([In] int Index);

        [DispId(0x38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AllocCapFile([In] int FileSizeMb);

        /// <summary>
        /// The parameter name New is legal because C# keywords are case-sensitive. Renaming it
        /// affects only C# callers that use named arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x39)]
        int CopyCaptureFile([MarshalAs(UnmanagedType.BStr)] [In] string New);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x3a)]
        int Recompress([MarshalAs(UnmanagedType.BStr)] [In] string SrcFile, [MarshalAs(UnmanagedType.BStr)] [In] string DestFile);

        /// <summary>
        /// The VARIANT result is surfaced as object. Callers must check its runtime type before
        /// casting, because the signature promises no particular shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x3b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetRGB();

        /// <summary>
        /// Both strings cross as BSTRs, and the colors are plain ints passed through unchanged. The
        /// eight arguments are positional, like every other call here.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetTextOverlay([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.BStr)] string FontName, [In] int FontSize, [In] int FColor, [In] int BColor);

        /// <summary>
        /// Like GrabFrame, this returns a StdPicture interface. The result can be passed straight
        /// to SavePictureJPG or CompareImages, which take the same type.
        /// </summary>
        [DispId(0x3d)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture Acquire();

        [DispId(0x3e)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SelectSource();

        [DispId(0x3f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetCrop([In] int X, [In] int Y, [In] int W, [In] int H);

        /// <summary>
        /// Unlike SetVideoFormat, which takes [In] values and returns bool, this reads the size
        /// back through ref ints and returns an int. The variables must be initialized before the
        /// call.
        /// </summary>
        [DispId(0x40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetVideoFormat(ref int width, ref int height);

        /// <summary>
        /// The picture is passed as an interface pointer, so a StdPicture obtained from GrabFrame,
        /// Acquire or ReceiveFrame can be handed in without any conversion.
        /// </summary>
        [DispId(0x41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SavePictureJPG([In, MarshalAs(UnmanagedType.Interface)] stdole.StdPicture Picture, [In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int quality);

        [DispId(0x42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture ReceiveFrame([In, MarshalAs(UnmanagedType.BStr)] string ServerName);

        /// <summary>
        /// The Show...Dlg members declared from here onward all take no arguments and return an
        /// int.
        /// </summary>
        [DispId(0x43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowVideoSourceDlg();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x44)]
        int ShowVideoFormatDlg();

        [DispId(0x45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowVideoCodecDlg();

        [DispId(70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowAudioCodecDlg();

        [DispId(0x47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowAudioSourceDlg();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x48)]
        int ShowAudioFormatDlg();

        /// <summary>
        /// The player members declared from here take filenames, sizes and positions as shown.
        /// Nothing in these signatures ties them to a prior PlayerOpen call.
        /// </summary>
        [DispId(0x49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerOpen([In, MarshalAs(UnmanagedType.BStr)] string filename);

        [DispId(0x4a)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerClose();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4b)]
        int PlayerStart();

        [DispId(0x4c)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerStop();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4d)]
        int PlayerGetVideoSize(ref int width, ref int height);

        [DispId(0x4e)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerSetMute([In] int Mute);

        [DispId(0x4f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerGetPos();

        /// <summary>
        /// The position is set as a double but PlayerGetPos returns an int, so a value read back
        /// must be widened, and a fractional value that is set cannot be read back exactly.
        /// </summary>
        [DispId(80)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerSetPos([In] double PosMS);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x51)]
        int PlayerSetFullScreen([In] int Full);

        [DispId(0x52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerGetLenMS();

        /// <summary>
        /// The bitmap handle is returned as a 32-bit int. That is the same type SetBitmapOverlay
        /// accepts for its BitmapHandle parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x53)]
        int GetFrameAsHBITMAP();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x54)]
        int PlayerSetSize([In] int width, [In] int height);

        /// <summary>
        /// ValueIndex selects the same property across GetVideoProcAmp, SetVideoProcAmp and
        /// GetVideoProcAmpValueRange. Value is ref, so it must be initialized before the call.
        /// </summary>
        [DispId(0x55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetVideoProcAmp([In] int ValueIndex, ref int Value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x56)]
        int SetVideoProcAmp([In] int ValueIndex, [In] int Value);

        /// <summary>
        /// All four range outputs are ref parameters and must be initialized by the caller before
        /// the call. They are then filled through by-reference VARIANTs.
        /// </summary>
        [DispId(0x57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetVideoProcAmpValueRange([In] int ValueIndex, ref int Min, ref int Max, ref int SteppingDelta, ref int Default);

        [DispId(0x58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetMotionMask([In] int Index, [In] int Left, [In] int Top, [In] int width, [In] int height);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x59)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVideoInputName([In] int Index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        int GetVideoInputCount();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x5b)]
        int PauseCapture();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x5c)]
        int ResumeCapture();

        [DispId(0x5d)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerStepOneFrame();

        /// <summary>
        /// Frame counts and frame numbers in this group cross as doubles. PlayerStepFrames, by
        /// contrast, takes an int step count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x5e)]
        double PlayerGetFrameCount();

        [DispId(0x5f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double PlayerSetFrame([In] double nFrame);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x60)]
        double PlayerGetFrame();

        [DispId(0x61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int VCRSetMode([In] int Mode);

        [DispId(0x62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetTunerChannel([In] int nChannel);

        /// <summary>
        /// Like GetRGB, the capabilities arrive as a VARIANT surfaced as object, so their runtime
        /// type has to be inspected before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x63)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVideoCaps();

        [DispId(100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetTVFormat([In] int NewFormat);

        /// <summary>
        /// SingleFrameOpen, SingleFrameClose and SingleFrameAdd are independent dispatch calls. The
        /// interface itself imposes no open, add, close sequence.
        /// </summary>
        [DispId(0x65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SingleFrameOpen([In] int fps);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x66)]
        int SingleFrameClose();

        [DispId(0x67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SingleFrameAdd();

        [DispId(0x68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetAudioDelay([In] int DelayMS);

        /// <summary>
        /// Both pictures are passed as StdPicture interface pointers. Sensitivity is an int
        /// forwarded as is.
        /// </summary>
        [DispId(0x69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CompareImages([In, MarshalAs(UnmanagedType.Interface)] stdole.StdPicture Picture1, [In, MarshalAs(UnmanagedType.Interface)] stdole.StdPicture Picture2, [In] int Sensitivity);

        [DispId(0x6a)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetBitmapOverlay([In] int BitmapHandle, [In] int X, [In] int Y, [In] int TransColor);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6b)]
        int CameraControlGet([In] int Prop);

        [DispId(0x6c)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CameraControlSet([In] int Prop, [In] int Val);

        [DispId(0x6d)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetTimecode();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(110)]
        int SetTunerInputType([In] int InputType);

        /// <summary>
        /// The parameter is named nIndex here and Index in the sibling name getters. Because
        /// arguments are positional, the difference does not matter to callers.
        /// </summary>
        [DispId(0x71)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        string GetVideoCodecName([In] int nIndex);

        [DispId(0x72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        string GetAudioCodecName([In] int Index);

        /// <summary>
        /// Unlike StartCapture, which returns bool, this variant returns an int. The two have
        /// separate DispIds, 46 and 115, and so reach separate control methods.
        /// </summary>
        [DispId(0x73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StartCapture2();

        [DispId(0x74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAudioInputCount();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x75)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAudioInputName([In] int Index);

        [DispId(0x76)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetVideoDeviceCount();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x77)]
        int GetVideoCodecCount();

        [DispId(120)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAudioCodecCount();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x79)]
        int GetAudioDeviceCount();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x7a)]
        int StopBroadcast();

        /// <summary>
        /// The port and connection limit are plain ints. PlayerOpenBroadcast takes the same pair
        /// after a filename.
        /// </summary>
        [DispId(0x7b)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StartBroadcast([In] int port, [In] int MaxConnections);

        [DispId(0x7c)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetProfileCount();

        [DispId(0x7d)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProfileName([In] int ProfileIndex);

        [DispId(0x7e)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProfileDesc([In] int ProfileIndex);

        [DispId(0x7f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetTunerCountryCode([In] int Code);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x80)]
        int ShowTunerDlg();

        [DispId(0x81)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetActualFrameRate();

        [DispId(130)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerOpenBroadcast([In, MarshalAs(UnmanagedType.BStr)] string filename, [In] int port, [In] int MaxConnections);

        [DispId(0x83)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetAudioInputLevel([In] int Level);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x84)]
        int GetTunerSignal();

        [DispId(0x85)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetAudioVolume([In] int Volume);

        /// <summary>
        /// LineID and Volume are adjacent ints, so swapping them compiles but passes the wrong
        /// values.
        /// </summary>
        [DispId(0x86)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetMasterAudioVolume([In] int LineID, [In] int Volume);

        /// <summary>
        /// The automation DATE in the result VARIANT is converted to a DateTime by the interop
        /// marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x87)]
        DateTime GetDateCode();

        [DispId(0x88)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFilterSettings([In] int FilterID);

        /// <summary>
        /// The filter setting travels as a BSTR. It is paired by position with an int filter
        /// number, matching GetFilterSettings' FilterID.
        /// </summary>
        [DispId(0x89)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetFilterSettings([In] int Filter, [In, MarshalAs(UnmanagedType.BStr)] string Data);

        /// <summary>
        /// The capture file size is returned as a double, so it can exceed the range of a 32-bit
        /// int.
        /// </summary>
        [DispId(0x8a)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetCapFileSize();

        [DispId(0x8b)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double PlayerSetRate([In] double NewRate);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(140)]
        int ShowVideoCrossbarDlg();

        [DispId(0x8d)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowUserFilterDlg([In] int FilterIndex);

        [DispId(0x8e)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PlayerStepFrames([In] int nFrames);

        [DispId(0x8f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAudioLevel();

        [DispId(0x90)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetVideoFormatEx([In] int CapabilityIndex);

        [DispId(0x91)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Recompress2([In, MarshalAs(UnmanagedType.BStr)] string SrcFile, [In, MarshalAs(UnmanagedType.BStr)] string DestFile, [In] int StartTimeMS, [In] int EndTimeMS);

        /// <summary>
        /// The bool argument is sent as a VARIANT_BOOL and the result comes back as bool, just like
        /// the other bool members.
        /// </summary>
        [DispId(0x92)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool SetHighPriority([In] bool High);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x93)]
        int LoadProfileFromURL([In, MarshalAs(UnmanagedType.BStr)] string URL);

        /// <summary>
        /// All four arguments are BSTRs in a fixed order: server, page, fields and files.
        /// Reordering them compiles but sends mismatched data.
        /// </summary>
        [DispId(0x94)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int HTTPUpload([In, MarshalAs(UnmanagedType.BStr)] string WebServer, [In, MarshalAs(UnmanagedType.BStr)] string WebPage, [In, MarshalAs(UnmanagedType.BStr)] string Fields, [In, MarshalAs(UnmanagedType.BStr)] string Files);
    }
}
