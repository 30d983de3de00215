/*
 * Runs the main window, which keeps a list of cameras, gets their pictures on a schedule, and lets
 * the user step through or play back each camera's saved pictures. The constructor loads the
 * shared settings in globals and reads cameras.dat into CList.CameraList. The rows of
 * listBox_cameras must stay in the same order as that list, since selection, row refresh and
 * SelectedCamera all use one index for both. A one-second schedule timer, started in Load, runs
 * CaptureDueCameras, which asks IsDue for each camera, calls CaptureImage and refreshes that
 * camera's row and picture. Browsing goes through an ImageBrowser made when first needed and
 * dropped on each selection change, and closing writes the camera list and window placement back.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace WebcamMagic
{
	/// <summary>
	/// The main window: the camera list, the picture of the chosen camera and its label.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem_file;
		private System.Windows.Forms.MenuItem menuItem_newCamera;
		private System.Windows.Forms.MenuItem menuItem_editCamera;
		private System.Windows.Forms.MenuItem menuItem_saveImageAs;
		private System.Windows.Forms.MenuItem menuItem_view;
		private System.Windows.Forms.MenuItem menuItem_firstImage;
		private System.Windows.Forms.MenuItem menuItem_previousImage;
		private System.Windows.Forms.MenuItem menuItem_nextImage;
		private System.Windows.Forms.MenuItem menuItem_lastImage;
		private System.Windows.Forms.MenuItem menuItem_play;
		private System.Windows.Forms.MenuItem menuItem_help;
		private System.Windows.Forms.MenuItem menuItem_networkStatus;
		private System.Windows.Forms.MenuItem menuItem_register;
		private System.Windows.Forms.MenuItem menuItem_about;
		private System.Windows.Forms.ListBox listBox_cameras;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label label_picture;
		private System.Windows.Forms.Timer timer_schedule;
		private System.Windows.Forms.Timer timer_play;
		private System.Windows.Forms.SaveFileDialog saveFileDialog_image;

		/// <summary>
		/// One instance serves all the scaling, saving, fetching and comparing calls below.
		/// </summary>
		private ImageHandlers ImageHandler = new ImageHandlers();
		/// <summary>
		/// The minute of the previous schedule tick, with seconds cut off; it starts at MinValue so
		/// the first tick counts as a new minute.
		/// </summary>
		private DateTime _lastMinute = DateTime.MinValue;
		/// <summary>
		/// Built by Browser for the selected camera and reset to null on each selection change, so
		/// the next browse command builds one for the new camera.
		/// </summary>
		private ImageBrowser _browser = null;

		/// <summary>
		/// AllowDrop and the common save dialog need the UI thread to be a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		public MainForm()
		{
			// The label and startup path go into globals before the config loads, and LoadCameras
			// runs last because it fills the list box that InitializeComponent creates.
			InitializeComponent();
			globals.pictureLabel = label_picture;
			globals.StartupPath = Application.StartupPath;
			globals.loadAppConfig();
			pictureBox.BackColor = globals.PictureBackgroundColor;
			LoadCameras();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Double-clicking the list box reuses the edit-camera handler; the play timer gets its
		/// interval only when playback starts.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem_file = new System.Windows.Forms.MenuItem();
			this.menuItem_newCamera = new System.Windows.Forms.MenuItem();
			this.menuItem_editCamera = new System.Windows.Forms.MenuItem();
			this.menuItem_saveImageAs = new System.Windows.Forms.MenuItem();
			this.menuItem_view = new System.Windows.Forms.MenuItem();
			this.menuItem_firstImage = new System.Windows.Forms.MenuItem();
			this.menuItem_previousImage = new System.Windows.Forms.MenuItem();
			this.menuItem_nextImage = new System.Windows.Forms.MenuItem();
			this.menuItem_lastImage = new System.Windows.Forms.MenuItem();
			this.menuItem_play = new System.Windows.Forms.MenuItem();
			this.menuItem_help = new System.Windows.Forms.MenuItem();
			this.menuItem_networkStatus = new System.Windows.Forms.MenuItem();
			this.menuItem_register = new System.Windows.Forms.MenuItem();
			this.menuItem_about = new System.Windows.Forms.MenuItem();
			this.listBox_cameras = new System.Windows.Forms.ListBox();
			this.splitter = new System.Windows.Forms.Splitter();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.label_picture = new System.Windows.Forms.Label();
			this.timer_schedule = new System.Windows.Forms.Timer(this.components);
			this.timer_play = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog_image = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem_file,
																					 this.menuItem_view,
																					 this.menuItem_help});
			// 
			// menuItem_file
			// 
			this.menuItem_file.Index = 0;
			this.menuItem_file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_newCamera,
																						  this.menuItem_editCamera,
																						  this.menuItem_saveImageAs});
			this.menuItem_file.Text = "&File";
			// 
			// menuItem_newCamera
			// 
			this.menuItem_newCamera.Index = 0;
			this.menuItem_newCamera.Text = "&New camera...";
			this.menuItem_newCamera.Click += new System.EventHandler(this.menuItem_newCamera_Click);
			// 
			// menuItem_editCamera
			// 
			this.menuItem_editCamera.Index = 1;
			this.menuItem_editCamera.Text = "&Edit camera...";
			this.menuItem_editCamera.Click += new System.EventHandler(this.menuItem_editCamera_Click);
			// 
			// menuItem_saveImageAs
			// 
			this.menuItem_saveImageAs.Index = 2;
			this.menuItem_saveImageAs.Text = "&Save image as...";
			this.menuItem_saveImageAs.Click += new System.EventHandler(this.menuItem_saveImageAs_Click);
			// 
			// menuItem_view
			// 
			this.menuItem_view.Index = 1;
			this.menuItem_view.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_firstImage,
																						  this.menuItem_previousImage,
																						  this.menuItem_nextImage,
																						  this.menuItem_lastImage,
																						  this.menuItem_play});
			this.menuItem_view.Text = "&View";
			// 
			// menuItem_firstImage
			// 
			this.menuItem_firstImage.Index = 0;
			this.menuItem_firstImage.Text = "&First image";
			this.menuItem_firstImage.Click += new System.EventHandler(this.menuItem_firstImage_Click);
			// 
			// menuItem_previousImage
			// 
			this.menuItem_previousImage.Index = 1;
			this.menuItem_previousImage.Text = "P&revious image";
			this.menuItem_previousImage.Click += new System.EventHandler(this.menuItem_previousImage_Click);
			// 
			// menuItem_nextImage
			// 
			this.menuItem_nextImage.Index = 2;
			this.menuItem_nextImage.Text = "&Next image";
			this.menuItem_nextImage.Click += new System.EventHandler(this.menuItem_nextImage_Click);
			// 
			// menuItem_lastImage
			// 
			this.menuItem_lastImage.Index = 3;
			this.menuItem_lastImage.Text = "&Last image";
			this.menuItem_lastImage.Click += new System.EventHandler(this.menuItem_lastImage_Click);
			// 
			// menuItem_play
			// 
			this.menuItem_play.Index = 4;
			this.menuItem_play.Text = "&Play";
			this.menuItem_play.Click += new System.EventHandler(this.menuItem_play_Click);
			// 
			// menuItem_help
			// 
			this.menuItem_help.Index = 2;
			this.menuItem_help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_networkStatus,
																						  this.menuItem_register,
																						  this.menuItem_about});
			this.menuItem_help.Text = "&Help";
			// 
			// menuItem_networkStatus
			// 
			this.menuItem_networkStatus.Index = 0;
			this.menuItem_networkStatus.Text = "Network &status...";
			this.menuItem_networkStatus.Click += new System.EventHandler(this.menuItem_networkStatus_Click);
			// 
			// menuItem_register
			// 
			this.menuItem_register.Index = 1;
			this.menuItem_register.Text = "&Register...";
			this.menuItem_register.Click += new System.EventHandler(this.menuItem_register_Click);
			// 
			// menuItem_about
			// 
			this.menuItem_about.Index = 2;
			this.menuItem_about.Text = "&About...";
			this.menuItem_about.Click += new System.EventHandler(this.menuItem_about_Click);
			// 
			// listBox_cameras
			// 
			this.listBox_cameras.Dock = System.Windows.Forms.DockStyle.Left;
			this.listBox_cameras.IntegralHeight = false;
			this.listBox_cameras.Location = new System.Drawing.Point(0, 0);
			this.listBox_cameras.Name = "listBox_cameras";
			this.listBox_cameras.Size = new System.Drawing.Size(240, 426);
			this.listBox_cameras.TabIndex = 0;
			this.listBox_cameras.SelectedIndexChanged += new System.EventHandler(this.listBox_cameras_SelectedIndexChanged);
			this.listBox_cameras.DoubleClick += new System.EventHandler(this.menuItem_editCamera_Click);
			// 
			// splitter
			// 
			this.splitter.Location = new System.Drawing.Point(240, 0);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 426);
			this.splitter.TabIndex = 1;
			this.splitter.TabStop = false;
			// 
			// pictureBox
			// 
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Location = new System.Drawing.Point(243, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(389, 403);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox.TabIndex = 2;
			this.pictureBox.TabStop = false;
			// 
			// label_picture
			// 
			this.label_picture.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label_picture.Location = new System.Drawing.Point(243, 403);
			this.label_picture.Name = "label_picture";
			this.label_picture.Size = new System.Drawing.Size(389, 23);
			this.label_picture.TabIndex = 3;
			this.label_picture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timer_schedule
			// 
			this.timer_schedule.Interval = 1000;
			this.timer_schedule.Tick += new System.EventHandler(this.timer_schedule_Tick);
			// 
			// timer_play
			// 
			this.timer_play.Tick += new System.EventHandler(this.timer_play_Tick);
			// 
			// saveFileDialog_image
			// 
			this.saveFileDialog_image.Filter = "BMP|*.bmp|JPEG|*.jpg|GIF|*.gif|TIFF|*.tif|PNG|*.png";
			this.saveFileDialog_image.Title = "Save this image as...";
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(632, 426);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.label_picture);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.listBox_cameras);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
			this.Text = "WebcamMagic";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.ResumeLayout(false);

		}
		#endregion

		private string CameraListFile
		{
			// LoadCameras and SaveCameras both use this path.
			get { return Path.Combine(globals.DefaultDataFolder, "cameras.dat"); }
		}

		private void LoadCameras()
		{
			// With no file, CList.CameraList keeps whatever it held, and the list box is still
			// filled from it.
			if (File.Exists(CameraListFile))
			{
				using (FileStream stream = new FileStream(CameraListFile, FileMode.Open, FileAccess.Read))
				{
					// The file holds a serialized S_CList, and only its CameraList is taken,
					// replacing the shared list.
					CList.CameraList = ((S_CList)new BinaryFormatter().Deserialize(stream)).CameraList;
				}
			}
			CamerasChanged();
		}

		private void SaveCameras()
		{
			// FileMode.Create overwrites any existing file.
			using (FileStream stream = new FileStream(CameraListFile, FileMode.Create, FileAccess.Write))
			{
				new BinaryFormatter().Serialize(stream, new S_CList());
			}
		}

		// Gives each local camera its capture device, and lists the cameras anew.
		private void CamerasChanged()
		{
			// Rows are rebuilt in the order of CList.CameraList, so row i is camera i.
			listBox_cameras.Items.Clear();
			foreach (Cameras camera in CList.CameraList)
			{
				// Only local cameras without a device get one, so repeated calls keep the devices
				// already made.
				if (camera.CameraType == (int)CamTypes.local && camera.CaptureDevice == null)
					camera.CaptureDevice = new dxcapture();
				listBox_cameras.Items.Add(CameraText(camera));
			}
		}

		private static string CameraText(Cameras camera)
		{
			// Local cameras show their name and others their URL, followed by the status in
			// brackets; for example, a local camera named Desk with status OK shows as "Desk
			// [OK]".
			return string.Format("{0}  [{1}]", camera.CameraType == (int)CamTypes.local ? camera.CameraName : camera.URL, camera.Status);
		}

		private Cameras SelectedCamera
		{
			// Null when no row is selected.
			get { return listBox_cameras.SelectedIndex == -1 ? null : (Cameras)CList.CameraList[listBox_cameras.SelectedIndex]; }
		}

		private void ShowCamera(Cameras camera)
		{
			// The last picture is scaled to the picture box's current size, and the label shows
			// that picture's file name.
			pictureBox.Image = ImageHandler.ScaleImage(camera.LastImage, pictureBox.Width, pictureBox.Height);
			label_picture.Text = camera.LastFilename;
		}

		private void listBox_cameras_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			_browser = null;
			if (SelectedCamera != null)
				ShowCamera(SelectedCamera);
		}

		// Walks the selected camera's saved pictures; made when first needed.
		private ImageBrowser Browser
		{
			get
			{
				if (_browser == null && SelectedCamera != null)
					_browser = new ImageBrowser(SelectedCamera, pictureBox);
				return _browser;
			}
		}

		private void menuItem_firstImage_Click(object sender, System.EventArgs e)
		{
			if (Browser != null)
				Browser.firstImage();
		}

		private void menuItem_previousImage_Click(object sender, System.EventArgs e)
		{
			if (Browser != null)
				Browser.prevImage();
		}

		private void menuItem_nextImage_Click(object sender, System.EventArgs e)
		{
			if (Browser != null)
				Browser.nextImage();
		}

		private void menuItem_lastImage_Click(object sender, System.EventArgs e)
		{
			if (Browser != null)
				Browser.lastImage();
		}

		private void menuItem_play_Click(object sender, System.EventArgs e)
		{
			if (globals.Playing)
			{
				StopPlaying();
			}
			else if (Browser != null)
			{
				// The interval is in milliseconds per picture; for example, a Play_Speed of 2
				// gives 1000 / 2 = 500 ms.
				timer_play.Interval = (int)(1000 / globals.Play_Speed);
				globals.Playing = true;
				timer_play.Enabled = true;
				menuItem_play.Text = "&Stop";
			}
		}

		/// <summary>
		/// The menu and the play timer both call this, which keeps the flag, the timer and the menu
		/// text in step.
		/// </summary>
		private void StopPlaying()
		{
			globals.Playing = false;
			timer_play.Enabled = false;
			menuItem_play.Text = "&Play";
		}

		// At the end of the collection playback starts again when Play_Loop, else it stops.
		private void timer_play_Tick(object sender, System.EventArgs e)
		{
			// With no selected camera there is no browser, so playback ends.
			if (Browser == null)
				StopPlaying();
			else if (!Browser.nextImage())
			{
				if (globals.Play_Loop)
				{
					Browser.firstImage();
				}
				else
				{
					StopPlaying();
					// Without looping, playback stops first, and the rewind only moves back to the
					// first picture without restarting play.
					if (globals.Play_RewindAtEnd)
						Browser.firstImage();
				}
			}
		}

		private void menuItem_saveImageAs_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved when no picture is shown or the dialog is cancelled.
			if (pictureBox.Image != null && saveFileDialog_image.ShowDialog(this) == DialogResult.OK)
				ImageHandler.SaveImageAs(pictureBox.Image, saveFileDialog_image.FileName);
		}

		private void menuItem_newCamera_Click(object sender, System.EventArgs e)
		{
			using (newitem item = new newitem())
				item.ShowDialog(this);
			// The rows are rebuilt whatever the dialog's result, to pick up any change it made to
			// CList.CameraList.
			CamerasChanged();
		}

		private void menuItem_editCamera_Click(object sender, System.EventArgs e)
		{
			Cameras camera = SelectedCamera;
			if (camera == null)
				return;
			using (newitem item = new newitem(camera))
				item.ShowDialog(this);
			// The selection is read after the dialog and set again after the rebuild, because
			// clearing the rows drops it.
			int selected = listBox_cameras.SelectedIndex;
			CamerasChanged();
			listBox_cameras.SelectedIndex = selected;
		}

		private void menuItem_networkStatus_Click(object sender, System.EventArgs e)
		{
			support.CheckNetworkStatus();
			using (NetworkStatus status = new NetworkStatus())
				status.ShowDialog(this);
		}

		private void menuItem_register_Click(object sender, System.EventArgs e)
		{
			using (About about = new About(true, "Register WebcamMagic"))
				about.ShowDialog(this);
		}

		private void menuItem_about_Click(object sender, System.EventArgs e)
		{
			using (About about = new About("About WebcamMagic"))
				about.ShowDialog(this);
		}

		// The saved place is set after the form has scaled itself to its font.
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// A zero width or height means no placement was saved, so the default position stays.
			if (globals.MainFormSize_Width > 0 && globals.MainFormSize_Height > 0)
			{
				Location = new Point(globals.MainFormLocation_X, globals.MainFormLocation_Y);
				Size = new Size(globals.MainFormSize_Width, globals.MainFormSize_Height);
			}
			if (globals.SplitterLocation > 0)
				listBox_cameras.Width = globals.SplitterLocation;
			// The schedule only starts once the saved layout has been applied.
			timer_schedule.Enabled = true;
		}

		// The update check runs once the window is up, so that its notice has a window to stand on.
		private void MainForm_Shown(object sender, System.EventArgs e)
		{
			if (support.etchTime())
				new UpdateChecker().CheckForUpdate();
		}

		private void timer_schedule_Tick(object sender, System.EventArgs e)
		{
			CaptureDueCameras(DateTime.Now);
		}

		// One tick of the schedule: every active camera that is due gets its next picture.
		private void CaptureDueCameras(DateTime now)
		{
			// Seconds are cut off, so ticks at 10:15:00 and 10:15:59 give the same minute, and
			// only the first of them sees newMinute as true.
			DateTime minute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			bool newMinute = minute != _lastMinute;
			_lastMinute = minute;
			// The loop walks the shared list and the rows by one index, and the Items bound check
			// keeps a row update within the list box.
			for (int i = 0; i < CList.CameraList.Count; i++)
			{
				Cameras camera = (Cameras)CList.CameraList[i];
				if (!camera.active || !IsDue(camera, now, newMinute))
					continue;
				bool kept = CaptureImage(camera);
				if (i < listBox_cameras.Items.Count)
					listBox_cameras.Items[i] = CameraText(camera);
				if (kept && i == listBox_cameras.SelectedIndex)
					ShowCamera(camera);
			}
		}

		// A simple schedule counts TimeLeft down in seconds; an advanced one is due on the first
		// tick of its minute.
		private bool IsDue(Cameras camera, DateTime now, bool newMinute)
		{
			switch (camera.ScheduleType)
			{
				case "simple":
					// For example, a TimeLeft of 3 becomes 2, then 1, then 0, so the camera is due
					// on the third tick and TimeLeft is reloaded from ScheduleMinuteFrequency; a
					// TimeLeft of 0 or less is due on the next tick.
					camera.TimeLeft--;
					if (camera.TimeLeft > 0)
						return false;
					camera.TimeLeft = camera.ScheduleMinuteFrequency;
					return true;
				case "advanced":
					// Each part is either a wildcard or must match now. A Schedule_Day of -1
					// switches from day of the month to weekday, and % 7 lets 7 mean Sunday like
					// 0. For example, Day -1, DayOfWeek 1, Hour 8, Minute 30 with every month set
					// fires once each Monday at 08:30.
					return newMinute
						&& (camera.Schedule_EveryMonth || camera.Schedule_Month == now.Month)
						&& (camera.Schedule_EveryDay
							|| (camera.Schedule_Day == -1 && camera.Schedule_DayOfWeek % 7 == (int)now.DayOfWeek)
							|| camera.Schedule_Day == now.Day)
						&& (camera.Schedule_EveryHour || camera.Schedule_Hour == now.Hour)
						&& camera.Schedule_Minute == now.Minute;
			}
			// A camera with any other schedule type is not due.
			return false;
		}

		// Downloads or captures the camera's next picture into its next file name; says whether
		// the picture was kept.
		private bool CaptureImage(Cameras camera)
		{
			// The name uses serial LastFilenameSerial + 1, but the serial only advances when the
			// picture is kept, so a rejected capture's name is used again on the next try.
			string file = ImageHandler.LocalFilename(camera.LocalPath, camera.SerialType, camera.SerialTimeFormat, camera.LastFilenameSerial + 1);
			string result = "";
			Image image = null;
			if (camera.CameraType == (int)CamTypes.web)
			{
				image = ImageHandler.GetImage(camera.URL, file, ref result);
			}
			else
			{
				// CamerasChanged gave each local camera this device.
				AxVIDEOCAPXLib.AxVideoCapX device = camera.CaptureDevice.axVideoCapX;
				int index = -1;
				// The last device with a matching name wins. With no match the index stays -1, the
				// control refuses to connect, SaveFrameJPG returns false, and the status becomes
				// "Capture failed".
				for (int i = 0; i < device.GetVideoDeviceCount(); i++)
				{
					if (device.GetVideoDeviceName(i) == camera.CameraName)
						index = i;
				}
				device.VideoDeviceIndex = index;
				device.Connected = true;
				// 75 is the JPEG quality.
				if (device.SaveFrameJPG(file, 75))
				{
					using (Image saved = Image.FromFile(file))
						image = new Bitmap(saved);
				}
				else
					result = "Capture failed";
			}
			if (image == null)
			{
				camera.Status = result;
				return false;
			}
			// With FilterBugs on, a picture no larger than MaxBugWidth by MaxBugHeight in both
			// sides is deleted; for example, a 1×1 picture with limits of 10×10 is removed.
			if (globals.FilterBugs && image.Width <= globals.MaxBugWidth && image.Height <= globals.MaxBugHeight)
			{
				File.Delete(file);
				camera.Status = "Picture too small, not kept";
				return false;
			}
			// When the new name equals the last file's name the comparison is skipped, since it
			// would compare the file with itself.
			if (globals.IgnoreDuplicateImages && file != camera.LastFilename && ImageHandler.SameImage(file, camera.LastFilename))
			{
				File.Delete(file);
				camera.Status = "Picture has not changed, not kept";
				return false;
			}
			// Only a kept picture advances the serial and replaces the last picture.
			camera.LastFilenameSerial++;
			camera.LastFilename = file;
			camera.LastImage = image;
			camera.LastUpdateTime = DateTime.Now;
			camera.Status = "OK";
			return true;
		}

		private void MainForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only text drops are accepted, as a copy.
			if (e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
		}

		// A dropped link selects the camera that has it, or opens a new camera with it.
		private void MainForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// A throwaway camera holding just the dropped text as its URL is matched against each
			// listed camera with SameItem.
			Cameras dropped = new Cameras();
			dropped.URL = (string)e.Data.GetData(DataFormats.Text);
			for (int i = 0; i < CList.CameraList.Count; i++)
			{
				if (((Cameras)CList.CameraList[i]).SameItem(dropped))
				{
					// Selecting the match fires SelectedIndexChanged, which shows that camera.
					listBox_cameras.SelectedIndex = i;
					return;
				}
			}
			using (newitem item = new newitem(dropped.URL))
				item.ShowDialog(this);
			CamerasChanged();
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The camera list is saved first; placement is recorded only in the normal window
			// state, so a maximized or minimized size doesn't replace the last normal one, while
			// the splitter width is always kept.
			SaveCameras();
			if (WindowState == FormWindowState.Normal)
			{
				globals.MainFormLocation_X = Location.X;
				globals.MainFormLocation_Y = Location.Y;
				globals.MainFormSize_Width = Size.Width;
				globals.MainFormSize_Height = Size.Height;
			}
			globals.SplitterLocation = listBox_cameras.Width;
			globals.saveAppConfig();
		}
	}
}
