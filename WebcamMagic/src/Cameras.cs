/*
 * Holds one camera's settings and run state: source address or device name, file naming, schedule
 * fields, and the last image, file and hash. SameItem matches cameras by type-specific identity,
 * and the active property stops local capture when switched off.
 */
using System;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

using System.Windows.Forms;
using System.Xml.Serialization;


namespace WebcamMagic
{
	[Serializable()]
	public class Cameras
	{
		public int CameraType;
		public string URL;
		public string CameraName;
		public string LocalPath;
		public string SerialType;
		public string ScheduleType;
		public int ScheduleMinuteFrequency;
		public string ScheduleMonth;
		public string ScheduleDay;
		public string ScheduleDayOfWeek;
		public string ScheduleHours;
		public string ScheduleMinutes;
		public int Schedule_Month;
		public bool Schedule_EveryMonth;
		public int Schedule_Day;
		public bool Schedule_EveryDay;
		public int Schedule_DayOfWeek;
		public int Schedule_Hour;
		public bool Schedule_EveryHour;
		public int Schedule_Minute;
		public bool Schedule_EveryMinute;
		public Image LastImage;
		public DateTime LastUpdateTime;
		public int LastFilenameSerial;
		public string LastFilename;
		public byte[] LastHash;
		public string SerialTimeFormat;
		public string Status;



		public bool Active;
		/// <summary>
		/// Fields from here down are runtime state that runtime serialization leaves out.
		/// </summary>
		[NonSerialized()]
		public int TimeLeft;
		[NonSerialized()]
		public string StatusDescription;
		[NonSerialized()]
		public bool LocalcamActive;
		[NonSerialized()]
		public LocalCam LocalCamera = null;
		[NonSerialized()]
		public dxcapture CaptureDevice = null;
			
		public Cameras() {
			// The default pattern gives twelve digits, year down to minute, with no separators.
			SerialTimeFormat = "yyyyMMddHHmm";
		}

		/// <summary>
		/// Matches on URL when the argument is a web camera and on CameraName when it is local. Any
		/// other type, or null, gives false. Only the argument's type is checked, not this
		/// instance's.
		/// </summary>
		public bool SameItem(Cameras i)
		{
			if(i!=null)
			{
				if(i.CameraType == (int)CamTypes.web)
					return (i.URL == this.URL);
				else if(i.CameraType == (int)CamTypes.local)
					return (i.CameraName == this.CameraName);
			}
			return false;
		}

		/// <summary>
		/// Setting false on a local camera (type 1) disconnects its capture device, when it has one.
		/// </summary>
		public bool active
		{
			set {
				Active = value;
				if(!Active)
				{
					if(this.CameraType == (int)CamTypes.local)
					{
						// A null device means there is nothing to stop. The Connected check skips
						// a device that is already disconnected.
						if(CaptureDevice != null && CaptureDevice.axVideoCapX.Connected)
						{
							CaptureDevice.axVideoCapX.Connected = false;
						}
					}
				}
			}
			get {
				return Active;
			}
		}

	}

}
