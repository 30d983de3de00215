using System;
using System.IO;
using System.Reflection;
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

		public static string TempFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "wcm-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}
	}
}
