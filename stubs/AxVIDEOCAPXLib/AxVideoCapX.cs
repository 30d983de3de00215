// STAND-IN: this file stands in for the ActiveX wrapper (AxInterop.VIDEOCAPXLib) of the VideoCapX
// video-capture control, a device driver component that can't be had here. Mono has no ActiveX, so
// it is a plain Control with only the members WebcamMagic calls, and two made-up capture devices
// whose frames are drawn, not grabbed from a camera.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AxVIDEOCAPXLib
{
	public class AxVideoCapX : Control, ISupportInitialize
	{
		private static string[] _devices = { "Stand-in video device 1", "Stand-in video device 2" };
		private bool _connected;
		private bool _preview;
		private int _videoDeviceIndex;
		private Size _format = new Size(320, 240);

		public ContainerControl ContainingControl;
		public AxHost.State OcxState;

		public string Version
		{
			get { return "stand-in " + GetType().Assembly.GetName().Version; }
		}

		public bool Connected
		{
			get { return _connected; }
			set { _connected = value && _videoDeviceIndex >= 0 && _videoDeviceIndex < _devices.Length; Invalidate(); }
		}

		public int VideoDeviceIndex
		{
			get { return _videoDeviceIndex; }
			set { _videoDeviceIndex = value; }
		}

		public bool Preview
		{
			get { return _preview; }
			set { _preview = value; Invalidate(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public bool SetVideoFormat(int width, int height)
		{
			if (width <= 0 || height <= 0)
				return false;
			_format = new Size(width, height);
			Invalidate();
			return true;
		}

		public int GetVideoDeviceCount()
		{
			return _devices.Length;
		}

		public string GetVideoDeviceName(int index)
		{
			return (index >= 0 && index < _devices.Length) ? _devices[index] : "";
		}

		public int ShowVideoSourceDlg()
		{
			MessageBox.Show("Video source settings of " + GetVideoDeviceName(_videoDeviceIndex), "Video Source");
			return 1;
		}

		public bool SaveFrameJPG(string filename, int quality)
		{
			if (!_connected)
				return false;
			ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
			EncoderParameters parameters = new EncoderParameters(1);
			parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
			try
			{
				using (Bitmap frame = Frame())
					frame.Save(filename, jpeg, parameters);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		// A frame of the set format: the device name and the time of the frame on a plain ground.
		private Bitmap Frame()
		{
			Bitmap frame = new Bitmap(_format.Width, _format.Height);
			using (Graphics g = Graphics.FromImage(frame))
			{
				g.Clear(_videoDeviceIndex == 0 ? Color.SteelBlue : Color.DarkOliveGreen);
				g.DrawString(GetVideoDeviceName(_videoDeviceIndex) + "\n" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), SystemFonts.DefaultFont, Brushes.White, 4, 4);
			}
			return frame;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_connected && _preview)
				using (Bitmap frame = Frame())
					e.Graphics.DrawImage(frame, 0, 0);
		}
	}
}
