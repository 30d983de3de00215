/*
 * Drives the main window and the camera dialog through reflection to check when cameras fall due
 * and what a capture leaves on disk. Cameras go in either as Cameras objects or through the
 * dialog's OK handler, which adds to or edits the static CList.CameraList that MainForm then
 * captures from. The download test serves pictures from a local TestServer. It follows one camera
 * through numbered files, a duplicate picture, failed answers, a deleted file and an unwritable
 * folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static WebcamMagic.Tests.Helpers;

namespace WebcamMagic.Tests
{
	public class CaptureTests
	{
		/// <summary>
		/// Reaches MainForm's non-public IsDue by reflection, so a renamed method or a changed
		/// parameter list fails at run time, not when compiling.
		/// </summary>
		static bool IsDue(MainForm form, Cameras camera, DateTime now)
		{
			return (bool)Call(form, "IsDue", camera, now, true);
		}

		static Cameras WebCamera(string url, string localPath)
		{
			Cameras camera = new Cameras();
			camera.URL = url;
			camera.LocalPath = localPath;
			camera.SerialType = "serial";
			camera.ScheduleType = "simple";
			camera.ScheduleMinuteFrequency = 1;
			camera.Active = true;
			return camera;
		}

		[Fact]
		public void SimpleScheduleIsDueAtOnceThenAfterItsSeconds()
		{
			MainForm form = new MainForm();
			Cameras camera = WebCamera("http://127.0.0.1:1/cam.jpg", "cam.jpg");
			// With a frequency of 3, the checks below expect the camera due at once, not 1 or 2
			// seconds later, and due again at 3 seconds: the frequency counts seconds.
			camera.ScheduleMinuteFrequency = 3;
			DateTime now = DateTime.Now;
			Assert.True(IsDue(form, camera, now));
			Assert.False(IsDue(form, camera, now.AddSeconds(1)));
			Assert.False(IsDue(form, camera, now.AddSeconds(2)));
			Assert.True(IsDue(form, camera, now.AddSeconds(3)));
			form.Dispose();
		}

		[Fact]
		public void AdvancedScheduleFromTheDialogIsDueAtItsMinute()
		{
			CList.CameraList = new ArrayList();
			newitem dialog = new newitem();
			Get<TextBox>(dialog, "textBox_local").Text = Path.Combine(TempFolder(), "cam.jpg");
			Get<RadioButton>(dialog, "radioButton_AdvancedSchedule").Checked = true;
			// The test expects these four indexes to match the 10:30 Sunday checked below, and not
			// a minute later or the next day.
			Get<ComboBox>(dialog, "scheduler_months").SelectedIndex = 0;
			Get<ComboBox>(dialog, "scheduler_days").SelectedIndex = 7;
			Get<ComboBox>(dialog, "scheduler_hours").SelectedIndex = 11;
			Get<ComboBox>(dialog, "scheduler_minutes").SelectedIndex = 30;
			Click(dialog, "button_OK_Click");
			// The list was emptied first, so the camera the OK handler added is at index 0.
			Cameras camera = (Cameras)CList.CameraList[0];

			MainForm form = new MainForm();
			DateTime sunday = new DateTime(2026, 12, 13, 10, 30, 0);
			Assert.True(IsDue(form, camera, sunday));
			Assert.False(IsDue(form, camera, sunday.AddMinutes(1)));
			Assert.False(IsDue(form, camera, sunday.AddDays(1)));

			// OK on a dialog opened for an existing camera changes that same object, so the form
			// sees the new month at once: index 3 moves the match from the Sunday checked above to
			// a March date at the same time.
			newitem edit = new newitem(camera);
			Get<ComboBox>(edit, "scheduler_months").SelectedIndex = 3;
			Click(edit, "button_OK_Click");
			Assert.False(IsDue(form, camera, sunday));
			Assert.True(IsDue(form, camera, new DateTime(2026, 3, 1, 10, 30, 0)));
			form.Dispose();
		}

		[Fact]
		public void WebCameraDownloadsIntoNumberedFilesAndKeepsNoUnchangedPicture()
		{
			// Each /cam.jpg answer is a new shade of red, so no two downloads are identical;
			// /same.jpg always answers the same green picture and /text.jpg answers bytes that are
			// no image.
			int served = 0;
			using (TestServer server = new TestServer(path =>
				path == "/cam.jpg" ? TestServer.Picture(Color.FromArgb(40 * ++served, 0, 0))
				: path == "/same.jpg" ? TestServer.Picture(Color.Green)
				: path == "/text.jpg" ? System.Text.Encoding.ASCII.GetBytes("not a picture") : null))
			{
				string folder = TempFolder();
				globals.IgnoreDuplicateImages = true;
				globals.FilterBugs = false;
				Cameras camera = WebCamera(server.Address + "cam.jpg", Path.Combine(folder, "cam.jpg"));
				CList.CameraList = new ArrayList { camera };
				MainForm form = new MainForm();
				// MainForm's constructor loads the saved camera list into CList, so the list is
				// set again afterwards for the captures to see this camera.
				CList.CameraList = new ArrayList { camera };
				for (int i = 0; i < 3; i++)
					Call(form, "CaptureDueCameras", DateTime.Now);

				// Three distinct pictures get a six-digit serial after the base name, cam.jpg
				// becoming cam_000001.jpg to cam_000003.jpg, and the camera keeps the last name
				// and serial 3.
				Assert.True(File.Exists(Path.Combine(folder, "cam_000001.jpg")));
				Assert.True(File.Exists(Path.Combine(folder, "cam_000002.jpg")));
				Assert.Equal(Path.Combine(folder, "cam_000003.jpg"), camera.LastFilename);
				Assert.Equal(3, camera.LastFilenameSerial);
				Assert.Equal("OK", camera.Status);
				Assert.NotNull(camera.LastImage);

				camera.URL = server.Address + "same.jpg";
				// The first green picture differs from the last red one and becomes serial 4; the
				// second is identical and is dropped, so no serial 5 exists and the status leaves
				// OK.
				Call(form, "CaptureDueCameras", DateTime.Now);
				Call(form, "CaptureDueCameras", DateTime.Now);
				Assert.True(File.Exists(Path.Combine(folder, "cam_000004.jpg")));
				Assert.False(File.Exists(Path.Combine(folder, "cam_000005.jpg")));
				Assert.Equal(4, camera.LastFilenameSerial);
				Assert.NotEqual("OK", camera.Status);

				camera.URL = server.Address + "missing.jpg";
				Call(form, "CaptureDueCameras", DateTime.Now);
				Assert.Equal("Not Found", camera.Status);
				// A 404 answer sets the status to Not Found and adds no file to the four already
				// saved.
				Assert.Equal(4, Directory.GetFiles(folder).Length);

				// Answers that are no picture leave no connection taken.
				camera.URL = server.Address + "text.jpg";
				for (int i = 0; i < 3; i++)
					Call(form, "CaptureDueCameras", DateTime.Now);
				camera.URL = server.Address + "cam.jpg";
				Call(form, "CaptureDueCameras", DateTime.Now);
				// OK here shows the downloads that gave no picture let the next download through.
				Assert.Equal("OK", camera.Status);

				// A last picture deleted by hand leaves the new one free.
				File.Delete(camera.LastFilename);
				Call(form, "CaptureDueCameras", DateTime.Now);
				// Opening with FileShare.None throws if the program still holds the new file open,
				// so this passes only when the file was closed after saving.
				using (new FileStream(camera.LastFilename, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }

				// A picture that can't be saved is not kept.
				int serial = camera.LastFilenameSerial;
				// No folder named gone exists under the temp folder, so saving fails; the status
				// must leave OK and the serial must stay at its value from before the attempt.
				camera.LocalPath = Path.Combine(folder, "gone", "cam.jpg");
				Call(form, "CaptureDueCameras", DateTime.Now);
				Assert.NotEqual("OK", camera.Status);
				Assert.Equal(serial, camera.LastFilenameSerial);
				form.Dispose();
			}
		}

		[Fact]
		public void LocalCameraWritesItsFrameThroughItsCaptureDevice()
		{
			string folder = TempFolder();
			Cameras camera = new Cameras();
			// Camera type 1 takes its frame from CaptureDevice, not from a URL; the test expects a
			// JPEG 320 pixels wide saved as local_000001.jpg.
			camera.CameraType = 1;
			camera.CameraName = "Stand-in video device 2";
			camera.LocalPath = Path.Combine(folder, "local.jpg");
			camera.SerialType = "serial";
			camera.CaptureDevice = new dxcapture();
			globals.FilterBugs = false;
			MainForm form = new MainForm();
			Call(form, "CaptureImage", camera);

			Assert.Equal("OK", camera.Status);
			using (Image frame = Image.FromFile(Path.Combine(folder, "local_000001.jpg")))
			{
				Assert.Equal(ImageFormat.Jpeg.Guid, frame.RawFormat.Guid);
				Assert.Equal(320, frame.Width);
			}
			form.Dispose();
		}

		[Fact]
		public void NewLocalCameraSavedInactiveIsAdded()
		{
			CList.CameraList = new ArrayList();
			newitem dialog = new newitem();
			Get<RadioButton>(dialog, "radioButton_localcam").Checked = true;
			// Index 1 of the device list is expected to carry the name checked below, and the
			// unticked Active box must save the camera inactive.
			Get<ComboBox>(dialog, "comboBox_cameras").SelectedIndex = 1;
			Get<TextBox>(dialog, "textBox_local").Text = Path.Combine(TempFolder(), "local.jpg");
			Get<CheckBox>(dialog, "checkBox_Active").Checked = false;
			Click(dialog, "button_OK_Click");

			Cameras camera = Assert.IsType<Cameras>(Assert.Single(CList.CameraList));
			Assert.Equal(1, camera.CameraType);
			Assert.Equal("Stand-in video device 2", camera.CameraName);
			Assert.False(camera.Active);

			// Its device gone, the camera keeps its name through an edit.
			camera.CameraName = "Unplugged device";
			// The name is no longer one of the dialog's devices, yet OK must keep it rather than
			// take another entry.
			Click(new newitem(camera), "button_OK_Click");
			Assert.Equal("Unplugged device", camera.CameraName);
		}

		[Fact]
		public void DroppingAKnownLinkSelectsItsCamera()
		{
			MainForm form = new MainForm();
			CList.CameraList = new ArrayList { WebCamera("http://127.0.0.1:1/a.jpg", "a.jpg"), WebCamera("http://127.0.0.1:1/b.jpg", "b.jpg") };
			// CamerasChanged refills listBox_cameras from the list just set; the drop handler then
			// finds the URL of b.jpg at index 1 and selects it instead of adding a third camera.
			Call(form, "CamerasChanged");
			DataObject link = new DataObject(DataFormats.Text, "http://127.0.0.1:1/b.jpg");
			Call(form, "MainForm_DragDrop", form, new DragEventArgs(link, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

			Assert.Equal(1, Get<ListBox>(form, "listBox_cameras").SelectedIndex);
			Assert.Equal(2, CList.CameraList.Count);
			form.Dispose();
		}
	}
}
