/*
 * Shows a live webcam preview inside a form and saves single frames to a file through the avicap32
 * capture-window API. On load, the form creates a child capture window inside its picture box,
 * connects the driver chosen by deviceIndex and starts a scaled preview; the Snapshot button grabs
 * a frame and saves it as a DIB to frameFile. CaptureHandle is the state the helpers share: each
 * cap* helper sends one WM_CAP_* message to that window, and each teardown path disconnects the
 * driver and resets the handle to 0. captureSetup, previewStart and captureFrame drive the same
 * window from outside, and enumerateCameras lists driver names for the name lookup.
 */
using System; 
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace WebcamMagic
{
	public class LocalCam : System.Windows.Forms.Form
	{

		public int WindowHandle;
		/// <summary>
		/// Handle of the capture window, kept as an int; 0 means no window is connected, and every
		/// teardown method checks it before disconnecting.
		/// </summary>
		public int CaptureHandle;
		
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox camSrc;
		/// <summary>
		/// SetWindowPos flags; combined as 0x2 | 0x4 = 6 they keep the window's position and
		/// z-order so that only its size changes.
		/// </summary>
		public static short SWP_NOMOVE = 0X2;
		public static short SWP_NOZORDER = 0X4;
		public static int BI_JPEG = 0x4;
		/// <summary>
		/// Uncompressed pixel format, written into biCompression when the code requests 24-bit
		/// frames.
		/// </summary>
		public static int BI_RGB = 0x0;
		
		/// <summary>
		/// Laid out in declaration order as a sequential struct, so the fields must keep the Win32
		/// header order: nine ints and two shorts, 40 bytes in all.
		/// </summary>
		public struct BITMAPINFOHEADER
		{
			public int biSize;
			public int biWidth;
			public int biHeight;
			public short biPlanes;
			public short biBitCount;
			public int biCompression;
			public int biSizeImage;
			public int biXPelsPerMeter;
			public int biYPelsPerMeter;
			public int biClrUsed;
			public int biClrImportant;
		}

		public struct BITMAPINFO
		{
			public BITMAPINFOHEADER bmiHeader;
			public int[] bmiColors;
		}
		
		/// <summary>
		/// Capture messages are offsets from WM_USER (0x400 = 1024); for example
		/// WM_CAP_DRIVER_CONNECT is 1024 + 10 = 1034.
		/// </summary>
		public static short WM_USER = 0x400;
		public static int WM_CAP_DRIVER_CONNECT = WM_USER + 10;
		public static int WM_CAP_DRIVER_DISCONNECT = WM_USER + 11;
		public static int WM_CAP_FILE_SET_CAPTURE_FILE = WM_USER + 20;
		public static int WM_CAP_FILE_SAVEAS = WM_USER + 23;
		public static int WM_CAP_FILE_SAVEDIB = WM_USER + 25;
		public static int WM_CAP_GET_VIDEOFORMAT = WM_USER + 44;
		public static int WM_CAP_SET_VIDEOFORMAT = WM_USER + 45;
		public static int WM_CAP_SET_PREVIEW = WM_USER + 50;
		public static int WM_CAP_SET_PREVIEWRATE = WM_USER + 52;
		public static int WM_CAP_SET_SCALE = WM_USER + 53;
		public static int WM_CAP_GRAB_FRAME = WM_USER + 60;
		public static int WM_CAP_GRAB_FRAME_NOSTOP = WM_USER + 61;
		public static int WM_CAP_SINGLE_FRAME_OPEN = WM_USER + 70;
		public static int WM_CAP_SINGLE_FRAME_CLOSE = WM_USER + 71;
		public static int WM_CAP_SINGLE_FRAME = WM_USER + 72;
	
	
		[DllImport("User32", EntryPoint="SetWindowPos", ExactSpelling=true)]
			private static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);
	
		/// <summary>
		/// The three SendMessage imports share the ANSI entry point and differ only in how lParam
		/// is marshalled: a raw pointer, a format struct by reference, or a character array.
		/// </summary>
		[DllImport("User32.DLL", EntryPoint="SendMessageA")]
			public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
	
		[DllImport("User32.DLL", EntryPoint="SendMessageA")]
			public static extern int SendMessageAsBitmap(IntPtr hWnd, int Msg, IntPtr wParam, ref BITMAPINFO lParam);

		[DllImport("User32.DLL", EntryPoint="SendMessageA")]
			public static extern int SendMessageAsString(IntPtr hWnd, int Msg, IntPtr wParam, [MarshalAs(UnmanagedType.LPArray)]
				char[] lParam);
	
		/// <summary>
		/// Creates the capture window; the height parameter is Int16, so callers cast it with
		/// (short), and a height above 32767 would wrap.
		/// </summary>
		[DllImport("avicap32.DLL", EntryPoint="capCreateCaptureWindowA")]
			public static extern int capCreateCaptureWindowA([MarshalAs(UnmanagedType.LPArray)]
				byte[] lpszWindowName, Int32 dwStyle, Int32 x, Int32 y, Int32 nWidth, Int16 nHeight,
				IntPtr hWndParent, Int32 nID);
	
		/// <summary>
		/// Fills the ANSI name and version buffers for the driver at the given index and returns
		/// false when no driver is found there.
		/// </summary>
		[DllImport("avicap32.DLL", EntryPoint="capGetDriverDescriptionA")]
			public static extern bool capGetDriverDescriptionA(Int16 wDriver, 
				//driver index
				[MarshalAs(UnmanagedType.LPArray)]
				byte[] lpszName, Int32 cbName, [MarshalAs(UnmanagedType.LPArray)]
				byte[] lpszVer, Int32 cbVer);

		/// <summary>
		/// Target file for saved frames; a null value concatenated with "\0" becomes just the
		/// terminator, so an empty name is sent.
		/// </summary>
		public string frameFile = null;
		
		public int deviceIndex = 0;
		
		/// <summary>
		/// ORed together these give 0x50000000, a visible child window embedded in its parent.
		/// </summary>
		public int WS_CHILD = 0x40000000;
		public int WS_VISIBLE = 0x10000000;

		private System.ComponentModel.Container components = null;
		
		public LocalCam()
		{
			InitializeComponent();
		}

		public LocalCam(string deviceName)
		{
			InitializeComponent();
			// GetDeviceIndex returns -1 when no driver description matches, and that value is
			// stored unchanged.
			this.deviceIndex = GetDeviceIndex(deviceName);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				
				// Disconnecting here and zeroing the handle means a later CloseWebcam call from
				// the Closed event finds 0 and does nothing more.
				if (this.CaptureHandle != 0)
				{
					this.capDriverDisconnect(this.CaptureHandle);
					this.CaptureHandle = 0;
				}
				
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.camSrc = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// camSrc
			// 
			this.camSrc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.camSrc.Location = new System.Drawing.Point(0, 0);
			this.camSrc.Name = "camSrc";
			this.camSrc.Size = new System.Drawing.Size(320, 240);
			this.camSrc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.camSrc.TabIndex = 0;
			this.camSrc.TabStop = false;
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button1.Location = new System.Drawing.Point(248, 216);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(60, 18);
			this.button1.TabIndex = 1;
			this.button1.Text = "Snapshot";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// LocalCam
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 240);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.camSrc);
			this.Name = "LocalCam";
			this.Text = "LocalCam";
			this.Load += new System.EventHandler(this.LocalCam_Load);
			this.Closed += new System.EventHandler(this.LocalCam_Closed);
			this.ResumeLayout(false);
		}
		#endregion
		
		private void LocalCam_Load(object sender, System.EventArgs e)
		{
			// camSrc fills the client area, so the capture window starts at the picture box's size
			// (320 x 240 from the designer) with the picture box as its parent.
			MapWebcamToWindow(camSrc.Width, camSrc.Height, camSrc.Handle.ToInt32());
		}
		
		private void LocalCam_Closed(object sender, System.EventArgs e)
		{
			this.CloseWebcam();
		}
		
		private void button1_Click(object sender, System.EventArgs e)
		{
			// The no-stop grab takes a frame without ending the running preview; the save then
			// writes that grabbed frame to frameFile.
			capGrabFrame(CaptureHandle);
			capFileSaveDIB(CaptureHandle, this.frameFile);
		}
		
		private int MapWebcamToWindow(int lWidth, int lHeight, int hWnd)
		{
			byte[] devName = new byte[256];
			byte[] verName = new byte[256];
			BITMAPINFO BmpFormat;
			BmpFormat = new BITMAPINFO();
			int result = 0;
			
			// deviceIndex here and in the connect call below select the same driver. Its
			// description becomes the capture window's title.
			capGetDriverDescriptionA((Int16) this.deviceIndex, devName, 256, verName, 256);

			this.CaptureHandle = capCreateCaptureWindowA(devName,
				this.WS_VISIBLE | this.WS_CHILD, 0, 0,
				lWidth, (short) lHeight, (IntPtr) hWnd, 0);

			// Preview and format setup run only if the driver connects, the format being read
			// from the connected capture window. The method returns 0 either way.
			if (this.capDriverConnect(this.CaptureHandle, (Int16) this.deviceIndex) == true)
			{
				// wParam is result, still 0 here; the message's return value is then stored in
				// biSize before the rest of the header is overwritten.
				result = SendMessageAsBitmap((IntPtr) this.CaptureHandle, WM_CAP_GET_VIDEOFORMAT, (IntPtr) result, ref BmpFormat);
				BmpFormat.bmiHeader.biSize = result;
				// The request is 24-bit uncompressed at the picture box's size, for example 320 x
				// 240 when the form keeps its designer size.
				BmpFormat.bmiHeader.biWidth = lWidth;
				BmpFormat.bmiHeader.biHeight = lHeight;
				BmpFormat.bmiHeader.biPlanes = 1;
				BmpFormat.bmiHeader.biBitCount = 24;
				BmpFormat.bmiHeader.biCompression = BI_RGB;
				this.capPreviewScale(this.CaptureHandle, 1);
				// The preview rate is given in milliseconds per frame, so 66 ms gives about 15
				// frames a second.
				this.capPreviewRate(this.CaptureHandle, 66);
				this.capPreview(this.CaptureHandle, 1);
				this.capSetVideoFormat(this.CaptureHandle, ref BmpFormat, Marshal.SizeOf(BmpFormat));
				// Resizes the capture window to the requested frame size, keeping its position and
				// z-order.
				SetWindowPos((IntPtr) this.CaptureHandle, (IntPtr) 0, 0, 0, 
					BmpFormat.bmiHeader.biWidth, BmpFormat.bmiHeader.biHeight, 
					SWP_NOMOVE | SWP_NOZORDER);
			}
			return 0;
		}
		
		private void CloseWebcam()
		{
			if (this.CaptureHandle != 0)
			{
				this.capDriverDisconnect(this.CaptureHandle);
				this.CaptureHandle = 0;
			}
		}

		private bool capDriverConnect(int lwnd, Int16 i)
		{
			// The driver index travels in wParam; a non-zero reply means the connection succeeded.
			return (LocalCam.SendMessage((System.IntPtr) lwnd, WM_CAP_DRIVER_CONNECT, (IntPtr) i, (IntPtr) 0) != 0);
		}

		private bool capDriverDisconnect(int lwnd)
		{
			return (SendMessage((System.IntPtr) lwnd, WM_CAP_DRIVER_DISCONNECT, (IntPtr) 0, (IntPtr) 0) != 0);
		}

		private int capGetVideoFormat(int hCapWnd, ref BITMAPINFO BmpFormat, int CapFormatSize)
		{
			return SendMessageAsBitmap((IntPtr) hCapWnd, WM_CAP_GET_VIDEOFORMAT, (IntPtr) CapFormatSize, ref BmpFormat);
		}
		
		private bool capSetVideoFormat(int hCapWnd, ref BITMAPINFO BmpFormat, int CapFormatSize)
		{
			int Result = SendMessageAsBitmap((IntPtr) hCapWnd, WM_CAP_SET_VIDEOFORMAT, (IntPtr) CapFormatSize, ref BmpFormat);
			return (Result != 0);
		}
		
		private int capGetVideoFormatSize(int hCapWnd)
		{
			return SendMessage((IntPtr) hCapWnd, WM_CAP_GET_VIDEOFORMAT, (IntPtr) 0, (IntPtr) 0);
		}
		
		private bool capPreview(int lwnd, int f)
		{
			return (LocalCam.SendMessage((System.IntPtr) lwnd, WM_CAP_SET_PREVIEW, (IntPtr) f, (IntPtr) 0) != 0);
		}
		
		private bool capPreviewRate(int lwnd, Int16 wMS)
		{
			return (LocalCam.SendMessage((System.IntPtr) lwnd, WM_CAP_SET_PREVIEWRATE, (IntPtr) wMS, (IntPtr) 0) != 0);
		}
		
		private bool capPreviewScale(int lwnd, int f)
		{
			return (LocalCam.SendMessage((System.IntPtr) lwnd, WM_CAP_SET_SCALE, (IntPtr) f, (IntPtr) 0) != 0);
		}
		
		private bool capGrabFrame(int lwnd)
		{
			return (LocalCam.SendMessage((System.IntPtr) lwnd, WM_CAP_GRAB_FRAME_NOSTOP, (IntPtr) 0, (IntPtr) 0) != 0);
		}
		
		private bool capFileSaveAs(int lwnd, string szName)
		{
			return (LocalCam.SendMessageAsString((System.IntPtr) lwnd, WM_CAP_FILE_SAVEAS, (IntPtr) 0, (szName + "\0").ToCharArray()) != 0);
		}
		
		private bool capFileSaveDIB(int lwnd, string szName)
		{
			// The name is sent as a character array with an explicit NUL appended so the native
			// side receives a terminated string.
			return (LocalCam.SendMessageAsString((System.IntPtr) lwnd, WM_CAP_FILE_SAVEDIB, (IntPtr) 0, (szName + "\0").ToCharArray()) != 0);
		}
		
		private bool capFileSetCaptureFile(int lwnd, string szName)
		{
			return (LocalCam.SendMessageAsString((System.IntPtr) lwnd, WM_CAP_FILE_SET_CAPTURE_FILE, (IntPtr) 0, (szName + "\0").ToCharArray()) != 0);
		}

		private bool capCaptureSingleFrameOpen(int lwnd)
		{
			return (LocalCam.SendMessage((System.IntPtr) lwnd, WM_CAP_SINGLE_FRAME_OPEN, (IntPtr) 0, (IntPtr) 0) != 0);
		}
		
		private bool capCaptureSingleFrame(int lwnd)
		{
			return (LocalCam.SendMessage((System.IntPtr) lwnd, WM_CAP_SINGLE_FRAME, (IntPtr) 0, (IntPtr) 0) != 0);
		}
		
		private bool capCaptureSingleFrameClose(int lwnd)
		{
			return (LocalCam.SendMessage((System.IntPtr) lwnd, WM_CAP_SINGLE_FRAME_CLOSE, (IntPtr) 0, (IntPtr) 0) != 0);
		}

		/// <summary>
		/// Compares each driver description up to its first NUL with name up to its first NUL
		/// across indices 0 to 9. name must contain a NUL, as the padded strings from
		/// enumerateCameras do, or IndexOf returns -1 and Substring throws.
		/// </summary>
		private int GetDeviceIndex(string name)
		{
			byte[] devName = new byte[256];
			byte[] verName = new byte[256];
			for (int i=0; i<10; i++)
			{
				capGetDriverDescriptionA((Int16) i, devName, 256, null, 256);
				string s = System.Text.Encoding.ASCII.GetString(devName);
				if (s.Substring(0,s.IndexOf('\0')) == name.Substring(0,name.IndexOf('\0')))
				{
					return i;
				}
			}
			return -1;
		}

		public int enumerateCameras(
			ref string[] devices)
		{			
			byte[] devName=new byte[256];
			byte[] verName=new byte[256];
			for (int i=0;i<10;i++) 
			{
				bool found = capGetDriverDescriptionA((Int16) i, devName, 256, null, 256);
				// The first index without a driver or with an empty description ends the list, and
				// the count found so far is returned. devices needs room for that many entries, up
				// to 10. Each stored string keeps all 256 characters, including the trailing NULs.
				if (!found || devName[0] == 0)
				{			
					return i;
				}			
				else 
					devices[i] = System.Text.Encoding.ASCII.GetString(devName);
			}
			// Reached only when all ten indices returned a non-empty description.
			return 10;
		}

		public bool captureSetup(
			string deviceName,
			int lWidth, int lHeight,
			int hWnd)
		{
			bool success = false;
			byte[] devName=new byte[256];
			BITMAPINFO BmpFormat;
			BmpFormat = new BITMAPINFO();
			int result = 0;

			int device = GetDeviceIndex(deviceName);
			// The capture window's title is the one-character string "P"; this window gets style
			// 0, so it is neither visible nor a child.
			devName[0]= (byte)'P';
			devName[1]= (byte) '\0';
			this.CaptureHandle = capCreateCaptureWindowA(
				devName,
				0, 0, 0, 
				lWidth, (short) lHeight, (IntPtr) hWnd, 0);
			// The device comes from the name lookup, and success reports only the connection, not
			// whether the format was accepted.
			if (this.capDriverConnect(this.CaptureHandle, (Int16) device))
			{
				success = true;
				
				// get format
				result = capGetVideoFormat(this.CaptureHandle, ref BmpFormat, result);
				// set format
				BmpFormat.bmiHeader.biSize = result;
				// The frame format is fixed at 320 x 240, 24-bit RGB; lWidth and lHeight size only
				// the capture window.
				BmpFormat.bmiHeader.biWidth = 320;
				BmpFormat.bmiHeader.biHeight = 240;
				BmpFormat.bmiHeader.biPlanes = 1;
				BmpFormat.bmiHeader.biBitCount = 24;
				BmpFormat.bmiHeader.biCompression = BI_RGB;
				capSetVideoFormat(this.CaptureHandle, ref BmpFormat, Marshal.SizeOf(BmpFormat));
			}
			return success;
		}
		
		public bool captureFrame()
		{
			bool success = true;
			// With no capture window, nothing is grabbed and the method still returns true; the
			// save's own result is not reported.
			if (this.CaptureHandle != 0)
			{
				success = this.capGrabFrame(CaptureHandle);
				if (success)
				{
					this.capFileSaveDIB(this.CaptureHandle, this.frameFile);
				}
			}
			return success;
		}

		public void captureStop()
		{
			if (this.CaptureHandle != 0)
			{
				this.capDriverDisconnect(this.CaptureHandle);
				this.CaptureHandle = 0;
			}
		}
		
		/// <summary>
		/// Unlike captureSetup, this takes a driver index directly and makes a visible child window
		/// that previews at about 15 frames a second.
		/// </summary>
		public bool previewStart(int device, int lWidth, int lHeight, int hWnd)
		{
			byte[] devName=new byte[256];
			BITMAPINFO BmpFormat;
			BmpFormat = new BITMAPINFO();
			int result = 0;
			bool success = false;
			
			devName[0]= (byte)'P';
			devName[1]= (byte) '\0';
			this.CaptureHandle = capCreateCaptureWindowA(
				devName,
				this.WS_VISIBLE | this.WS_CHILD, 0, 0, 
				lWidth, (short) lHeight, (IntPtr) hWnd, 0);
			if (this.capDriverConnect(this.CaptureHandle, (Int16) device))
			{
				success = true;
				// get format
				result = capGetVideoFormatSize(this.CaptureHandle);
				BmpFormat.bmiHeader.biSize = result;
				// The second assignment wins, so biSize ends as the 40-byte header size rather
				// than the value returned by the size query.
				BmpFormat.bmiHeader.biSize = Marshal.SizeOf(BmpFormat.bmiHeader);
				BmpFormat.bmiHeader.biWidth = 320;
				BmpFormat.bmiHeader.biHeight = 240;
				BmpFormat.bmiHeader.biPlanes = 1;
				BmpFormat.bmiHeader.biBitCount = 24;
				capPreviewScale(this.CaptureHandle, 1);
				capPreviewRate(this.CaptureHandle, 66);
				capPreview(this.CaptureHandle, 1);
				// This reads the driver's current format into BmpFormat, so the window below is
				// sized from whatever width and height the driver wrote there.
				capGetVideoFormat(this.CaptureHandle, ref BmpFormat, Marshal.SizeOf(BmpFormat));
				SetWindowPos((IntPtr) this.CaptureHandle, (IntPtr) 0, 0, 0, 
				BmpFormat.bmiHeader.biWidth, BmpFormat.bmiHeader.biHeight, 
				SWP_NOMOVE | SWP_NOZORDER);
			}
			// Returns false when the driver fails to connect.
			return success;
		}
		
		/// <summary>
		/// Same teardown as captureStop and CloseWebcam: disconnect once, then zero the handle so
		/// repeat calls do nothing.
		/// </summary>
		public void previewStop()
		{
			if (this.CaptureHandle != 0)
			{
				this.capDriverDisconnect(this.CaptureHandle);
				this.CaptureHandle = 0;
			}
		}

	}
	
}
