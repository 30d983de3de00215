/*
 * Provides the camera setup dialog, which creates a new Cameras entry or edits an existing one.
 * The image source is either a web URL, previewed through ImageHandlers, or a local capture device
 * run through the AxVideoCapX control. The dialog also sets how output files are named (sequence
 * number, time stamp or overwrite) and a simple or advanced download schedule. LoadSettings fills
 * the controls from a camera, and the CheckedChanged handlers keep control visibility and enabled
 * state consistent; several are also called directly with null arguments. On OK, SaveSettings
 * copies the controls back into NewItem, and a new camera is then appended to CList.CameraList.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WebcamMagic
{
    /// <summary>
    /// NewItem is the state shared by the handlers: the serial label, the time format combo and the
    /// device list all read it while the dialog is open.
    /// </summary>
    public class newitem : System.Windows.Forms.Form
	{

		#region Members

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_testDownload;
		private System.Windows.Forms.TextBox textBox_url;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_local;
		private System.Windows.Forms.Button button_Browse;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.RadioButton radioButton_serial;
		private System.Windows.Forms.RadioButton radioButton_timestamp;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioButton_SimpleSchedule;
		private System.Windows.Forms.RadioButton radioButton_AdvancedSchedule;
		private System.Windows.Forms.Label label_SimpleSchedule1;
		private System.Windows.Forms.Label label_SimpleSchedule2;
		private System.Windows.Forms.TextBox textBox_SimpleSchedule;
		private System.Windows.Forms.Label label_AdvancedSchedule1;
		private System.Windows.Forms.Label label_AdvancedSchedule2;
		private System.Windows.Forms.ComboBox scheduler_days;
		private System.Windows.Forms.ComboBox scheduler_months;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.RadioButton radioButton_overwrite;
		private System.Windows.Forms.DateTimePicker timePicker;
		private System.Windows.Forms.ComboBox scheduler_minutes;
		private System.Windows.Forms.Label label_AdvancedSchedule3;
		private System.Windows.Forms.Label label_AdvancedSchedule4;
		private System.Windows.Forms.ComboBox scheduler_hours;

		/// <summary>
		/// Public, so the caller can read the camera after the dialog closes.
		/// </summary>
		public Cameras NewItem;
		/// <summary>
		/// Set only by a web preview. SaveSettings copies it into LastImage as it is, so it is null
		/// unless a web preview ran in this dialog.
		/// </summary>
		private Image _image=null;
		/// <summary>
		/// True from ClassInitialize; button_OK_Click appends NewItem to the camera list only when
		/// this is set.
		/// </summary>
		private bool New;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label label_NextSerial;
		private System.Windows.Forms.Button button_ResetSerial;
		private System.Windows.Forms.Label label_TimeFormat;
		private System.Windows.Forms.ComboBox comboBox_TimeFormat;
		private System.Windows.Forms.CheckBox checkBox_Active;
		private System.Windows.Forms.Button button_ImageWizard;
		private System.Windows.Forms.Label label_SimpleSchedule;
		private System.Windows.Forms.RadioButton radioButton_webcam;
		private System.Windows.Forms.RadioButton radioButton_localcam;
		private System.Windows.Forms.ComboBox comboBox_cameras;
		/// <summary>
		/// The ActiveX capture control that shows local device previews. It sits at the same place
		/// and size as pictureBox.
		/// </summary>
		private AxVIDEOCAPXLib.AxVideoCapX axVideoCapX;
		private System.Windows.Forms.Button button_localcamSettings;
		/// <summary>
		/// Only newitem_Closing uses this, calling previewStop when a local preview was started.
		/// </summary>
		private LocalCam _localCamera = new LocalCam();
		/// <summary>
		/// Set by populateLocalCameras from the control's device count.
		/// </summary>
		private int _localCameraCount = 0;
		/// <summary>
		/// Set when a device is chosen in comboBox_cameras, and read by the local preview as the
		/// device index. It is 0 until a choice is made.
		/// </summary>
		private int _localCameraIndex = 0;
		/// <summary>
		/// Set by the local preview and checked on closing to decide whether to disconnect the
		/// device.
		/// </summary>
		private bool _previewing = false;

		/// <summary>
		/// Downloads and scales the preview images, and scales a loaded camera's LastImage.
		/// </summary>
		private ImageHandlers ImageHandler = new ImageHandlers();

		#endregion


		#region Interface

		/// <summary>
		/// Opens the dialog for a new camera with default settings.
		/// </summary>
		public newitem()
		{
			InitializeComponent();
			ClassInitialize();
		}

		/// <summary>
		/// ClassInitialize is skipped here, so the camera's own values fill the controls instead of
		/// the defaults.
		/// </summary>
		public newitem(Cameras i)
		{
			InitializeComponent();
			// The dialog edits the caller's instance. Apart from the serial reset, nothing is
			// written to it until SaveSettings runs on OK.
			NewItem = i;
			LoadSettings(i);
			// This keeps OK from adding an edited camera to CList a second time.
			New = false;
		}

		public newitem(string linkText)
		{
			InitializeComponent();
			ClassInitialize();
			textBox_url.Text = linkText;
		}

		/// <summary>
		/// NewItem must be created before the radio buttons are checked, because the serial handler
		/// raised by that change reads NewItem.LastFilenameSerial. Checking Active before Simple
		/// schedule also matters: the Active handler first disables both schedules, and the Simple
		/// handler then enables only the simple fields.
		/// </summary>
		public void ClassInitialize()
		{
			NewItem = new Cameras();
			New = true;
			checkBox_Active.Checked = true;
			radioButton_webcam.Checked = true;
			radioButton_serial.Checked = true;
			radioButton_SimpleSchedule.Checked = true;
			// 600 seconds matches the designer's initial "[10 minutes]" label.
			textBox_SimpleSchedule.Text = "600";
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion


		#region UI 

		/// <summary>
		/// Builds the controls and wires their events. Both source radio buttons share one handler,
		/// and all three file naming radio buttons share another. The advanced schedule button has
		/// no handler of its own, because the simple one's handler covers both. OK and Cancel carry
		/// DialogResult values, and the picture box and capture control are both placed at 169,84
		/// with a size of 160 x 120.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(newitem));
			this.textBox_url = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_localcamSettings = new System.Windows.Forms.Button();
			this.comboBox_cameras = new System.Windows.Forms.ComboBox();
			this.radioButton_localcam = new System.Windows.Forms.RadioButton();
			this.radioButton_webcam = new System.Windows.Forms.RadioButton();
			this.button_ImageWizard = new System.Windows.Forms.Button();
			this.button_testDownload = new System.Windows.Forms.Button();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.textBox_local = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.button_Browse = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.radioButton_overwrite = new System.Windows.Forms.RadioButton();
			this.radioButton_serial = new System.Windows.Forms.RadioButton();
			this.radioButton_timestamp = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label_TimeFormat = new System.Windows.Forms.Label();
			this.comboBox_TimeFormat = new System.Windows.Forms.ComboBox();
			this.button_ResetSerial = new System.Windows.Forms.Button();
			this.label_NextSerial = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label_SimpleSchedule = new System.Windows.Forms.Label();
			this.checkBox_Active = new System.Windows.Forms.CheckBox();
			this.label_AdvancedSchedule4 = new System.Windows.Forms.Label();
			this.label_AdvancedSchedule3 = new System.Windows.Forms.Label();
			this.label_AdvancedSchedule2 = new System.Windows.Forms.Label();
			this.label_AdvancedSchedule1 = new System.Windows.Forms.Label();
			this.textBox_SimpleSchedule = new System.Windows.Forms.TextBox();
			this.label_SimpleSchedule2 = new System.Windows.Forms.Label();
			this.label_SimpleSchedule1 = new System.Windows.Forms.Label();
			this.radioButton_AdvancedSchedule = new System.Windows.Forms.RadioButton();
			this.radioButton_SimpleSchedule = new System.Windows.Forms.RadioButton();
			this.scheduler_days = new System.Windows.Forms.ComboBox();
			this.scheduler_months = new System.Windows.Forms.ComboBox();
			this.scheduler_hours = new System.Windows.Forms.ComboBox();
			this.scheduler_minutes = new System.Windows.Forms.ComboBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.timePicker = new System.Windows.Forms.DateTimePicker();
			this.axVideoCapX = new AxVIDEOCAPXLib.AxVideoCapX();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axVideoCapX)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox_url
			// 
			this.textBox_url.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_url.Location = new System.Drawing.Point(110, 17);
			this.textBox_url.Name = "textBox_url";
			this.textBox_url.Size = new System.Drawing.Size(338, 21);
			this.textBox_url.TabIndex = 1;
			this.textBox_url.Text = "http://";
			this.textBox_url.Leave += new System.EventHandler(this.textBox_url_Leave);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_localcamSettings);
			this.groupBox1.Controls.Add(this.comboBox_cameras);
			this.groupBox1.Controls.Add(this.radioButton_localcam);
			this.groupBox1.Controls.Add(this.radioButton_webcam);
			this.groupBox1.Controls.Add(this.button_ImageWizard);
			this.groupBox1.Controls.Add(this.button_testDownload);
			this.groupBox1.Controls.Add(this.textBox_url);
			this.groupBox1.Controls.Add(this.pictureBox);
			this.groupBox1.Controls.Add(this.axVideoCapX);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 215);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Image source";
			// 
			// button_localcamSettings
			// 
			this.button_localcamSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_localcamSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_localcamSettings.Location = new System.Drawing.Point(8, 116);
			this.button_localcamSettings.Name = "button_localcamSettings";
			this.button_localcamSettings.Size = new System.Drawing.Size(152, 23);
			this.button_localcamSettings.TabIndex = 12;
			this.button_localcamSettings.Text = "Local camera settings";
			this.button_localcamSettings.Visible = false;
			this.button_localcamSettings.Click += new System.EventHandler(this.button_localcamSettings_Click);
			// 
			// comboBox_cameras
			// 
			this.comboBox_cameras.Location = new System.Drawing.Point(110, 43);
			this.comboBox_cameras.Name = "comboBox_cameras";
			this.comboBox_cameras.Size = new System.Drawing.Size(338, 21);
			this.comboBox_cameras.TabIndex = 11;
			this.comboBox_cameras.Text = "Choose capture device";
			this.comboBox_cameras.SelectedIndexChanged += new System.EventHandler(this.comboBox_cameras_SelectedIndexChanged);
			// 
			// radioButton_localcam
			// 
			this.radioButton_localcam.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_localcam.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton_localcam.Location = new System.Drawing.Point(6, 44);
			this.radioButton_localcam.Name = "radioButton_localcam";
			this.radioButton_localcam.Size = new System.Drawing.Size(98, 16);
			this.radioButton_localcam.TabIndex = 10;
			this.radioButton_localcam.Text = "Local camera";
			this.radioButton_localcam.CheckedChanged += new System.EventHandler(this.radioButton_webcam_CheckedChanged);
			// 
			// radioButton_webcam
			// 
			this.radioButton_webcam.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_webcam.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton_webcam.Location = new System.Drawing.Point(6, 19);
			this.radioButton_webcam.Name = "radioButton_webcam";
			this.radioButton_webcam.Size = new System.Drawing.Size(98, 16);
			this.radioButton_webcam.TabIndex = 9;
			this.radioButton_webcam.Text = "Webcam URL:";
			this.radioButton_webcam.CheckedChanged += new System.EventHandler(this.radioButton_webcam_CheckedChanged);
			// 
			// button_ImageWizard
			// 
			this.button_ImageWizard.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_ImageWizard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_ImageWizard.Location = new System.Drawing.Point(8, 86);
			this.button_ImageWizard.Name = "button_ImageWizard";
			this.button_ImageWizard.Size = new System.Drawing.Size(152, 23);
			this.button_ImageWizard.TabIndex = 8;
			this.button_ImageWizard.Text = "Use webcam wizard";
			this.button_ImageWizard.Click += new System.EventHandler(this.button_ImageWizard_Click);
			// 
			// button_testDownload
			// 
			this.button_testDownload.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_testDownload.Location = new System.Drawing.Point(339, 84);
			this.button_testDownload.Name = "button_testDownload";
			this.button_testDownload.Size = new System.Drawing.Size(80, 23);
			this.button_testDownload.TabIndex = 6;
			this.button_testDownload.Text = "Preview";
			this.button_testDownload.Click += new System.EventHandler(this.button_testDownload_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBox.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pictureBox.Location = new System.Drawing.Point(169, 84);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(160, 120);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox.TabIndex = 5;
			this.pictureBox.TabStop = false;
			// 
			// textBox_local
			// 
			this.textBox_local.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_local.Location = new System.Drawing.Point(104, 16);
			this.textBox_local.Name = "textBox_local";
			this.textBox_local.Size = new System.Drawing.Size(255, 21);
			this.textBox_local.TabIndex = 5;
			this.textBox_local.Text = "";
			// 
			// label2
			// 
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Local file name:";
			// 
			// button_Browse
			// 
			this.button_Browse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Browse.Location = new System.Drawing.Point(363, 18);
			this.button_Browse.Name = "button_Browse";
			this.button_Browse.Size = new System.Drawing.Size(85, 20);
			this.button_Browse.TabIndex = 7;
			this.button_Browse.Text = "Change folder";
			this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Image files|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
			this.saveFileDialog.Title = "Save this image as...";
			// 
			// radioButton_overwrite
			// 
			this.radioButton_overwrite.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_overwrite.Location = new System.Drawing.Point(8, 97);
			this.radioButton_overwrite.Name = "radioButton_overwrite";
			this.radioButton_overwrite.Size = new System.Drawing.Size(120, 16);
			this.radioButton_overwrite.TabIndex = 8;
			this.radioButton_overwrite.Text = "Overwrite same file";
			this.radioButton_overwrite.CheckedChanged += new System.EventHandler(this.radioButton_serial_CheckedChanged);
			// 
			// radioButton_serial
			// 
			this.radioButton_serial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_serial.Location = new System.Drawing.Point(8, 47);
			this.radioButton_serial.Name = "radioButton_serial";
			this.radioButton_serial.Size = new System.Drawing.Size(176, 16);
			this.radioButton_serial.TabIndex = 9;
			this.radioButton_serial.Text = "Serialize with sequence numbers";
			this.radioButton_serial.CheckedChanged += new System.EventHandler(this.radioButton_serial_CheckedChanged);
			// 
			// radioButton_timestamp
			// 
			this.radioButton_timestamp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_timestamp.Location = new System.Drawing.Point(8, 72);
			this.radioButton_timestamp.Name = "radioButton_timestamp";
			this.radioButton_timestamp.Size = new System.Drawing.Size(168, 16);
			this.radioButton_timestamp.TabIndex = 10;
			this.radioButton_timestamp.Text = "Serialize with time stamp";
			this.radioButton_timestamp.CheckedChanged += new System.EventHandler(this.radioButton_serial_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label_TimeFormat);
			this.groupBox2.Controls.Add(this.comboBox_TimeFormat);
			this.groupBox2.Controls.Add(this.button_ResetSerial);
			this.groupBox2.Controls.Add(this.label_NextSerial);
			this.groupBox2.Controls.Add(this.radioButton_overwrite);
			this.groupBox2.Controls.Add(this.radioButton_serial);
			this.groupBox2.Controls.Add(this.radioButton_timestamp);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.button_Browse);
			this.groupBox2.Controls.Add(this.textBox_local);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(8, 225);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(456, 122);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Local files";
			// 
			// label_TimeFormat
			// 
			this.label_TimeFormat.Location = new System.Drawing.Point(152, 73);
			this.label_TimeFormat.Name = "label_TimeFormat";
			this.label_TimeFormat.Size = new System.Drawing.Size(136, 16);
			this.label_TimeFormat.TabIndex = 14;
			this.label_TimeFormat.Text = "(yyyy-MM-dd-HH-mm-ss)";
			this.label_TimeFormat.Visible = false;
			// 
			// comboBox_TimeFormat
			// 
			this.comboBox_TimeFormat.Items.AddRange(new object[] {
																	 "HHmmss",
																	 "HHmm",
																	 "MMddHHmmss",
																	 "MMddHHmm",
																	 "yyyyMMddHHmmss",
																	 "yyyyMMddHHmm",
																	 "HH-mm-ss",
																	 "HH-mm",
																	 "MM-dd-HH-mm-ss",
																	 "MM-dd-HH-mm",
																	 "yyyy-MM-dd-HH-mm-ss",
																	 "yyyy-MM-dd-HH-mm"});
			this.comboBox_TimeFormat.Location = new System.Drawing.Point(288, 71);
			this.comboBox_TimeFormat.Name = "comboBox_TimeFormat";
			this.comboBox_TimeFormat.Size = new System.Drawing.Size(160, 21);
			this.comboBox_TimeFormat.TabIndex = 13;
			this.comboBox_TimeFormat.Text = "Choose format";
			this.comboBox_TimeFormat.Visible = false;
			this.comboBox_TimeFormat.SelectedIndexChanged += new System.EventHandler(this.comboBox_TimeFormat_SelectedIndexChanged);
			// 
			// button_ResetSerial
			// 
			this.button_ResetSerial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_ResetSerial.Location = new System.Drawing.Point(363, 46);
			this.button_ResetSerial.Name = "button_ResetSerial";
			this.button_ResetSerial.Size = new System.Drawing.Size(85, 20);
			this.button_ResetSerial.TabIndex = 12;
			this.button_ResetSerial.Text = "Reset";
			this.button_ResetSerial.Visible = false;
			this.button_ResetSerial.Click += new System.EventHandler(this.button_ResetSerial_Click);
			// 
			// label_NextSerial
			// 
			this.label_NextSerial.Location = new System.Drawing.Point(192, 48);
			this.label_NextSerial.Name = "label_NextSerial";
			this.label_NextSerial.Size = new System.Drawing.Size(120, 16);
			this.label_NextSerial.TabIndex = 11;
			this.label_NextSerial.Text = "(Next serial: %d)";
			this.label_NextSerial.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label_SimpleSchedule);
			this.groupBox3.Controls.Add(this.checkBox_Active);
			this.groupBox3.Controls.Add(this.label_AdvancedSchedule4);
			this.groupBox3.Controls.Add(this.label_AdvancedSchedule3);
			this.groupBox3.Controls.Add(this.label_AdvancedSchedule2);
			this.groupBox3.Controls.Add(this.label_AdvancedSchedule1);
			this.groupBox3.Controls.Add(this.textBox_SimpleSchedule);
			this.groupBox3.Controls.Add(this.label_SimpleSchedule2);
			this.groupBox3.Controls.Add(this.label_SimpleSchedule1);
			this.groupBox3.Controls.Add(this.radioButton_AdvancedSchedule);
			this.groupBox3.Controls.Add(this.radioButton_SimpleSchedule);
			this.groupBox3.Controls.Add(this.scheduler_days);
			this.groupBox3.Controls.Add(this.scheduler_months);
			this.groupBox3.Controls.Add(this.scheduler_hours);
			this.groupBox3.Controls.Add(this.scheduler_minutes);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(8, 354);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(456, 152);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Download schedule";
			// 
			// label_SimpleSchedule
			// 
			this.label_SimpleSchedule.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SimpleSchedule.Location = new System.Drawing.Point(346, 49);
			this.label_SimpleSchedule.Name = "label_SimpleSchedule";
			this.label_SimpleSchedule.Size = new System.Drawing.Size(94, 16);
			this.label_SimpleSchedule.TabIndex = 14;
			this.label_SimpleSchedule.Text = "[10 minutes]";
			// 
			// checkBox_Active
			// 
			this.checkBox_Active.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_Active.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBox_Active.Location = new System.Drawing.Point(16, 16);
			this.checkBox_Active.Name = "checkBox_Active";
			this.checkBox_Active.Size = new System.Drawing.Size(320, 24);
			this.checkBox_Active.TabIndex = 13;
			this.checkBox_Active.Text = "Enable automatic capture from this camera";
			this.checkBox_Active.CheckedChanged += new System.EventHandler(this.checkBox_Active_CheckedChanged);
			// 
			// label_AdvancedSchedule4
			// 
			this.label_AdvancedSchedule4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_AdvancedSchedule4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_AdvancedSchedule4.Location = new System.Drawing.Point(372, 120);
			this.label_AdvancedSchedule4.Name = "label_AdvancedSchedule4";
			this.label_AdvancedSchedule4.Size = new System.Drawing.Size(56, 16);
			this.label_AdvancedSchedule4.TabIndex = 12;
			this.label_AdvancedSchedule4.Text = "minutes";
			// 
			// label_AdvancedSchedule3
			// 
			this.label_AdvancedSchedule3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_AdvancedSchedule3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_AdvancedSchedule3.Location = new System.Drawing.Point(268, 120);
			this.label_AdvancedSchedule3.Name = "label_AdvancedSchedule3";
			this.label_AdvancedSchedule3.Size = new System.Drawing.Size(36, 16);
			this.label_AdvancedSchedule3.TabIndex = 11;
			this.label_AdvancedSchedule3.Text = "hours,";
			// 
			// label_AdvancedSchedule2
			// 
			this.label_AdvancedSchedule2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_AdvancedSchedule2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_AdvancedSchedule2.Location = new System.Drawing.Point(127, 120);
			this.label_AdvancedSchedule2.Name = "label_AdvancedSchedule2";
			this.label_AdvancedSchedule2.Size = new System.Drawing.Size(16, 16);
			this.label_AdvancedSchedule2.TabIndex = 9;
			this.label_AdvancedSchedule2.Text = "at";
			// 
			// label_AdvancedSchedule1
			// 
			this.label_AdvancedSchedule1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_AdvancedSchedule1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_AdvancedSchedule1.Location = new System.Drawing.Point(268, 88);
			this.label_AdvancedSchedule1.Name = "label_AdvancedSchedule1";
			this.label_AdvancedSchedule1.Size = new System.Drawing.Size(16, 16);
			this.label_AdvancedSchedule1.TabIndex = 8;
			this.label_AdvancedSchedule1.Text = "of";
			// 
			// textBox_SimpleSchedule
			// 
			this.textBox_SimpleSchedule.Location = new System.Drawing.Point(233, 46);
			this.textBox_SimpleSchedule.Name = "textBox_SimpleSchedule";
			this.textBox_SimpleSchedule.Size = new System.Drawing.Size(60, 21);
			this.textBox_SimpleSchedule.TabIndex = 4;
			this.textBox_SimpleSchedule.Text = "";
			this.textBox_SimpleSchedule.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_SimpleSchedule.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_SimpleSchedule_KeyPress);
			this.textBox_SimpleSchedule.TextChanged += new System.EventHandler(this.textBox_SimpleSchedule_TextChanged);
			// 
			// label_SimpleSchedule2
			// 
			this.label_SimpleSchedule2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SimpleSchedule2.Location = new System.Drawing.Point(299, 49);
			this.label_SimpleSchedule2.Name = "label_SimpleSchedule2";
			this.label_SimpleSchedule2.Size = new System.Drawing.Size(40, 16);
			this.label_SimpleSchedule2.TabIndex = 3;
			this.label_SimpleSchedule2.Text = "seconds";
			// 
			// label_SimpleSchedule1
			// 
			this.label_SimpleSchedule1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label_SimpleSchedule1.Location = new System.Drawing.Point(149, 49);
			this.label_SimpleSchedule1.Name = "label_SimpleSchedule1";
			this.label_SimpleSchedule1.Size = new System.Drawing.Size(88, 16);
			this.label_SimpleSchedule1.TabIndex = 2;
			this.label_SimpleSchedule1.Text = "Download every";
			// 
			// radioButton_AdvancedSchedule
			// 
			this.radioButton_AdvancedSchedule.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_AdvancedSchedule.Location = new System.Drawing.Point(16, 88);
			this.radioButton_AdvancedSchedule.Name = "radioButton_AdvancedSchedule";
			this.radioButton_AdvancedSchedule.Size = new System.Drawing.Size(128, 16);
			this.radioButton_AdvancedSchedule.TabIndex = 1;
			this.radioButton_AdvancedSchedule.Text = "Advanced schedule";
			// 
			// radioButton_SimpleSchedule
			// 
			this.radioButton_SimpleSchedule.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_SimpleSchedule.Location = new System.Drawing.Point(16, 48);
			this.radioButton_SimpleSchedule.Name = "radioButton_SimpleSchedule";
			this.radioButton_SimpleSchedule.Size = new System.Drawing.Size(104, 16);
			this.radioButton_SimpleSchedule.TabIndex = 0;
			this.radioButton_SimpleSchedule.Text = "Simple schedule";
			this.radioButton_SimpleSchedule.CheckedChanged += new System.EventHandler(this.radioButton_SimpleSchedule_CheckedChanged);
			// 
			// scheduler_days
			// 
			this.scheduler_days.Items.AddRange(new object[] {
																"Every day",
																"Every Monday",
																"Every Tuesday",
																"Every Wednesday",
																"Every Thursday",
																"Every Friday",
																"Every Saturday",
																"Every Sunday",
																"On the 1st",
																"On the 2nd",
																"On the 3rd",
																"On the 4th",
																"On the 5th",
																"On the 6th",
																"On the 7th",
																"On the 8th",
																"On the 9th",
																"On the 10th",
																"On the 11th",
																"On the 12th",
																"On the 13th",
																"On the 14th",
																"On the 15th",
																"On the 16th",
																"On the 17th",
																"On the 18th",
																"On the 19th",
																"On the 20th",
																"On the 21st",
																"On the 22nd",
																"On the 23rd",
																"On the 24th",
																"On the 25th",
																"On the 26th",
																"On the 27th",
																"On the 28th",
																"On the 29th",
																"On the 30th",
																"On the 31st"});
			this.scheduler_days.Location = new System.Drawing.Point(149, 86);
			this.scheduler_days.Name = "scheduler_days";
			this.scheduler_days.Size = new System.Drawing.Size(112, 21);
			this.scheduler_days.TabIndex = 11;
			this.scheduler_days.Text = "------";
			// 
			// scheduler_months
			// 
			this.scheduler_months.Items.AddRange(new object[] {
																  "Every month",
																  "January",
																  "February",
																  "March",
																  "April",
																  "May",
																  "June",
																  "July",
																  "August",
																  "September",
																  "October",
																  "November",
																  "December"});
			this.scheduler_months.Location = new System.Drawing.Point(284, 86);
			this.scheduler_months.Name = "scheduler_months";
			this.scheduler_months.Size = new System.Drawing.Size(104, 21);
			this.scheduler_months.TabIndex = 11;
			this.scheduler_months.Text = "------";
			// 
			// scheduler_hours
			// 
			this.scheduler_hours.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scheduler_hours.ItemHeight = 13;
			this.scheduler_hours.Items.AddRange(new object[] {
																 "Every",
																 "12 AM (Midnight)",
																 "1 AM",
																 "2 AM",
																 "3 AM",
																 "4 AM",
																 "5 AM",
																 "6 AM",
																 "7 AM",
																 "8 AM",
																 "9 AM",
																 "10 AM",
																 "11 AM",
																 "12 PM (Noon)",
																 "1 PM",
																 "2 PM",
																 "3 PM",
																 "4 PM",
																 "5 PM",
																 "6 PM",
																 "7 PM",
																 "8 PM",
																 "9 PM",
																 "10 PM",
																 "11 PM"});
			this.scheduler_hours.Location = new System.Drawing.Point(149, 118);
			this.scheduler_hours.Name = "scheduler_hours";
			this.scheduler_hours.Size = new System.Drawing.Size(114, 21);
			this.scheduler_hours.TabIndex = 11;
			this.scheduler_hours.Text = "---";
			// 
			// scheduler_minutes
			// 
			this.scheduler_minutes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scheduler_minutes.ItemHeight = 13;
			this.scheduler_minutes.Items.AddRange(new object[] {
																   "00",
																   "01",
																   "02",
																   "03",
																   "04",
																   "05",
																   "06",
																   "07",
																   "08",
																   "09",
																   "10",
																   "11",
																   "12",
																   "13",
																   "14",
																   "15",
																   "16",
																   "17",
																   "18",
																   "19",
																   "20",
																   "21",
																   "22",
																   "23",
																   "24",
																   "25",
																   "26",
																   "27",
																   "28",
																   "29",
																   "30",
																   "31",
																   "32",
																   "33",
																   "34",
																   "35",
																   "36",
																   "37",
																   "38",
																   "39",
																   "40",
																   "41",
																   "42",
																   "43",
																   "44",
																   "45",
																   "46",
																   "47",
																   "48",
																   "49",
																   "50",
																   "51",
																   "52",
																   "53",
																   "54",
																   "55",
																   "56",
																   "57",
																   "58",
																   "59"});
			this.scheduler_minutes.Location = new System.Drawing.Point(308, 118);
			this.scheduler_minutes.Name = "scheduler_minutes";
			this.scheduler_minutes.Size = new System.Drawing.Size(56, 21);
			this.scheduler_minutes.TabIndex = 11;
			this.scheduler_minutes.Text = "--";
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_OK.Location = new System.Drawing.Point(296, 514);
			this.button_OK.Name = "button_OK";
			this.button_OK.TabIndex = 13;
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Cancel.Location = new System.Drawing.Point(384, 514);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.TabIndex = 14;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// timePicker
			// 
			this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.timePicker.Location = new System.Drawing.Point(160, 94);
			this.timePicker.Name = "timePicker";
			this.timePicker.Size = new System.Drawing.Size(112, 20);
			this.timePicker.TabIndex = 15;
			// 
			// axVideoCapX
			// 
			this.axVideoCapX.ContainingControl = this;
			this.axVideoCapX.Enabled = true;
			this.axVideoCapX.Location = new System.Drawing.Point(169, 84);
			this.axVideoCapX.Name = "axVideoCapX";
			this.axVideoCapX.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVideoCapX.OcxState")));
			this.axVideoCapX.Size = new System.Drawing.Size(160, 120);
			this.axVideoCapX.TabIndex = 13;
			// 
			// newitem
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(472, 544);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "newitem";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Camera Setup";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.newitem_Closing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axVideoCapX)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// This copies the controls into the camera. It also changes the global default folder and
		/// time format and saves the app config. It always returns true.
		/// </summary>
		bool SaveSettings(Cameras im)
		{
			if (radioButton_webcam.Checked)
			{
				// 0 is a URL source and 1 is a local device. LoadSettings switches on the same
				// codes.
				im.CameraType = (int)CamTypes.web;
				im.URL = textBox_url.Text;
			}
			// If neither source button is checked, CameraType and URL keep their previous values.
			if (radioButton_localcam.Checked)
			{
				im.CameraType = (int)CamTypes.local;
				// When no device is chosen, the camera keeps its previous CameraName.
				if (comboBox_cameras.SelectedIndex != -1)
					im.CameraName = comboBox_cameras.SelectedItem.ToString();
			}
			// Text without a directory separator is taken as a bare file name and placed in
			// DefaultImageFolder.
			if (textBox_local.Text.IndexOf(System.IO.Path.DirectorySeparatorChar) != -1)
			{
				// A path that contains a separator is stored exactly as typed.
				im.LocalPath = textBox_local.Text;
			}
			else
			{
				// A bare name such as "cam.jpg" with a default folder of "C:\cams" gives
				// "C:\cams\cam.jpg".
				im.LocalPath = globals.DefaultImageFolder + System.IO.Path.DirectorySeparatorChar + textBox_local.Text;
			}

			im.active = checkBox_Active.Checked;

			if (radioButton_serial.Checked)
			{
				// These strings must match the cases in LoadSettings, or a saved choice will not
				// be restored.
				im.SerialType = "serial";
			}
			if (radioButton_timestamp.Checked)
			{
				im.SerialType = "timestamp";
			}
			if (radioButton_overwrite.Checked)
			{
				im.SerialType = "overwrite";
			}
			// When no format is chosen, the camera keeps its previous SerialTimeFormat.
			if (comboBox_TimeFormat.SelectedIndex != -1)
			{
				im.SerialTimeFormat = comboBox_TimeFormat.SelectedItem.ToString();
			}

			// A parse failure shows the message, leaves ScheduleMinuteFrequency as it was and goes
			// on saving. The method still returns true, so the dialog closes.
			if (radioButton_SimpleSchedule.Checked)
			{
				im.ScheduleType = "simple";
				try
				{
					// Empty text keeps the previous frequency, but the TimeLeft check below still
					// runs.
					if (textBox_SimpleSchedule.Text != "") 
						im.ScheduleMinuteFrequency = int.Parse(textBox_SimpleSchedule.Text);
					// TimeLeft is only ever lowered here. A longer interval leaves the current
					// countdown as it is.
					if (im.ScheduleMinuteFrequency < im.TimeLeft) im.TimeLeft = im.ScheduleMinuteFrequency;
				}
				catch(Exception)
				{
					MessageBox.Show("Please enter a valid number in the \"Download every x minutes\" field", "Data error");
				}
			}
			if (radioButton_AdvancedSchedule.Checked)
			{
				im.ScheduleType = "advanced";
				// A list with nothing selected leaves that part of the stored schedule unchanged;
				// the same rule holds for days, hours and minutes below.
				if (scheduler_months.SelectedIndex != -1)
				{
					im.ScheduleMonth = scheduler_months.SelectedItem.ToString();
					// Index 0 is "Every month" and 1 to 12 are January to December, so the index
					// is the month number.
					im.Schedule_Month = scheduler_months.SelectedIndex;
					im.Schedule_EveryMonth = (scheduler_months.SelectedIndex == 0);
				}
				if (scheduler_days.SelectedIndex != -1)
				{
					im.ScheduleDay = scheduler_days.SelectedItem.ToString();
					im.Schedule_EveryDay = (scheduler_days.SelectedIndex == 0);

					// Index 0, "Every day", also takes this branch. It stores weekday 0 and the
					// name "day", and sets Schedule_EveryDay to true.
					if (scheduler_days.SelectedIndex < 8)
					{
						im.Schedule_Day = -1;
						// The list index is stored as the weekday number: "Every Monday" at index
						// 1 gives 1. The text after the first space becomes the name, so "Every
						// Monday" gives "Monday".
						im.Schedule_DayOfWeek = scheduler_days.SelectedIndex;
						im.ScheduleDayOfWeek = scheduler_days.SelectedItem.ToString().Substring(scheduler_days.SelectedItem.ToString().IndexOf(' ')+1);
					}
					else
					{
						im.Schedule_DayOfWeek = -1;
						// Items from index 8 onward are days of the month, so index 8 ("On the
						// 1st") gives 1 and index 38 ("On the 31st") gives 31.
						im.Schedule_Day  = scheduler_days.SelectedIndex-7;
					}
				}
				if (scheduler_hours.SelectedIndex != -1)
				{
					im.ScheduleHours = scheduler_hours.SelectedItem.ToString();
					// Index 0 is "Every", so it stores -1; "12 AM (Midnight)" stores 0, and "1 PM"
					// at index 14 stores 13.
					im.Schedule_Hour = scheduler_hours.SelectedIndex-1;
					im.Schedule_EveryHour = (scheduler_hours.SelectedIndex == 0);
				}
				if (scheduler_minutes.SelectedIndex != -1)
				{
					im.ScheduleMinutes = scheduler_minutes.SelectedItem.ToString();
					// The list runs from "00" to "59" in order, so the index equals the minute.
					im.Schedule_Minute = scheduler_minutes.SelectedIndex;
				}
			}

			// On an edit with no new web preview, this replaces the stored image with null.
			im.LastImage = _image;
			// Each save stamps the current time and clears the status text, whatever was changed.
			im.LastUpdateTime = System.DateTime.Now;
			im.Status = "";

			// This runs after LocalPath is set, so this camera uses the old default. The folder of
			// the chosen file becomes the default for later cameras: "C:\cams\a.jpg" gives
			// "C:\cams".
			if (textBox_local.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar) != - 1)
			{
				globals.DefaultImageFolder= 
					textBox_local.Text.Substring(0, textBox_local.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar)); 
			}

			// If no format was chosen, this copies the camera's previous format, so the global
			// default follows the last camera saved.
			globals.DefaultSerialTimeFormat = im.SerialTimeFormat;
			// The app config is written on every successful OK.
			globals.saveAppConfig();

			return true;
		}


		/// <summary>
		/// An unknown CameraType, SerialType or ScheduleType leaves the radio buttons as they were.
		/// </summary>
		bool LoadSettings(Cameras im)
		{
			switch(im.CameraType)
			{
				case (int)CamTypes.web:
					radioButton_webcam.Checked = true;
					break;
				case (int)CamTypes.local:
					// The handler raised by this change rebuilds the device list and selects
					// NewItem.CameraName, which is why the constructor assigns NewItem before
					// calling LoadSettings.
					radioButton_localcam.Checked = true;
					break;
			}
			
			textBox_url.Text = im.URL;
			// LocalPath is shown in full, so a save with no change keeps the same path.
			textBox_local.Text = im.LocalPath;

			switch (im.SerialType)
			{
				case "serial":
					radioButton_serial.Checked = true;
					break;
				case "timestamp":
					radioButton_timestamp.Checked = true;
					break;
				case "overwrite":
					radioButton_overwrite.Checked = true;
					break;
			}
			// Setting Checked to its current value raises no CheckedChanged event, so the handler
			// is called directly to match the visible controls to the loaded settings.
			radioButton_serial_CheckedChanged(null, null);

			switch (im.ScheduleType)
			{
				case "simple":
					radioButton_SimpleSchedule.Checked = true;
					break;
				case "advanced":
					radioButton_AdvancedSchedule.Checked = true;
					break;
			}
			// This raises TextChanged, which rewrites the minutes label from the stored value.
			textBox_SimpleSchedule.Text = im.ScheduleMinuteFrequency.ToString();
			// These lists are matched by text, so the stored strings must equal list items exactly
			// for a choice to show.
			scheduler_months.SelectedItem = im.ScheduleMonth;
			scheduler_days.SelectedItem = im.ScheduleDay;
			scheduler_hours.SelectedItem = im.ScheduleHours;
			scheduler_minutes.SelectedItem = im.ScheduleMinutes;

			// The schedule controls are enabled here for the same reason.
			radioButton_SimpleSchedule_CheckedChanged(null, null);

			checkBox_Active.Checked = im.active;
			// This runs after the schedule radio buttons are set, because it depends on both the
			// active flag and which schedule is chosen.
			checkBox_Active_CheckedChanged(null, null);

			// Only the picture box is set; _image stays null.
			if (im.LastImage != null)
				pictureBox.Image = ImageHandler.ScaleImage(im.LastImage, pictureBox.Width, pictureBox.Height, false);

			return true;
		}

		#region Events 

		private void textBox_url_Leave(object sender, System.EventArgs e)
		{
			// if local filename is empty, fill in using the url file name
			string url = textBox_url.Text;
			// LastIndexOf gives -1 when there is no '/', so the whole text is used. A URL ending
			// in "/cam.jpg" gives "cam.jpg", and one ending in "/" gives an empty name and fills
			// nothing.
			string file = url.Substring(url.LastIndexOf('/')+1);

			if (textBox_local.Text.Trim() == "" && file != "")
			{
				textBox_local.Text = globals.DefaultImageFolder + System.IO.Path.DirectorySeparatorChar + file;
			}
		}

		/// <summary>
		/// The dialog closes with DialogResult.Retry; nothing is saved and NewItem is not added to
		/// the list.
		/// </summary>
		private void button_ImageWizard_Click(object sender, System.EventArgs e)
		{
			// exit this form.
			DialogResult = DialogResult.Retry;
			Close();
		}

		private void button_testDownload_Click(object sender, System.EventArgs e)
		{
			if (radioButton_localcam.Checked)
			{
				button_testDownload_localPreview();
				return;
			}

			Cursor = Cursors.WaitCursor;

			// The downloaded image is kept in _image, so the next save stores it as LastImage.
			_image = ImageHandler.GetImage(textBox_url.Text);
			pictureBox.Image = ImageHandler.ScaleImage(_image, pictureBox.Width, pictureBox.Height, false);

			Cursor = Cursors.Default;
		}

		private void button_testDownload_localPreview()
		{
			// The device is disconnected first so that connecting again uses the selected device
			// index.
			if (axVideoCapX.Connected) axVideoCapX.Connected = false;
			// If no device was chosen, index 0 is used.
			axVideoCapX.VideoDeviceIndex = _localCameraIndex;
			axVideoCapX.Connected = true;
			axVideoCapX.Preview=true;
			// 160 x 120 matches the size of the capture control.
			axVideoCapX.SetVideoFormat(160, 120);
			// This flag is never cleared here, so closing always disconnects after any local
			// preview.
			_previewing = true;
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved; only a serial reset made earlier has already changed the camera.
			Close();
		}

		private void button_ResetSerial_Click(object sender, System.EventArgs e)
		{
			// This is written to the camera at once, even if the dialog is then cancelled. The
			// label is refreshed so it shows 000001.
			NewItem.LastFilenameSerial = 0;
			radioButton_serial_CheckedChanged(null, null);
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// SaveSettings always returns true in this code, so the dialog always closes here.
			if (SaveSettings(NewItem))
			{
				if (New)
				{
					// Only a new camera is appended here. An edited one is changed in place.
					CList.CameraList.Add(NewItem);
				}
				Close();
			}
			
		}

		private void button_Browse_Click(object sender, System.EventArgs e)
		{
			// Show the ImageSaveAs dialog...
			saveFileDialog.FileName = textBox_local.Text; // pre-fill the filename
			saveFileDialog.InitialDirectory = globals.DefaultImageFolder; // set the dialog to start in the default image folder
			saveFileDialog.ShowDialog(); // show the dialog
			if(saveFileDialog.FileName != "") textBox_local.Text = saveFileDialog.FileName; // save the file name to the text box
		}

		private void radioButton_webcam_CheckedChanged(object sender, System.EventArgs e)
		{
			// The array only carries device names from populateLocalCameras into the combo box.
			string[] cameras = new string[10];
			// Both source radio buttons raise this handler, so one switch can run it twice. Each
			// run reads the current Checked states, not the sender.
			if (radioButton_webcam.Checked)
			{
				// webcam url
				textBox_url.Enabled = true;
				comboBox_cameras.Enabled = false;
				button_ImageWizard.Enabled = true;
				button_ImageWizard.Visible = true;
				button_localcamSettings.Enabled = false;
				button_localcamSettings.Visible = false;
				pictureBox.Visible = true;
				// The picture box and the capture control share the same place and size, so only
				// one is shown at a time.
				axVideoCapX.Visible = false;
			}
			else if (radioButton_localcam.Checked)
			{
				// local camera
				textBox_url.Enabled = false;
				comboBox_cameras.Enabled = true;
				button_ImageWizard.Enabled = false;
				button_ImageWizard.Visible = false;
				button_localcamSettings.Enabled = true;
				button_localcamSettings.Visible = true;
				pictureBox.Visible = false;
				axVideoCapX.Visible = true;
				// The device list is rebuilt each time the local source is chosen.
				populateLocalCameras(cameras);
			}
		}


		private void comboBox_cameras_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// populate the local-file output textbox

			_localCameraIndex = comboBox_cameras.SelectedIndex;
			string camname = comboBox_cameras.SelectedItem.ToString();
			// Spaces become underscores, so "USB Video Device" gives "USB_Video_Device.jpg".
			string file = System.Text.RegularExpressions.Regex.Replace(camname, " ", "_");
			if (textBox_local.Text.Trim() == "" && file != "")
			{
				textBox_local.Text = globals.DefaultImageFolder + 
									 System.IO.Path.DirectorySeparatorChar + 
									 file + 
									 ".jpg";
			}
		}

		private void populateLocalCameras(string[] cameras)
		{
			Cursor = Cursors.WaitCursor;

			// attach to camera list to the combo control
			_localCameraCount = axVideoCapX.GetVideoDeviceCount();
			// Names are read from the capture control by index from 0 to count - 1.
			for (int i = 0; i < _localCameraCount; i++)
			{
				cameras[i] = axVideoCapX.GetVideoDeviceName(i);
			}

			comboBox_cameras.Items.Clear();

			for (int i = 0; i < _localCameraCount; i++)
			{
				comboBox_cameras.Items.Add(cameras[i]);
			}
			if (NewItem.CameraName != null)
			{
				// FindStringExact returns -1 when the stored name is no longer listed, which
				// leaves nothing selected.
				comboBox_cameras.SelectedIndex = comboBox_cameras.FindStringExact(NewItem.CameraName);
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// This handler is shared by all three naming buttons and is also called with null
		/// arguments, so it uses only the Checked states and NewItem.
		/// </summary>
		private void radioButton_serial_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButton_serial.Checked)
			{
				button_ResetSerial.Visible = true;
				label_NextSerial.Visible = true;
				// The label shows the next serial as six digits: a LastFilenameSerial of 41 shows
				// "Next serial: 000042".
				label_NextSerial.Text = string.Format("Next serial: {0:000000}", NewItem.LastFilenameSerial+1);
				comboBox_TimeFormat.Visible = false;
				label_TimeFormat.Visible = false;
			}
			else if (radioButton_timestamp.Checked)
			{
				comboBox_TimeFormat.Visible = true;
				// Selecting the camera's format raises SelectedIndexChanged, which writes the same
				// label text as the next lines.
				comboBox_TimeFormat.SelectedItem = NewItem.SerialTimeFormat;
				label_TimeFormat.Visible = true;
				label_TimeFormat.Text = string.Format("[ {0} ]", NewItem.SerialTimeFormat);
				label_NextSerial.Visible = false;
				button_ResetSerial.Visible = false;
			}
			else
			{
				label_NextSerial.Visible = false;
				button_ResetSerial.Visible = false;
				comboBox_TimeFormat.Visible = false;
				label_TimeFormat.Visible = false;
			}
		}


		private void comboBox_TimeFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The label shows the chosen pattern: "HHmm" shows "[ HHmm ]".
			label_TimeFormat.Text = string.Format("[ {0} ]", comboBox_TimeFormat.SelectedItem.ToString());
		}

		private void textBox_SimpleSchedule_TextChanged(object sender, System.EventArgs e)
		{
			int seconds;
			// Integer division rounds down: 90 shows "[1 minutes]", 59 shows "[0 minutes]", and
			// empty or out-of-range text shows "[ ]".
			if (int.TryParse(textBox_SimpleSchedule.Text, out seconds))
				label_SimpleSchedule.Text = string.Format("[{0} minutes]", seconds/60);
			else
				label_SimpleSchedule.Text = "[ ]";
		}

		private void textBox_SimpleSchedule_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 8 is backspace, which is let through so the user can delete digits.
			if((!char.IsDigit(e.KeyChar)) && e.KeyChar != 8)
			{
				support.PlaySoundEvent("default");
				e.Handled = true;
			}
		}


		private void radioButton_SimpleSchedule_CheckedChanged(object sender, System.EventArgs e)
		{
			// This ignores checkBox_Active; LoadSettings calls checkBox_Active_CheckedChanged
			// afterwards to apply that flag.
			EnableSimpleSchedule(radioButton_SimpleSchedule.Checked);
			EnableAdvancedSchedule(!radioButton_SimpleSchedule.Checked);
		}

		private void checkBox_Active_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButton_SimpleSchedule.Enabled = checkBox_Active.Checked;
			radioButton_AdvancedSchedule.Enabled = checkBox_Active.Checked;
			// The schedule fields are enabled only when capture is active and their radio button
			// is chosen.
			EnableSimpleSchedule(checkBox_Active.Checked && radioButton_SimpleSchedule.Checked);
			EnableAdvancedSchedule(checkBox_Active.Checked && radioButton_AdvancedSchedule.Checked);
		}

		private void EnableSimpleSchedule(bool enable)
		{
			label_SimpleSchedule1.Enabled = enable;
			label_SimpleSchedule2.Enabled = enable;
			textBox_SimpleSchedule.Enabled = enable;
			label_SimpleSchedule.Enabled = enable;
		}

		private void EnableAdvancedSchedule(bool enable)
		{
			label_AdvancedSchedule1.Enabled = enable;
			label_AdvancedSchedule2.Enabled = enable;
			label_AdvancedSchedule3.Enabled = enable;
			label_AdvancedSchedule4.Enabled = enable;
			scheduler_days.Enabled = enable;
			scheduler_months.Enabled = enable;
			scheduler_hours.Enabled = enable;
			scheduler_minutes.Enabled = enable;
		}

		private void newitem_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This runs on every close, including OK, Cancel and Retry. Only a local preview
			// started in this dialog is stopped.
			if (_previewing)
			{
				_localCamera.previewStop();
				axVideoCapX.Connected = false;
			}
		}

		private void button_localcamSettings_Click(object sender, System.EventArgs e)
		{
			// display the "video source" dialog
			if (!axVideoCapX.Connected)
			{
				axVideoCapX.Connected = true;
			}
			axVideoCapX.ShowVideoSourceDlg();
			// This always leaves the device disconnected, even if a preview had connected it.
			axVideoCapX.Connected = false;
		}

		#endregion

		protected override bool ProcessDialogKey( System.Windows.Forms.Keys keyData )
		{
			// ESC
			if ( keyData == Keys.Escape)
				button_Cancel_Click(null, null);
			// Enter goes through the OK handler, so pressing it saves the settings just as the
			// button does. The key is then taken, so a focused OK button is not clicked again.
			if ( keyData == Keys.Enter)
			{
				button_OK_Click(null, null);
				return true;
			}
			// Every other key, and Escape after the cancel handler has run, goes on to the default
			// dialog key handling.
			return base.ProcessDialogKey( keyData );
		}
		#endregion

	}
}
