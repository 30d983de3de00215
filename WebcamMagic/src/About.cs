/*
 * Shows a fixed, always-on-top dialog with the program, capture control and runtime versions and
 * the current license state, and lets the user enter a name and key. Every constructor builds the
 * controls, then FillForm sets the version labels and RefreshArmInfo reads the pipe-separated
 * globals.ArmStatus to choose between trial and licensed layouts. Link clicks reveal the key
 * fields. The apply link passes the name and key to the native _InstallKey, re-reads the status
 * and calls RefreshArmInfo again so the form matches the new state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WebcamMagic
{
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_version;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel linkLabel_dralevik;
		private System.Windows.Forms.Label label_axVideoCapX_version;
		private System.Windows.Forms.TextBox textBox_registeredName;
		private System.Windows.Forms.TextBox textBox_registeredKey;
		private System.Windows.Forms.LinkLabel label_registered;
		private System.Windows.Forms.PictureBox pictureBox_icon;
		private System.Windows.Forms.Label label_licenseInfo;
		private System.Windows.Forms.LinkLabel linkLabel_buynow;
        private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.Label label_reminder;
		private System.Windows.Forms.Label label_frameworkVersion;
		private System.Windows.Forms.LinkLabel linkLabel_license;
		private System.Windows.Forms.LinkLabel linkLabel_apply;

        /// <summary>
        /// Native entry point taking the name, the key and a 256-character result buffer as
        /// character arrays; if the library cannot be loaded the call throws, which the apply
        /// handler catches.
        /// </summary>
        [DllImport("netsupport.dll")]
        public static extern int _InstallKey([MarshalAs(UnmanagedType.LPArray)] char [] name, [MarshalAs(UnmanagedType.LPArray)] char [] code, [MarshalAs(UnmanagedType.LPArray)] char [] result);
  
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FillForm();
		}

		public About(string Title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The designer turns ControlBox off, so only the titled constructors give the dialog a
			// close box.
			Text = Title;
			ControlBox=true;
			FillForm();
		}

		public About(bool keyentry, string Title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Text = Title;
			ControlBox=true;
			FillForm();
			// This runs after FillForm, so RefreshArmInfo may already have shown the license and
			// buy links; the handler hides them again and shows the key fields.
			if (keyentry)
			{
				label_registered_LinkClicked(null,null);
			}
		}

		private void FillForm()
		{
			label_version.Text = String.Format("Version {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
			// Find VideoCapX version.
			dxcapture cap=new dxcapture();
			// A dxcapture instance is created here only to read the version of its axVideoCapX
			// member.
			label_axVideoCapX_version.Text = String.Format("VideoCapX OCX version {0}", cap.axVideoCapX.Version);
            label_frameworkVersion.Text = String.Format(".NET Framework version {0}", System.Runtime.InteropServices.RuntimeEnvironment.GetSystemVersion());
			RefreshArmInfo();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(About));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox_icon = new System.Windows.Forms.PictureBox();
            this.label_version = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_licenseInfo = new System.Windows.Forms.Label();
            this.linkLabel_dralevik = new System.Windows.Forms.LinkLabel();
            this.label_axVideoCapX_version = new System.Windows.Forms.Label();
            this.textBox_registeredName = new System.Windows.Forms.TextBox();
            this.textBox_registeredKey = new System.Windows.Forms.TextBox();
            this.label_registered = new System.Windows.Forms.LinkLabel();
            this.label_reminder = new System.Windows.Forms.Label();
            this.linkLabel_buynow = new System.Windows.Forms.LinkLabel();
            this.button_close = new System.Windows.Forms.Button();
            this.label_frameworkVersion = new System.Windows.Forms.Label();
            this.linkLabel_license = new System.Windows.Forms.LinkLabel();
            this.linkLabel_apply = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(72, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "WebcamMagic";
            // 
            // pictureBox_icon
            // 
            this.pictureBox_icon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_icon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_icon.Image")));
            this.pictureBox_icon.Location = new System.Drawing.Point(8, 8);
            this.pictureBox_icon.Name = "pictureBox_icon";
            this.pictureBox_icon.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_icon.TabIndex = 1;
            this.pictureBox_icon.TabStop = false;
            // 
            // label_version
            // 
            this.label_version.BackColor = System.Drawing.Color.Transparent;
            this.label_version.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_version.ForeColor = System.Drawing.Color.MediumBlue;
            this.label_version.Location = new System.Drawing.Point(72, 32);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(304, 16);
            this.label_version.TabIndex = 2;
            this.label_version.Text = "Version 0.0.0.0";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.MediumBlue;
            this.label2.Location = new System.Drawing.Point(8, 284);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(256, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Copyright Dralevik Software Corp. 2004";
            // 
            // label_licenseInfo
            // 
            this.label_licenseInfo.BackColor = System.Drawing.Color.Transparent;
            this.label_licenseInfo.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_licenseInfo.ForeColor = System.Drawing.Color.Red;
            this.label_licenseInfo.Location = new System.Drawing.Point(8, 72);
            this.label_licenseInfo.Name = "label_licenseInfo";
            this.label_licenseInfo.Size = new System.Drawing.Size(408, 16);
            this.label_licenseInfo.TabIndex = 5;
            this.label_licenseInfo.Text = "21 days remaining in evaluation period";
            this.label_licenseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel_dralevik
            // 
            this.linkLabel_dralevik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel_dralevik.AutoSize = true;
            this.linkLabel_dralevik.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_dralevik.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.linkLabel_dralevik.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel_dralevik.Location = new System.Drawing.Point(8, 218);
            this.linkLabel_dralevik.Name = "linkLabel_dralevik";
            this.linkLabel_dralevik.Size = new System.Drawing.Size(245, 18);
            this.linkLabel_dralevik.TabIndex = 7;
            this.linkLabel_dralevik.TabStop = true;
            this.linkLabel_dralevik.Text = "Visit www.dralevik.com on the web";
            this.linkLabel_dralevik.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_dralevik_LinkClicked);
            // 
            // label_axVideoCapX_version
            // 
            this.label_axVideoCapX_version.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_axVideoCapX_version.AutoSize = true;
            this.label_axVideoCapX_version.BackColor = System.Drawing.Color.Transparent;
            this.label_axVideoCapX_version.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.label_axVideoCapX_version.ForeColor = System.Drawing.Color.MediumBlue;
            this.label_axVideoCapX_version.Location = new System.Drawing.Point(8, 265);
            this.label_axVideoCapX_version.Name = "label_axVideoCapX_version";
            this.label_axVideoCapX_version.Size = new System.Drawing.Size(85, 15);
            this.label_axVideoCapX_version.TabIndex = 8;
            this.label_axVideoCapX_version.Text = "VideoCapX version";
            // 
            // textBox_registeredName
            // 
            this.textBox_registeredName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_registeredName.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.textBox_registeredName.Location = new System.Drawing.Point(8, 167);
            this.textBox_registeredName.Name = "textBox_registeredName";
            this.textBox_registeredName.Size = new System.Drawing.Size(404, 19);
            this.textBox_registeredName.TabIndex = 10;
            this.textBox_registeredName.Text = "Enter licensed name";
            this.textBox_registeredName.Visible = false;
            this.textBox_registeredName.Enter += new System.EventHandler(this.textBox_registeredName_Enter);
            // 
            // textBox_registeredKey
            // 
            this.textBox_registeredKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_registeredKey.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.textBox_registeredKey.Location = new System.Drawing.Point(8, 191);
            this.textBox_registeredKey.Name = "textBox_registeredKey";
            this.textBox_registeredKey.Size = new System.Drawing.Size(404, 19);
            this.textBox_registeredKey.TabIndex = 11;
            this.textBox_registeredKey.Text = "Enter license key";
            this.textBox_registeredKey.Visible = false;
            this.textBox_registeredKey.Enter += new System.EventHandler(this.textBox_registeredKey_Enter);
            // 
            // label_registered
            // 
            this.label_registered.BackColor = System.Drawing.Color.Transparent;
            this.label_registered.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_registered.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_registered.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_registered.Location = new System.Drawing.Point(72, 51);
            this.label_registered.Name = "label_registered";
            this.label_registered.Size = new System.Drawing.Size(304, 16);
            this.label_registered.TabIndex = 12;
            this.label_registered.TabStop = true;
            this.label_registered.Text = "Evaluation version";
            this.label_registered.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_registered_LinkClicked);
            // 
            // label_reminder
            // 
            this.label_reminder.BackColor = System.Drawing.Color.Transparent;
            this.label_reminder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_reminder.ForeColor = System.Drawing.Color.Coral;
            this.label_reminder.Location = new System.Drawing.Point(8, 95);
            this.label_reminder.Name = "label_reminder";
            this.label_reminder.Size = new System.Drawing.Size(408, 40);
            this.label_reminder.TabIndex = 13;
            this.label_reminder.Text = "This is a 21-day evaluation version of WebcamMagic. If you would like to continue" +
                " using it after the evaluation period, you must purchase the licensed version.";
            this.label_reminder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel_buynow
            // 
            this.linkLabel_buynow.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_buynow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_buynow.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_buynow.Image")));
            this.linkLabel_buynow.Location = new System.Drawing.Point(304, 138);
            this.linkLabel_buynow.Name = "linkLabel_buynow";
            this.linkLabel_buynow.Size = new System.Drawing.Size(104, 20);
            this.linkLabel_buynow.TabIndex = 14;
            this.linkLabel_buynow.Click += new System.EventHandler(this.linkLabel_buynow_Clicked);
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_close.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_close.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.button_close.Location = new System.Drawing.Point(304, 275);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(104, 20);
            this.button_close.TabIndex = 0;
            this.button_close.Text = "Continue";
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // label_frameworkVersion
            // 
            this.label_frameworkVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_frameworkVersion.AutoSize = true;
            this.label_frameworkVersion.BackColor = System.Drawing.Color.Transparent;
            this.label_frameworkVersion.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.label_frameworkVersion.ForeColor = System.Drawing.Color.MediumBlue;
            this.label_frameworkVersion.Location = new System.Drawing.Point(8, 252);
            this.label_frameworkVersion.Name = "label_frameworkVersion";
            this.label_frameworkVersion.Size = new System.Drawing.Size(87, 15);
            this.label_frameworkVersion.TabIndex = 15;
            this.label_frameworkVersion.Text = "Framework version";
            this.label_frameworkVersion.Click += new System.EventHandler(this.label_frameworkVersion_Click);
            // 
            // linkLabel_license
            // 
            this.linkLabel_license.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_license.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_license.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_license.Image")));
            this.linkLabel_license.Location = new System.Drawing.Point(8, 138);
            this.linkLabel_license.Name = "linkLabel_license";
            this.linkLabel_license.Size = new System.Drawing.Size(104, 20);
            this.linkLabel_license.TabIndex = 16;
            this.linkLabel_license.Click += new System.EventHandler(this.linkLabel_license_Click);
            // 
            // linkLabel_apply
            // 
            this.linkLabel_apply.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_apply.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_apply.Image")));
            this.linkLabel_apply.Location = new System.Drawing.Point(304, 216);
            this.linkLabel_apply.Name = "linkLabel_apply";
            this.linkLabel_apply.Size = new System.Drawing.Size(104, 20);
            this.linkLabel_apply.TabIndex = 17;
            this.linkLabel_apply.Visible = false;
            this.linkLabel_apply.Click += new System.EventHandler(this.linkLabel_apply_Click);
            // 
            // About
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(418, 302);
            this.ControlBox = false;
            this.Controls.Add(this.linkLabel_apply);
            this.Controls.Add(this.linkLabel_license);
            this.Controls.Add(this.label_frameworkVersion);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.linkLabel_buynow);
            this.Controls.Add(this.label_reminder);
            this.Controls.Add(this.label_registered);
            this.Controls.Add(this.textBox_registeredKey);
            this.Controls.Add(this.textBox_registeredName);
            this.Controls.Add(this.label_axVideoCapX_version);
            this.Controls.Add(this.linkLabel_dralevik);
            this.Controls.Add(this.label_licenseInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.pictureBox_icon);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.About_Load);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The status needs at least four pipe-separated fields, and five when licensed. A value of
		/// DEFAULT at index 3 means unlicensed; any other value there is the licensee name, with
		/// the key at index 4. For example, "x|14|False|DEFAULT" shows "14 days left in trial
		/// period", while True at index 2 shows the expired text instead.
		/// </summary>
		private void RefreshArmInfo()
		{
			string[] parts=globals.ArmStatus.Split('|');
			if (parts[3]=="DEFAULT")
			{
				label_licenseInfo.Visible=true;
				if (parts[2]=="True")
				{
					label_licenseInfo.Text=String.Format("Trial period has expired");
				}
				else
				{
					label_licenseInfo.Text=String.Format("{0} days left in trial period",parts[1]);
				}
				// While the key fields are open, the license and buy links and the reminder are
				// left as they are.
				if (!linkLabel_apply.Visible)
				{
					linkLabel_license.Visible=true;
					linkLabel_buynow.Visible=true;
					label_reminder.Visible=true;
				}
			}
			else
			{
				label_licenseInfo.Visible=false;
				label_registered.Text=String.Format("Licensed to {0}",parts[3]);
				textBox_registeredName.Text=parts[3];
				textBox_registeredKey.Text=parts[4];
				linkLabel_license.Visible=false;
				linkLabel_buynow.Visible=false;
				label_reminder.Visible=false;
			}
		}


		private void linkLabel_dralevik_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.dralevik.com");
			this.Close();
		}

		/// <summary>
		/// The arguments are ignored, so the constructor and linkLabel_license_Click can call this
		/// with null.
		/// </summary>
		private void label_registered_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			textBox_registeredName.Visible=true;
			textBox_registeredKey.Visible=true;
			linkLabel_apply.Visible=true;
			linkLabel_license.Visible=false;
			linkLabel_buynow.Visible=false;
		}

		private void About_Load(object sender, System.EventArgs e)
		{
		}

		private void textBox_registeredName_Enter(object sender, System.EventArgs e)
		{
			// The prompt is cleared only while it still matches the designer text, so focusing a
			// box the user has already typed in keeps their input.
			if (textBox_registeredName.Text=="Enter licensed name")
			{
				textBox_registeredName.Text="";
			}
		}

		private void textBox_registeredKey_Enter(object sender, System.EventArgs e)
		{
			if (textBox_registeredKey.Text=="Enter license key")
			{
				textBox_registeredKey.Text="";
			}
		}

		private void button_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void linkLabel_buynow_Clicked(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.dralevik.com/payments.htm");
			this.Close();
		}

		private void label_frameworkVersion_Click(object sender, System.EventArgs e)
		{
		}

		private void linkLabel_license_Click(object sender, System.EventArgs e)
		{
			label_registered_LinkClicked(sender,null);
		}

		private void linkLabel_apply_Click(object sender, System.EventArgs e)
		{
			char[] result = new char [256];
			string[] parts;

			// If either box is empty, the native call is skipped, but the status is still re-read
			// below and the incorrect-key message is shown if the name field is still DEFAULT.
			if (textBox_registeredName.Text!="" && textBox_registeredKey.Text!="")
			{
				try 
				{
					// The return value and the result buffer are not read; success is judged only
					// from the status string read afterwards.
					_InstallKey(textBox_registeredName.Text.ToCharArray(), textBox_registeredKey.Text.ToCharArray(), result);
				}
				catch // If for some reason the key library is missing
				{
					// This branch runs only when the call throws. The status is re-read and,
					// unless index 2 holds EXPIRED, the user is told the key is invalid and the
					// application is asked to exit.
					support.CheckNetworkStatus();
   					parts = globals.ArmStatus.Split('|');
					if (parts[2]!="EXPIRED")
					{
						linkLabel_apply.Visible=false;
						MessageBox.Show("The license key you entered for WebcamMagic is invalid!\n\nYou cannot use this key with WebcamMagic",System.Windows.Forms.Form.ActiveForm.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
						Application.Exit();
					}
				}
			}
			// A wait cursor covers a fixed 2.5-second pause on the UI thread before the status is
			// checked again.
			Cursor.Current=Cursors.WaitCursor;
			System.Threading.Thread.Sleep(2500);
			Cursor.Current=Cursors.Default;

			support.CheckNetworkStatus();

			parts = globals.ArmStatus.Split('|');
			// Any licensee name at index 3 counts as success.
			if (parts[3]!="DEFAULT")
			{
				linkLabel_apply.Visible=false;
				MessageBox.Show("Thank you for registering WebcamMagic\n\nBoth the Name and the Key information you entered will be required if you need to re-install WebcamMagic for any reason.\nTHIS INFORMATION IS YOUR PROOF OF PURCHASE, and you may be asked to present them for future upgrades.\n\nTHIS IS THE ONLY COPY OF THESE CODES THAT YOU WILL RECEIVE SO PLEASE PRINT OR FILE THEM!",System.Windows.Forms.Form.ActiveForm.Text,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				// The apply link stays visible, so RefreshArmInfo keeps the license and buy links
				// hidden and the user can try the key again.
				MessageBox.Show("The license key you entered for WebcamMagic is incorrect!\n\nBoth the Name and the Key information you entered must match the information you received exactly.\nPlease re-check and try again.",System.Windows.Forms.Form.ActiveForm.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			RefreshArmInfo();
		}
	}
}
