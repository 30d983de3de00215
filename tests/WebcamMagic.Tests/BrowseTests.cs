/*
 * Drives MainForm's browse and playback handlers and ImageHandlers.SaveImageAs through the Helpers
 * calls, checking which picture name ends up in the shared picture label. Each browse test builds
 * a window whose single camera's folder holds numbered collection files. It replaces
 * CList.CameraList before rebuilding the rows, so tests share global state, including the play
 * settings.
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
	public class BrowseTests
	{
		// A main window with one camera chosen, whose collection is cam_000001.png to cam_000003.png.
		static MainForm WindowWithCollection(int pictures)
		{
			string folder = TempFolder();
			// Files are written from the highest number down, so the collection's order has to
			// come from the names rather than the order of writing.
			for (int i = pictures; i >= 1; i--)
				File.WriteAllBytes(Path.Combine(folder, string.Format("cam_{0:000000}.png", i)), TestServer.Picture(Color.Red));
			Cameras camera = new Cameras();
			camera.URL = "http://127.0.0.1:1/cam.png";
			camera.LocalPath = Path.Combine(folder, "cam.png");
			MainForm form = new MainForm();
			// The list is set after construction because the constructor's LoadCameras may already
			// have loaded a saved list.
			CList.CameraList = new ArrayList { camera };
			Call(form, "CamerasChanged");
			// Selecting row 0 resets the browser and shows the camera.
			Get<ListBox>(form, "listBox_cameras").SelectedIndex = 0;
			return form;
		}

		static string Shown(string step, MainForm form)
		{
			Click(form, step);
			// The constructor pointed globals.pictureLabel at the form's label.
			return globals.pictureLabel.Text;
		}

		[Fact]
		public void StepsThroughTheCollection()
		{
			MainForm form = WindowWithCollection(3);
			Assert.Equal("cam_000001.png", Shown("menuItem_firstImage_Click", form));
			Assert.Equal("cam_000002.png", Shown("menuItem_nextImage_Click", form));
			Assert.Equal("cam_000003.png", Shown("menuItem_nextImage_Click", form));
			// At the last picture, next stays where it is.
			Assert.Equal("cam_000003.png", Shown("menuItem_nextImage_Click", form));
			Assert.Equal("cam_000002.png", Shown("menuItem_previousImage_Click", form));
			Assert.Equal("cam_000003.png", Shown("menuItem_lastImage_Click", form));
			form.Dispose();
		}

		[Fact]
		public void PlaybackLoopsOrStopsAtTheEnd()
		{
			MainForm form = WindowWithCollection(3);
			globals.Play_Speed = 2;
			globals.Play_Loop = true;
			Click(form, "menuItem_play_Click");
			Assert.True(globals.Playing);
			// Speed 2 gives 1000 / 2 = 500 ms.
			Assert.Equal(500, Get<Timer>(form, "timer_play").Interval);
			Assert.Equal("cam_000002.png", Shown("timer_play_Tick", form));
			Assert.Equal("cam_000003.png", Shown("timer_play_Tick", form));
			// With Play_Loop on, a tick past the end shows the first picture again and play
			// continues.
			Assert.Equal("cam_000001.png", Shown("timer_play_Tick", form));
			Assert.True(globals.Playing);

			globals.Play_Loop = false;
			globals.Play_RewindAtEnd = false;
			// This tick moves from 1 to 2 and the next reaches 3 with play still running; the tick
			// after that can't advance, so play stops.
			Shown("timer_play_Tick", form);
			Assert.Equal("cam_000003.png", Shown("timer_play_Tick", form));
			Assert.True(globals.Playing);
			Assert.Equal("cam_000003.png", Shown("timer_play_Tick", form));
			Assert.False(globals.Playing);

			globals.Play_RewindAtEnd = true;
			Click(form, "menuItem_play_Click");
			// With RewindAtEnd on, the tick that fails at picture 3 stops play and moves back to
			// picture 1.
			Assert.Equal("cam_000001.png", Shown("timer_play_Tick", form));
			Assert.False(globals.Playing);
			form.Dispose();
		}

		[Fact]
		public void EmptyCollectionSaysSoAndStepsWithoutThrowing()
		{
			MainForm form = WindowWithCollection(0);
			// The first step reports the empty collection in one message box, and the later steps
			// are only checked not to throw.
			Assert.Equal(new[] { "Missing collection files" }, ClosingMessageBoxes(() => Click(form, "menuItem_nextImage_Click")));
			Click(form, "menuItem_firstImage_Click");
			Click(form, "menuItem_previousImage_Click");
			Click(form, "menuItem_lastImage_Click");
			form.Dispose();
		}

		[Fact]
		public void SaveImageAsWritesTheFormatOfTheName()
		{
			string folder = TempFolder();
			ImageHandlers handler = new ImageHandlers();
			Bitmap picture = new Bitmap(new MemoryStream(TestServer.Picture(Color.Blue)));
			// Both spellings of jpg and tif are checked, and the format read back must match the
			// extension.
			foreach (var saved in new[] { Tuple.Create("bmp", ImageFormat.Bmp), Tuple.Create("jpg", ImageFormat.Jpeg), Tuple.Create("jpeg", ImageFormat.Jpeg),
				Tuple.Create("gif", ImageFormat.Gif), Tuple.Create("tif", ImageFormat.Tiff), Tuple.Create("tiff", ImageFormat.Tiff), Tuple.Create("png", ImageFormat.Png) })
			{
				string file = Path.Combine(folder, "saved." + saved.Item1);
				handler.SaveImageAs(picture, file);
				using (Image read = Image.FromFile(file))
					Assert.Equal(saved.Item2.Guid, read.RawFormat.Guid);
			}
			// An extension outside the list shows an error box instead of saving.
			Assert.Equal(new[] { "Image Viewer - Error" }, ClosingMessageBoxes(() => handler.SaveImageAs(picture, Path.Combine(folder, "saved.txt"))));
		}
	}
}
