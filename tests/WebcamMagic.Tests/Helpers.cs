using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in statics (globals, CList): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebcamMagic.Tests
{
	static class Helpers
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		// A control or field of a form, as its designer named it.
		public static T Get<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, Any).GetValue(form);
		}

		// Calls a form's own method, such as an event handler, as the form would.
		public static object Call(object form, string name, params object[] args)
		{
			return form.GetType().GetMethod(name, Any).Invoke(form, args);
		}

		public static void Click(object form, string handler)
		{
			Call(form, handler, null, EventArgs.Empty);
		}

		// Runs the action, closing each message box it shows; gives their captions.
		public static List<string> ClosingMessageBoxes(Action action)
		{
			List<string> captions = new List<string>();
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
					{
						if (form.GetType().Name == "MessageBoxForm")
						{
							captions.Add(form.Text);
							form.Close();
						}
					}
				};
				timer.Start();
				action();
			}
			return captions;
		}

		public static string TempFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "wcm-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}
	}

	// A small HTTP/1.0 server on 127.0.0.1, closing each connection after its answer: each
	// request gets the answer of the given function, or 404 where it gives null.
	sealed class TestServer : IDisposable
	{
		readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
		public readonly string Address;

		public TestServer(Func<string, byte[]> answer)
		{
			_listener.Start();
			Address = "http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port + "/";
			new Thread(() =>
			{
				while (true)
				{
					TcpClient client;
					try { client = _listener.AcceptTcpClient(); }
					catch (Exception) { return; }
					using (client)
					using (NetworkStream stream = client.GetStream())
					{
						StreamReader reader = new StreamReader(stream);
						string path = reader.ReadLine().Split(' ')[1];
						while (reader.ReadLine() != "") { }
						byte[] body = answer(path);
						string head = body == null ? "HTTP/1.0 404 Not Found\r\n\r\n"
							: "HTTP/1.0 200 OK\r\nContent-Type: image/jpeg\r\nContent-Length: " + body.Length + "\r\n\r\n";
						byte[] headBytes = System.Text.Encoding.ASCII.GetBytes(head);
						stream.Write(headBytes, 0, headBytes.Length);
						if (body != null)
							stream.Write(body, 0, body.Length);
					}
				}
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			_listener.Stop();
		}

		// A JPEG picture of one colour.
		public static byte[] Picture(Color colour, int width = 64, int height = 48)
		{
			using (Bitmap bitmap = new Bitmap(width, height))
			using (MemoryStream stream = new MemoryStream())
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					g.Clear(colour);
				bitmap.Save(stream, ImageFormat.Jpeg);
				return stream.ToArray();
			}
		}
	}
}
