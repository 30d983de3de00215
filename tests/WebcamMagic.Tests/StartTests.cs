/*
 * Checks state that outlives one window: settings written to and read back from the assembly's
 * config file, the update timer, the camera dialog's fields and key filter, the camera list saved
 * when the main window closes and loaded when the next one opens, and the network and licence text
 * in their windows. All of it goes through the statics globals and CList, so each test sets the
 * statics it reads before acting.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static WebcamMagic.Tests.Helpers;

namespace WebcamMagic.Tests
{
	public class StartTests
	{
		[Fact]
		public void SavedSettingsComeBackThroughTheConfigFile()
		{
			string folder = TempFolder();
			globals.DefaultDataFolder = folder;
			globals.Play_Speed = 2.5;
			globals.Play_Loop = true;
			globals.MaxBugWidth = 42;
			globals.PictureBackgroundColor = System.Drawing.Color.Navy;
			globals.UpdateState.LastCH = 1234567890123UL;
			globals.UpdateState.URL = "http://127.0.0.1/notice.htm";
			globals.saveAppConfig();

			// Each saved value is overwritten with a different one before loading, so each
			// assertion shows that the value came from the file and not from memory.
			globals.DefaultDataFolder = null;
			globals.Play_Speed = 1.0;
			globals.Play_Loop = false;
			globals.MaxBugWidth = 100;
			globals.PictureBackgroundColor = System.Drawing.Color.Black;
			globals.UpdateState.LastCH = 0;
			globals.UpdateState.URL = "";
			globals.loadAppConfig();

			// The settings file sits beside the assembly and is named after it with .config added.
			Assert.Contains("MaxBugWidth", File.ReadAllText(typeof(globals).Assembly.Location + ".config"));
			Assert.Equal(folder, globals.DefaultDataFolder);
			Assert.Equal(2.5, globals.Play_Speed);
			Assert.True(globals.Play_Loop);
			Assert.Equal(42, globals.MaxBugWidth);
			Assert.Equal(System.Drawing.Color.Navy.ToArgb(), globals.PictureBackgroundColor.ToArgb());
			Assert.Equal(1234567890123UL, globals.UpdateState.LastCH);
			Assert.Equal("http://127.0.0.1/notice.htm", globals.UpdateState.URL);
		}

		[Fact]
		public void UpdateCheckIsDueOnlyWhenItsTimeHasPassed()
		{
			// Both values are in ticks: with a one-hour interval, a check 10 minutes ago is not
			// due yet and one 2 hours ago is.
			globals.UpdateState.CheckTime = (ulong)TimeSpan.FromHours(1).Ticks;
			globals.UpdateState.LastCH = (ulong)DateTime.Now.AddMinutes(-10).Ticks;
			Assert.False(support.etchTime());
			globals.UpdateState.LastCH = (ulong)DateTime.Now.AddHours(-2).Ticks;
			Assert.True(support.etchTime());
		}

		[Fact]
		public void NewWebCameraFromTheDialogIsAddedToTheList()
		{
			CList.CameraList = new ArrayList();
			string file = Path.Combine(TempFolder(), "cam.jpg");
			newitem dialog = new newitem();
			Get<TextBox>(dialog, "textBox_url").Text = "http://127.0.0.1:1/cam.jpg";
			Get<TextBox>(dialog, "textBox_local").Text = file;
			Get<RadioButton>(dialog, "radioButton_timestamp").Checked = true;
			// The seconds box is stored in ScheduleMinuteFrequency unchanged, 30 as 30; the
			// timestamp button sets SerialType to timestamp, and a new web camera gets CameraType
			// 0 and is active.
			Get<TextBox>(dialog, "textBox_SimpleSchedule").Text = "30";
			Click(dialog, "button_OK_Click");

			Cameras camera = Assert.IsType<Cameras>(Assert.Single(CList.CameraList));
			Assert.Equal(0, camera.CameraType);
			Assert.Equal("http://127.0.0.1:1/cam.jpg", camera.URL);
			Assert.Equal(file, camera.LocalPath);
			Assert.Equal("timestamp", camera.SerialType);
			Assert.Equal("simple", camera.ScheduleType);
			Assert.Equal(30, camera.ScheduleMinuteFrequency);
			Assert.True(camera.Active);
		}

		[Fact]
		public void SecondsBoxTakesOnlyDigits()
		{
			newitem dialog = new newitem();
			KeyPressEventArgs letter = new KeyPressEventArgs('x');
			KeyPressEventArgs digit = new KeyPressEventArgs('5');
			// The handler is called with a null sender; it sets Handled to reject the letter,
			// while the digit stays unhandled and is typed.
			Call(dialog, "textBox_SimpleSchedule_KeyPress", null, letter);
			Call(dialog, "textBox_SimpleSchedule_KeyPress", null, digit);
			Assert.True(letter.Handled);
			Assert.False(digit.Handled);

			// Pasted text is no number: the minutes label empties.
			Get<TextBox>(dialog, "textBox_SimpleSchedule").Text = "2 minutes";
			// Setting Text runs the box's change handling, which shows [ ] when the text is no
			// number.
			Assert.Equal("[ ]", Get<Label>(dialog, "label_SimpleSchedule").Text);
		}

		[Fact]
		public void EditingACameraChangesItInPlace()
		{
			string file = Path.Combine(TempFolder(), "cam.jpg");
			Cameras camera = new Cameras();
			camera.URL = "http://127.0.0.1:1/old.jpg";
			camera.LocalPath = file;
			camera.SerialType = "serial";
			camera.ScheduleType = "simple";
			camera.ScheduleMinuteFrequency = 60;
			camera.LastFilenameSerial = 5;
			camera.Active = true;
			CList.CameraList = new ArrayList { camera };

			// The edit dialog fills its boxes from the camera, and OK writes back into the same
			// object in the list, keeping what the test left alone, such as the frequency of 60
			// and serial 5.
			newitem dialog = new newitem(camera);
			Assert.Equal(file, Get<TextBox>(dialog, "textBox_local").Text);
			Assert.True(Get<RadioButton>(dialog, "radioButton_serial").Checked);
			Get<TextBox>(dialog, "textBox_url").Text = "http://127.0.0.1:1/new.jpg";
			Get<RadioButton>(dialog, "radioButton_overwrite").Checked = true;
			Click(dialog, "button_OK_Click");

			Assert.Same(camera, Assert.Single(CList.CameraList));
			Assert.Equal("http://127.0.0.1:1/new.jpg", camera.URL);
			Assert.Equal("overwrite", camera.SerialType);
			Assert.Equal(file, camera.LocalPath);
			Assert.Equal(60, camera.ScheduleMinuteFrequency);
			Assert.Equal(5, camera.LastFilenameSerial);
		}

		[Fact]
		public void MainWindowSavesTheCameraListOnClosingAndLoadsItOnStart()
		{
			string folder = TempFolder();
			globals.DefaultDataFolder = folder;
			globals.saveAppConfig();
			Cameras camera = new Cameras();
			camera.URL = "http://127.0.0.1:1/saved.jpg";
			camera.Status = "OK";
			CList.CameraList = new ArrayList { camera };

			MainForm first = new MainForm();
			first.Show();
			// Closing a shown window writes the camera list to cameras.dat in the data folder
			// saved above.
			first.Close();
			Assert.True(File.Exists(Path.Combine(folder, "cameras.dat")));

			CList.CameraList = new ArrayList();
			// The constructor loads that file into the emptied CList and lists each camera, the
			// entry containing the URL's file name.
			MainForm second = new MainForm();
			Cameras loaded = Assert.IsType<Cameras>(Assert.Single(CList.CameraList));
			Assert.Equal("http://127.0.0.1:1/saved.jpg", loaded.URL);
			Assert.Contains("saved.jpg", (string)Get<ListBox>(second, "listBox_cameras").Items[0]);
			second.Dispose();
		}

		[Fact]
		public void NetworkStatusShowsThisMachinesInterfaces()
		{
			support.CheckNetworkStatus();
			NetworkStatus window = new NetworkStatus();
			Assert.Contains("lo", Get<Label>(window, "label_status2").Text);
			Assert.Contains("127.0.0.1", Get<Label>(window, "label_status1").Text);
			Assert.Contains(globals.statusNetwork3, new[] { "Network connection is up", "No network connection" });
		}

		[Fact]
		public void AboutShowsTheLicenceStateItIsGiven()
		{
			support.CheckNetworkStatus();
			// A successful network check leaves CheckFailed false, and with ArmStatus as it stands
			// About reports an expired trial.
			Assert.False(globals.CheckFailed);
			Assert.Equal("Trial period has expired", Get<Label>(new About("About WebcamMagic"), "label_licenseInfo").Text);

			// ArmStatus holds pipe-separated fields. A second field of 12 with no licensee shows
			// the days left, while filled fourth and fifth fields put the name in the registered
			// label and hide the trial text.
			globals.ArmStatus = "|12|False|DEFAULT||";
			Assert.Equal("12 days left in trial period", Get<Label>(new About("About WebcamMagic"), "label_licenseInfo").Text);

			globals.ArmStatus = "|0|False|Jane Doe|ABC-123|";
			About licensed = new About("About WebcamMagic");
			Assert.Equal("Licensed to Jane Doe", Get<LinkLabel>(licensed, "label_registered").Text);
			Assert.False(Get<Label>(licensed, "label_licenseInfo").Visible);
		}
	}
}
