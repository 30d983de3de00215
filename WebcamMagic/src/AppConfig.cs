/*
 * Stores the program's settings as key/value pairs in its own exe configuration file and polls a
 * vendor server for notices. AppConfig opens the configuration afresh on every call, so each
 * SetValue is a separate read, change and save of the file. UpdateChecker builds its query from
 * the pipe-separated status in globals.ArmStatus and skips the request until the interval kept in
 * globals.UpdateState has passed. It then hands the reply to decodeCH, which either records a new
 * interval, message and link and may show a notice, or expires the key through a native call and
 * ends the program.
 */
using System.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System;
using Microsoft.Win32.SafeHandles;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Configuration;

namespace WebcamMagic
{
/// <summary>
/// The program's settings: the appSettings of its own .exe.config (ConfigFileType.AppConfig, the
/// only kind the program uses).
/// </summary>
public class AppConfig
{
public int ConfigType = (int)ConfigFileType.AppConfig;

private Configuration Open()
{
	// Opens the config file that sits beside the running assembly; nothing is cached between
	// calls.
	return ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
}

public void SetValue(string key, string value)
{
	Configuration config = Open();
	// Remove comes before Add because Add on an existing key joins the new value onto the old one
	// instead of replacing it.
	config.AppSettings.Settings.Remove(key);
	config.AppSettings.Settings.Add(key, value);
	// Modified writes back only the settings that changed.
	config.Save(ConfigurationSaveMode.Modified);
}

// Throws for a key that isn't there, so the caller keeps its defaults.
public object GetValue(string key, Type type)
{
	KeyValueConfigurationElement setting = Open().AppSettings.Settings[key];
	if (setting == null)
		throw new ArgumentException("No setting " + key, "key");
	// Convert.ChangeType turns the stored text into the asked type, so "True" becomes a bool and
	// "42" an int; text that does not fit the type throws instead.
	return Convert.ChangeType(setting.Value, type);
}
}

public class UpdateChecker
{
[DllImport("netsupport.dll", EntryPoint = "_expireCurrentKey")]
public static extern int _expireCurrentKey();

enum calltypes
{
CH_TYPE_INSTALLCHECK = 0,		// Check at Install
CH_TYPE_REGISTERED = 1,			// Check when registered
CH_TYPE_CHECKING = 2,			// Checking..
};

public void CheckForUpdate()
{
	string ae = globals.ArmStatus;
	
	string[] arm_response = ae.Split('|');
	DateTime rightnow;

	rightnow = DateTime.Now;

	// Ticks are 100 ns units and CheckTime is kept in ticks, so a CheckTime of 864,000,000,000
	// waits one day; if LastCH lies in the future, the unsigned difference wraps to a huge value
	// and the check goes ahead.
	if( ((ulong)rightnow.Ticks - globals.UpdateState.LastCH) < globals.UpdateState.CheckTime )
	      return;

	int calltype = (int) calltypes.CH_TYPE_CHECKING;

        string uri;
	// The status needs at least four fields, and five when the fourth is not DEFAULT, because the
	// fifth then goes into the query.
	if (arm_response[3] != "DEFAULT")
		uri=(string.Format("http://www.vendor.example{0}?{1}&{2}",
			"/cgi-bin/vrcheck",
			"/wctcr.chk",
			arm_response[4]));
	else
		uri=(string.Format("http://www.vendor.example{0}?{1}&{2}",
			"/cgi-bin/vrcheck",
			"/wctcu.chk",
			arm_response[3]));


	// Only a WebException is caught and ignored, which leaves LastCH unchanged so the next call
	// tries again; an error thrown inside decodeCH still reaches the caller.
	try
	{

		System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uri);
		request.UserAgent = Assembly.GetExecutingAssembly().FullName;

		System.Net.HttpWebResponse response = (System.Net.HttpWebResponse) request.GetResponse();
		System.IO.Stream stream = response.GetResponseStream();
		System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("utf-8");

		System.IO.StreamReader reader = new System.IO.StreamReader(stream, encoding);

		string result = reader.ReadToEnd();

		response.Close();
		reader.Close();

		decodeCH(result,calltype);
	}
	catch( System.Net.WebException ex)
	{
	}
}

public void decodeCH(string data,int callType)
{
	UInt64 serno = 0;
	UInt64 delay = 0;
	string message = "";
	string url = "";

	string indata = data; 

	string[] fields = indata.Split('|');

	// An ETCH reply needs five fields: the notice serial, the interval in seconds, the message and
	// the link. The two numbers must parse as unsigned integers, and the seconds become ticks, so
	// 3600 gives 36,000,000,000.
	if(fields[0] == "ETCH")
		{
		if(callType == (int)calltypes.CH_TYPE_INSTALLCHECK)
 			globals.UpdateState.InstallCheck = true;
		
		if(callType == (int)calltypes.CH_TYPE_REGISTERED )
 			globals.UpdateState.RegisterCheck = true;

		serno = Convert.ToUInt64(fields[1]);
		delay = Convert.ToUInt64(fields[2])*10000000;
		message = fields[3];
		url = fields[4];
		}
	else
	if(fields[0]== "CALINTI")
		{
 		_expireCurrentKey();
		MessageBox.Show("You are using an invalid registration code\n\n"+"The registration code used in this program has been revoked!\n\n"+"WebcamMagic will now exit.\n", "WebcamMagic Invalid Registration Code", MessageBoxButtons.OK, MessageBoxIcon.Error);
		System.Diagnostics.Process.Start("http://www.vendor.example/invalid.htm");
		System.Windows.Forms.Application.Exit();
		return;
		}
	else
		return;

	// Only a periodic check stores new state; install and register calls just set their flags
	// above.
	switch(callType)
	{
	case  (int)calltypes.CH_TYPE_CHECKING:
		{
		DateTime rightnow;
		rightnow = DateTime.Now;
		globals.UpdateState.LastCH = (UInt64)rightnow.Ticks;

		// While we're here set defaults
		
		globals.UpdateState.CheckTime = delay;
		globals.UpdateState.URL = url;
		globals.UpdateState.Message = message;

		// New message if new document date 
		if(globals.UpdateState.DocumentDate == 0)
			globals.UpdateState.DocumentDate = serno;

		// The first serial ever seen becomes the baseline just above, so the very first reply
		// never shows a notice; after that, only a higher serial that comes with a link does.
		if( globals.UpdateState.DocumentDate < serno && (url.Length > 0))
			{
			globals.UpdateState.HaveUpdate = true;
			globals.UpdateState.DocumentDate = serno;

			DialogResult dr = MessageBox.Show(globals.UpdateState.Message+"\n\nClick OK to read the update notice. Cancel to read it later", "Message from WebcamMagic", 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
			// The server's link is opened only if it parses as an absolute http or https address.
			if( dr  == DialogResult.OK && IsWebUrl(globals.UpdateState.URL))
				System.Diagnostics.Process.Start(globals.UpdateState.URL);
			}
		}
		break;
	default:
		break;
	} /* switch */
}

private static bool IsWebUrl(string url)
{
	Uri parsed;
	return Uri.TryCreate(url, UriKind.Absolute, out parsed)
		&& (parsed.Scheme == Uri.UriSchemeHttp || parsed.Scheme == Uri.UriSchemeHttps);
}
}
}
