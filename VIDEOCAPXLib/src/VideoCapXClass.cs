#pragma warning disable 1591

namespace VIDEOCAPXLib
{
    
    
    /// <summary>
    /// VideoCapXClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VIDEOCAPXLib._DVideoCapXEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("912FB007-DD9A-11D3-BD8D-DAAFCB8D9378")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class VideoCapXClass : _DVideoCapX, VideoCapX, _DVideoCapXEvents_Event
    {
        
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means the method has no IL body and the runtime
        /// supplies the call into the COM object. PreserveSig tells the runtime to return the
        /// declared value as is rather than turning a failure HRESULT into an exception, so callers
        /// should check the returned bool. DispId 44 is the identifier used for dispatch, so
        /// changing it would send the call to a different COM member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern bool CopyFrame();
        
        /// <summary>
        /// The filename string is marshaled as a BSTR that exists only for the duration of the
        /// call. The path is passed through without any check here, so null, empty or relative
        /// paths reach the COM object unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        public virtual extern bool SaveFrame([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Declared with a bool return, the default COM interop mapping for a VARIANT_BOOL, so a
        /// native -1 arrives as true and 0 as false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual extern bool StartCapture();
        
        /// <summary>
        /// Same shape as StartCapture at DispId 46: no arguments, a bool result. This class keeps
        /// no flag of its own, so whether a capture is running is known only to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern bool StopCapture();
        
        /// <summary>
        /// Both dimensions are plain 32-bit ints and are passed unchanged, so zero or negative
        /// sizes are not rejected by this wrapper; the bool result is the only report of whether
        /// the COM object accepted them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        public virtual extern bool SetVideoFormat(int width, int height);
        
        /// <summary>
        /// All six parameters are out, so the runtime fills them from the native call and the
        /// caller need not set them first. fCapturingNow comes back as an int rather than a bool,
        /// so callers test it against zero. The int return is kept separate from these outputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual extern int GetCapStatus(out int ImageWidth, out int ImageHeight, out int CurrentVideoFrame, out int CurrentVideoFramesDropped, out int CurrentTimeElapsedMS, out int fCapturingNow);
        
        /// <summary>
        /// The result is marshaled as a COM interface pointer and wrapped in a runtime callable
        /// wrapper for stdole.StdPicture. A null native pointer arrives as a null reference, so
        /// callers check before use. The wrapper holds the COM reference until it is released or
        /// collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture GrabFrame();
        
        /// <summary>
        /// Takes a BSTR filename and an int quality, both passed unchanged. The wrapper does not
        /// clamp quality to any range, so a value such as 150 reaches the COM object as 150.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        public virtual extern bool SaveFrameJPG([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename, int quality);
        
        /// <summary>
        /// Five strings are marshaled as separate BSTRs, followed by two ints for port and quality.
        /// Parameter order matters because these are positional dispatch arguments: swapping server
        /// and path compiles cleanly but sends the wrong values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        public virtual extern bool UploadFrame([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string username, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string password, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename, int port, int quality);
        
        /// <summary>
        /// All six parameters are ref, so the caller must assign them before the call; their values
        /// are sent in and then overwritten by whatever the COM object returns. Passing the same
        /// six values back to SetAudioFormat at DispId 54 round-trips the format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern bool GetAudioFormat(ref int FmtTag, ref int nChannels, ref int nSamplesPerSec, ref int nAvgBytesPerSec, ref int nBlockAlign, ref int wBitsPerSample);
        
        /// <summary>
        /// Mirrors GetAudioFormat but takes the six values by value, so nothing is written back.
        /// For example, after GetAudioFormat fills six locals, passing them here unchanged
        /// re-applies that same format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern bool SetAudioFormat(int FmtTag, int nChannels, int nSamplesPerSec, int nAvgBytesPerSec, int nBlockAlign, int nBitsPerSample);
        
        /// <summary>
        /// Returns the COM object's int result directly. The meaning of the value is fixed by the
        /// COM object; this wrapper neither scales nor interprets it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern int DetectMotion();
        
        /// <summary>
        /// Dispatch goes by DispId, not by declaration order, so this member at 111 can sit between
        /// 55 and 56 without effect. Index is passed unchanged with no bounds check here, and the
        /// BSTR result becomes a managed string, or null when the native string is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetVideoDeviceName(int Index);
        
        /// <summary>
        /// Pairs with GetAudioDeviceCount at DispId 121: calling this for each index below that
        /// count is one way to list names, though the index base is decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetAudioDeviceName(int Index);
        
        /// <summary>
        /// The size argument is a 32-bit int, so the largest value it can carry is 2,147,483,647.
        /// Compare GetCapFileSize at DispId 138, which returns a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern int AllocCapFile(int FileSizeMb);
        
        /// <summary>
        /// The parameter is named New, which is legal in C# because identifiers are case-sensitive
        /// and new is the keyword. The string is sent as a BSTR and the int result is returned as
        /// is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        public virtual extern int CopyCaptureFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string New);
        
        /// <summary>
        /// Source and destination paths are separate BSTRs, and this wrapper does not check whether
        /// they name the same file. Recompress2 at DispId 145 adds a time window to the same two
        /// paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual extern int Recompress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestFile);
        
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT, converted to the matching
        /// managed type. An empty VARIANT becomes null, so callers test for null and check the
        /// runtime type before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetRGB();
        
        /// <summary>
        /// Eight positional arguments: an int Index, a BSTR caption, int X and Y, a BSTR font name
        /// and three ints. The colours travel as raw ints with no System.Drawing.Color conversion,
        /// so callers encode them in whatever form the COM object reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        public virtual extern int SetTextOverlay(int Index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, int X, int Y, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FontName, int FontSize, int FColor, int BColor);
        
        /// <summary>
        /// Same return marshaling as GrabFrame at DispId 50: a StdPicture interface wrapped by the
        /// runtime, or null when the native pointer is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture Acquire();
        
        /// <summary>
        /// Takes no arguments and returns the native int unchanged. Any user interaction it
        /// triggers happens inside the COM object, on the calling thread.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        public virtual extern int SelectSource();
        
        /// <summary>
        /// The four ints are forwarded as given. A zero width or height, or a rectangle larger than
        /// the frame, is not filtered out here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        public virtual extern int SetCrop(int X, int Y, int W, int H);
        
        /// <summary>
        /// Width and height are ref, so they must be initialised before the call; C# enforces this.
        /// Unlike GetCapStatus, which uses out, the starting values are also marshaled to the COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual extern int GetVideoFormat(ref int width, ref int height);
        
        /// <summary>
        /// Takes a picture by interface pointer, so a StdPicture from GrabFrame, Acquire or
        /// ReceiveFrame can be passed straight in. The caller keeps its own reference; passing the
        /// picture does not release it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual extern int SavePictureJPG([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.StdPicture Picture, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename, int quality);
        
        /// <summary>
        /// The server name goes out as a BSTR and the picture comes back as a StdPicture wrapper,
        /// which is null when the native call returns no interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture ReceiveFrame([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ServerName);
        
        /// <summary>
        /// Like the other argumentless Show methods from DispId 67 to 72, this returns the native
        /// int unchanged and holds no managed state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern int ShowVideoSourceDlg();
        
        /// <summary>
        /// Its DispId follows ShowVideoSourceDlg's. Because dispatch is by number, renumbering
        /// either member would swap which COM member runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        public virtual extern int ShowVideoFormatDlg();
        
        /// <summary>
        /// No arguments; the int result comes straight from the COM object, and any change it makes
        /// is kept there rather than in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        public virtual extern int ShowVideoCodecDlg();
        
        /// <summary>
        /// The audio counterpart of ShowVideoCodecDlg, with the same argumentless int shape and
        /// dispatched by its own DispId, 70.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        public virtual extern int ShowAudioCodecDlg();
        
        /// <summary>
        /// Same signature as the other Show methods; a caller that needs to know which choice was
        /// made must read it back through another member such as GetAudioFormat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        public virtual extern int ShowAudioSourceDlg();
        
        /// <summary>
        /// Returns an int with no out parameters, so any format picked here can be read afterwards
        /// with GetAudioFormat at DispId 53.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        public virtual extern int ShowAudioFormatDlg();
        
        /// <summary>
        /// Opens by filename passed as a BSTR. The Player methods that follow take no file
        /// argument, so they act on whatever the COM object currently holds open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        public virtual extern int PlayerOpen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// No arguments; it releases whatever PlayerOpen or PlayerOpenBroadcast set up inside the
        /// COM object. This class tracks no open state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        public virtual extern int PlayerClose();
        
        /// <summary>
        /// Argumentless with an int result; whether a file must be open first is decided by the COM
        /// object, not checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        public virtual extern int PlayerStart();
        
        /// <summary>
        /// Counterpart to PlayerStart at DispId 75, with the same argumentless int shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        public virtual extern int PlayerStop();
        
        /// <summary>
        /// Both sizes are ref and must be initialised before the call. The values sent in are
        /// overwritten by the native call, in the same pattern as GetVideoFormat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        public virtual extern int PlayerGetVideoSize(ref int width, ref int height);
        
        /// <summary>
        /// Mute is an int, not a bool, so a caller passes 0 or a nonzero value itself; no
        /// VARIANT_BOOL conversion takes place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        public virtual extern int PlayerSetMute(int Mute);
        
        /// <summary>
        /// Returns an int position, while PlayerSetPos takes a double. Read as milliseconds, an int
        /// tops out at 2,147,483,647, about 24.8 days.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        public virtual extern int PlayerGetPos();
        
        /// <summary>
        /// The position argument is a double, so fractions are kept through the call, for example
        /// 1500.5, rather than being cut to an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        public virtual extern int PlayerSetPos(double PosMS);
        
        /// <summary>
        /// Takes an int flag rather than a bool, the same convention as PlayerSetMute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        public virtual extern int PlayerSetFullScreen(int Full);
        
        /// <summary>
        /// Same int range as PlayerGetPos. Comparing the two gives a playback fraction, for example
        /// 30000 of 120000 is 0.25.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        public virtual extern int PlayerGetLenMS();
        
        /// <summary>
        /// Returns a bitmap handle as a 32-bit int with no SafeHandle around it, so nothing on the
        /// managed side frees it; ownership is defined by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        public virtual extern int GetFrameAsHBITMAP();
        
        /// <summary>
        /// Width and height are forwarded unchanged; PlayerGetVideoSize at DispId 77 reads the
        /// related size back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        public virtual extern int PlayerSetSize(int width, int height);
        
        /// <summary>
        /// Value is ref, so it must be assigned before the call, and it holds the COM object's
        /// answer afterwards. ValueIndex selects the property and is passed through unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        public virtual extern int GetVideoProcAmp(int ValueIndex, ref int Value);
        
        /// <summary>
        /// Sends ValueIndex and Value by value. This wrapper does not check Value against the range
        /// from GetVideoProcAmpValueRange, so any bounding is the caller's job.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        public virtual extern int SetVideoProcAmp(int ValueIndex, int Value);
        
        /// <summary>
        /// Four ref outputs after the index. A caller can use them to bound a later SetVideoProcAmp
        /// value, for example staying between Min and Max in steps of SteppingDelta; all four must
        /// be initialised before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        public virtual extern int GetVideoProcAmpValueRange(int ValueIndex, ref int Min, ref int Max, ref int SteppingDelta, ref int Default);
        
        /// <summary>
        /// Index picks the mask slot and the four ints give its rectangle, all forwarded as given.
        /// DetectMotion at DispId 55 takes no arguments, so masks set here reach it only through
        /// the COM object's state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        public virtual extern int SetMotionMask(int Index, int Left, int Top, int width, int height);
        
        /// <summary>
        /// Pairs with GetVideoInputCount at DispId 90 for listing inputs; Index is passed through
        /// and the BSTR result becomes a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetVideoInputName(int Index);
        
        /// <summary>
        /// Returns the count as an int. Caching it across calls can go stale, because the list is
        /// held by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(90)]
        public virtual extern int GetVideoInputCount();
        
        /// <summary>
        /// Argumentless with an int result; ResumeCapture at DispId 92 is its counterpart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        public virtual extern int PauseCapture();
        
        /// <summary>
        /// Same shape as PauseCapture. Capture state lives only in the COM object, which
        /// GetCapStatus reports through fCapturingNow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        public virtual extern int ResumeCapture();
        
        /// <summary>
        /// Steps without a count; PlayerStepFrames at DispId 142 takes an int number of frames
        /// instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        public virtual extern int PlayerStepOneFrame();
        
        /// <summary>
        /// Frame counts and positions in this group use double. A double holds whole numbers
        /// exactly up to 2^53, so frame numbers do not lose precision.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        public virtual extern double PlayerGetFrameCount();
        
        /// <summary>
        /// Takes and returns a double; the returned value comes straight from the COM object and is
        /// not checked against PlayerGetFrameCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        public virtual extern double PlayerSetFrame(double nFrame);
        
        /// <summary>
        /// Returns the current frame as a double, matching the types of PlayerSetFrame and
        /// PlayerGetFrameCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        public virtual extern double PlayerGetFrame();
        
        /// <summary>
        /// Mode is a raw int with no enum on the managed side, so valid values are defined only by
        /// the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        public virtual extern int VCRSetMode(int Mode);
        
        /// <summary>
        /// The channel number is forwarded unchanged. SetTunerInputType and SetTunerCountryCode
        /// also feed the COM object's tuner state, and this class does not order those calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        public virtual extern int SetTunerChannel(int nChannel);
        
        /// <summary>
        /// Returns a VARIANT marshaled to object, as GetRGB does; callers inspect the runtime type,
        /// which may be an array or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetVideoCaps();
        
        /// <summary>
        /// NewFormat is a raw int; this wrapper defines no constants for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        public virtual extern int SetTVFormat(int NewFormat);
        
        /// <summary>
        /// Takes a frame-rate int. SingleFrameOpen, SingleFrameAdd and SingleFrameClose share no
        /// managed state, so any state between them is held by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern int SingleFrameOpen(int fps);
        
        /// <summary>
        /// Argumentless with an int result, paired with SingleFrameOpen at DispId 101.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        public virtual extern int SingleFrameClose();
        
        /// <summary>
        /// Adds with no arguments, so the frame it uses is chosen by the COM object, not passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        public virtual extern int SingleFrameAdd();
        
        /// <summary>
        /// The delay is an int, so negative values also reach the COM object unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        public virtual extern int SetAudioDelay(int DelayMS);
        
        /// <summary>
        /// Both pictures go in as interface pointers with an int sensitivity. The caller keeps
        /// ownership of both wrappers, and the int result is returned as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        public virtual extern int CompareImages([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.StdPicture Picture1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] stdole.StdPicture Picture2, int Sensitivity);
        
        /// <summary>
        /// BitmapHandle is a plain 32-bit int, the same type GetFrameAsHBITMAP returns. X, Y and
        /// the transparent colour are forwarded unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        public virtual extern int SetBitmapOverlay(int BitmapHandle, int X, int Y, int TransColor);
        
        /// <summary>
        /// The int result is returned directly, with no separate status, so the value and any
        /// failure signal share that one int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        public virtual extern int CameraControlGet(int Prop);
        
        /// <summary>
        /// Prop and Val are forwarded as given; CameraControlGet at DispId 107 reads the same Prop
        /// back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        public virtual extern int CameraControlSet(int Prop, int Val);
        
        /// <summary>
        /// Pairs with GetVideoCodecCount at DispId 119. nIndex is not range-checked here, and a
        /// null BSTR comes back as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetVideoCodecName(int nIndex);
        
        /// <summary>
        /// Returns the timecode as one int; this wrapper does no conversion into hours, minutes or
        /// frames.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        public virtual extern int GetTimecode();
        
        /// <summary>
        /// InputType is a raw int forwarded to the tuner state held in the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        public virtual extern int SetTunerInputType(int InputType);
        
        /// <summary>
        /// Pairs with GetAudioCodecCount at DispId 120 for listing names by index; the string
        /// result may be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(114)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetAudioCodecName(int Index);
        
        /// <summary>
        /// Unlike StartCapture, which returns bool, this returns an int. Callers must therefore
        /// read the two results differently: true or false for one, the raw native int for the
        /// other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        public virtual extern int StartCapture2();
        
        /// <summary>
        /// Count counterpart to GetAudioInputName at DispId 117.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        public virtual extern int GetAudioInputCount();
        
        /// <summary>
        /// Index is forwarded unchanged; the BSTR result becomes a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetAudioInputName(int Index);
        
        /// <summary>
        /// Gives the upper bound for the indexes passed to GetVideoDeviceName at DispId 111.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        public virtual extern int GetVideoDeviceCount();
        
        /// <summary>
        /// Gives the upper bound for GetVideoCodecName's nIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(119)]
        public virtual extern int GetVideoCodecCount();
        
        /// <summary>
        /// Gives the upper bound for GetAudioCodecName's Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        public virtual extern int GetAudioCodecCount();
        
        /// <summary>
        /// Gives the upper bound for GetAudioDeviceName's Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        public virtual extern int GetAudioDeviceCount();
        
        /// <summary>
        /// Argumentless counterpart to StartBroadcast at DispId 123.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        public virtual extern int StopBroadcast();
        
        /// <summary>
        /// Port and MaxConnections are plain ints; this wrapper does not check that the port lies
        /// between 0 and 65535.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        public virtual extern int StartBroadcast(int port, int MaxConnections);
        
        /// <summary>
        /// Gives the count for indexing GetProfileName and GetProfileDesc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(124)]
        public virtual extern int GetProfileCount();
        
        /// <summary>
        /// ProfileIndex is shared with GetProfileDesc, so one index reads both the name and the
        /// description of a profile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(125)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetProfileName(int ProfileIndex);
        
        /// <summary>
        /// Same index convention as GetProfileName; the result may be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(126)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetProfileDesc(int ProfileIndex);
        
        /// <summary>
        /// Code is a raw int forwarded to the COM object's tuner settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(127)]
        public virtual extern int SetTunerCountryCode(int Code);
        
        /// <summary>
        /// Argumentless with an int result, like the Show methods at DispIds 67 to 72.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        public virtual extern int ShowTunerDlg();
        
        /// <summary>
        /// Returns a double, so fractional rates such as 29.97 survive the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(129)]
        public virtual extern double GetActualFrameRate();
        
        /// <summary>
        /// Combines a filename with the port and connection limit used by StartBroadcast; the three
        /// arguments are positional.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(130)]
        public virtual extern int PlayerOpenBroadcast([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename, int port, int MaxConnections);
        
        /// <summary>
        /// Level is forwarded unchanged, with no clamping here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(131)]
        public virtual extern int SetAudioInputLevel(int Level);
        
        /// <summary>
        /// Returns the signal value as a raw int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(132)]
        public virtual extern int GetTunerSignal();
        
        /// <summary>
        /// A single int volume; SetMasterAudioVolume adds a LineID to pick the line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(133)]
        public virtual extern int SetAudioVolume(int Volume);
        
        /// <summary>
        /// LineID and Volume are both ints and are passed in this order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(134)]
        public virtual extern int SetMasterAudioVolume(int LineID, int Volume);
        
        /// <summary>
        /// A DateTime return is marshaled from an OLE Automation DATE, a double that counts days
        /// with the fraction as time of day, so 0.5 past a whole day is noon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(135)]
        public virtual extern System.DateTime GetDateCode();
        
        /// <summary>
        /// FilterID selects the filter; the settings come back as a BSTR string whose format is
        /// defined by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(136)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetFilterSettings(int FilterID);
        
        /// <summary>
        /// Takes the filter id and a BSTR of data. A string obtained from GetFilterSettings can be
        /// passed back here unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(137)]
        public virtual extern int SetFilterSettings(int Filter, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Data);
        
        /// <summary>
        /// Returns a double, which, unlike AllocCapFile's int argument, is not capped at
        /// 2,147,483,647.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(138)]
        public virtual extern double GetCapFileSize();
        
        /// <summary>
        /// Takes and returns a double rate; the returned value comes from the COM object and may
        /// differ from NewRate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(139)]
        public virtual extern double PlayerSetRate(double NewRate);
        
        /// <summary>
        /// Argumentless with an int result, in the same shape as the other Show methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(140)]
        public virtual extern int ShowVideoCrossbarDlg();
        
        /// <summary>
        /// FilterIndex is forwarded unchanged; this is the only Show method that takes an argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(141)]
        public virtual extern int ShowUserFilterDlg(int FilterIndex);
        
        /// <summary>
        /// nFrames is an int, so stepping by 10 passes 10; whether negative counts are honoured is
        /// up to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(142)]
        public virtual extern int PlayerStepFrames(int nFrames);
        
        /// <summary>
        /// Returns the level as a raw int with no scaling here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(143)]
        public virtual extern int GetAudioLevel();
        
        /// <summary>
        /// Selects a format by a single capability index rather than by the width and height that
        /// SetVideoFormat takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(144)]
        public virtual extern int SetVideoFormatEx(int CapabilityIndex);
        
        /// <summary>
        /// Adds int start and end times to Recompress's two paths. The wrapper does not check that
        /// StartTimeMS is less than EndTimeMS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(145)]
        public virtual extern int Recompress2([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestFile, int StartTimeMS, int EndTimeMS);
        
        /// <summary>
        /// The bool argument is marshaled as a VARIANT_BOOL by default in COM interop, so true
        /// becomes -1; the bool result comes back the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(146)]
        public virtual extern bool SetHighPriority(bool High);
        
        /// <summary>
        /// The URL goes out as a BSTR without validation here, and the int result is returned as
        /// is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(147)]
        public virtual extern int LoadProfileFromURL([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string URL);
        
        /// <summary>
        /// Four BSTRs in fixed order; the formats of Fields and Files are defined by the COM
        /// object, not here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        public virtual extern int HTTPUpload([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string WebServer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string WebPage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Fields, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Files);
        
        /// <summary>
        /// DispId -552 is the standard ActiveX DISPID_ABOUTBOX. It is the only void member, so no
        /// result comes back to check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
    }
}
