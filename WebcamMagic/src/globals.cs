/*
 * Holds the program-wide settings and state as static fields, and saves and loads them through the
 * shared AppConfig instance. saveAppConfig writes each field as text under its own key, with the
 * update-check state under CH_1 to CH_9, and loadAppConfig reads the same keys back and converts
 * them to each field's type. Because every SetValue reopens and saves the file, a full save
 * rewrites it once per key. Fields keep their initial values until a load succeeds for them.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using System;
using System.Drawing;
using Microsoft.Win32.SafeHandles;
using System.Security.Cryptography;

namespace WebcamMagic
{
public class globals
{
static public bool DEBUG = false;

static public string ProgramVersion = "1.0";
static public double ImageDatafileVersion = 1.0;

static public AppConfig config = new AppConfig();

static public bool Buzzing = false;
static public System.Drawing.Color PictureBackgroundColor = System.Drawing.Color.Black;
/// <summary>
/// When false, ScaleImage shows a picture that is smaller than the box in both directions at its
/// own size.
/// </summary>
static public bool PictureStretched = false;
static public bool IgnoreDuplicateImages = true;

/// <summary>
/// ImageBrowser writes the current file name into this label, so it must be assigned before a
/// collection is browsed.
/// </summary>
static public System.Windows.Forms.Label pictureLabel;

static public string SelectedImagePath;

/// <summary>
/// While this is true, ImageBrowser stays silent at either end of a collection.
/// </summary>
static public bool Playing = false;
static public double Play_Speed = 1.0;
static public bool Play_RewindAtEnd = false;
static public bool Play_Loop = false;

/// <summary>
/// In milliseconds; each picture download in ImageHandlers uses it as its request timeout, so 10000
/// is ten seconds.
/// </summary>
static public int ImageTimeout = 10000;
static public int MainFormLocation_X = 0;
static public int MainFormLocation_Y = 0;
static public int MainFormSize_Height = 0;
static public int MainFormSize_Width = 0;
static public int SplitterLocation = 0;

static public bool FilterBugs = false;
static public int MaxBugWidth = 100;
static public int MaxBugHeight = 100;

// CH
public struct UpdateState
{	
static public bool InstallCheck = false;		// Check at Install
static public bool RegisterCheck = false;		// Check when registered
/// <summary>
/// DateTime.Ticks of the last periodic check that got a valid reply; UpdateChecker measures
/// CheckTime from it.
/// </summary>
static public UInt64 LastCH = 0;		// Check last time
/// <summary>
/// The serial of the latest notice; zero means none yet, and decodeCH then takes the next serial as
/// the baseline without showing it.
/// </summary>
static public UInt64 DocumentDate = 0;		// Last document date known

/// <summary>
/// In ticks: decodeCH stores the server's seconds times 10,000,000.
/// </summary>
static public UInt64 CheckTime = 0;		// Time between checks
static public bool HaveUpdate = false;		// URL on there..
static public bool ShowUpdate = true;		// URL on there..


static public string URL = "";			// url to display
static public string Message = "";			// message to display

};


/// <summary>
/// Pipe-separated status; UpdateChecker uses its fourth and fifth fields to build the query.
/// </summary>
static public string ArmStatus;
static public bool CheckFailed;
static public bool networkConnected;
static public string statusNetwork1;
static public string statusNetwork2;
static public string statusNetwork3;
static public string StartupPath;

static public string DefaultDataFolder;
static public string DefaultImageFolder;
static public string DefaultSerialTimeFormat;


/// <summary>
/// Values go out as ToString text, which is the form GetValue's conversion expects when it reads
/// them back.
/// </summary>
static public void saveAppConfig()
    {
    globals.config.SetValue("DefaultDataFolder", globals.DefaultDataFolder);
    globals.config.SetValue("DefaultImageFolder", globals.DefaultImageFolder);
    globals.config.SetValue("DefaultSerialTimeFormat", globals.DefaultSerialTimeFormat);
    globals.config.SetValue("IgnoreDuplicateImages", globals.IgnoreDuplicateImages.ToString());

    // Stored as the signed ARGB integer so loadAppConfig can rebuild it with Color.FromArgb;
    // opaque black, for example, is -16777216.
    globals.config.SetValue("PictureBackgroundColor", globals.PictureBackgroundColor.ToArgb().ToString());
    globals.config.SetValue("PictureStretched", globals.PictureStretched.ToString());

    // ToString here and Convert.ChangeType on load both follow the current culture, so a speed
    // such as 1.5 reads back correctly only under the same culture settings.
    globals.config.SetValue("Play_Speed", globals.Play_Speed.ToString());
    globals.config.SetValue("Play_RewindAtEnd", globals.Play_RewindAtEnd.ToString());
    globals.config.SetValue("Play_Loop", globals.Play_Loop.ToString());

    globals.config.SetValue("MainFormLocation_X", globals.MainFormLocation_X.ToString());
    globals.config.SetValue("MainFormLocation_Y", globals.MainFormLocation_Y.ToString());
    globals.config.SetValue("MainFormSize_Height", globals.MainFormSize_Height.ToString());
    globals.config.SetValue("MainFormSize_Width", globals.MainFormSize_Width.ToString());
    globals.config.SetValue("SplitterLocation", globals.SplitterLocation.ToString());
    globals.config.SetValue("ImageTimeout", globals.ImageTimeout.ToString());

    globals.config.SetValue("FilterBugs", globals.FilterBugs.ToString());
    globals.config.SetValue("MaxBugWidth", globals.MaxBugWidth.ToString());
    globals.config.SetValue("MaxBugHeight", globals.MaxBugHeight.ToString());
    
    // Each CH key must match the field that loadAppConfig reads back from it.
    config.SetValue("CH_1", globals.UpdateState.InstallCheck.ToString());
    config.SetValue("CH_2", globals.UpdateState.RegisterCheck.ToString());
    config.SetValue("CH_3", globals.UpdateState.LastCH.ToString());
    config.SetValue("CH_4", globals.UpdateState.DocumentDate.ToString());
    config.SetValue("CH_5", globals.UpdateState.CheckTime.ToString());
    
    config.SetValue("CH_6", globals.UpdateState.HaveUpdate.ToString());
    config.SetValue("CH_7", globals.UpdateState.ShowUpdate.ToString());
    config.SetValue("CH_8", globals.UpdateState.URL.ToString());
    config.SetValue("CH_9", globals.UpdateState.Message.ToString());

    }

/// <summary>
/// The folder check runs after the try, so even a failed load leaves DefaultDataFolder at an
/// existing folder or the startup path; Directory.Exists returns false for null, which covers a
/// value that was never loaded.
/// </summary>
static public void loadAppConfig()
    {
    config.ConfigType = (int)ConfigFileType.AppConfig;

    // All keys share one try: the first missing key or unconvertible value stops the load there,
    // so that field and every one after it keep their current values, as on a first run with an
    // empty config where nothing loads.
    try 
	{
        globals.DefaultDataFolder = (string)globals.config.GetValue("DefaultDataFolder", typeof(string));
        globals.DefaultImageFolder = (string)globals.config.GetValue("DefaultImageFolder", typeof(string));
        globals.DefaultSerialTimeFormat = (string)globals.config.GetValue("DefaultSerialTimeFormat", typeof(string));
        globals.IgnoreDuplicateImages = (bool)globals.config.GetValue("IgnoreDuplicateImages", typeof(bool));

        globals.PictureBackgroundColor = Color.FromArgb((int)globals.config.GetValue("PictureBackgroundColor", typeof(int)));
        globals.PictureStretched = (bool)globals.config.GetValue("PictureStretched", typeof(bool));

        globals.Play_Speed = (double)globals.config.GetValue("Play_Speed", typeof(double));
        globals.Play_RewindAtEnd = (bool)globals.config.GetValue("Play_RewindAtEnd", typeof(bool));
        globals.Play_Loop = (bool)globals.config.GetValue("Play_Loop", typeof(bool));

        globals.MainFormLocation_X = (int)globals.config.GetValue("MainFormLocation_X", typeof(int));
        globals.MainFormLocation_Y = (int)globals.config.GetValue("MainFormLocation_Y", typeof(int));
        globals.MainFormSize_Height = (int)globals.config.GetValue("MainFormSize_Height", typeof(int));
        globals.MainFormSize_Width = (int)globals.config.GetValue("MainFormSize_Width", typeof(int));
        globals.SplitterLocation = (int)globals.config.GetValue("SplitterLocation", typeof(int));
        globals.ImageTimeout = (int)globals.config.GetValue("ImageTimeout", typeof(int));

        globals.FilterBugs = (bool)globals.config.GetValue("FilterBugs", typeof(bool));
        globals.MaxBugWidth = (int)globals.config.GetValue("MaxBugWidth", typeof(int));
        globals.MaxBugHeight = (int)globals.config.GetValue("MaxBugHeight", typeof(int));

	globals.UpdateState.InstallCheck = (bool)globals.config.GetValue("CH_1", typeof(bool));
	globals.UpdateState.RegisterCheck= (bool)globals.config.GetValue("CH_2", typeof(bool));
	// LastCH and CheckTime come back as tick counts, so the wait between checks carries on across
	// restarts.
	globals.UpdateState.LastCH = (ulong)globals.config.GetValue("CH_3", typeof(ulong));
	globals.UpdateState.DocumentDate= (ulong)globals.config.GetValue("CH_4", typeof(ulong));
	globals.UpdateState.CheckTime = (ulong)globals.config.GetValue("CH_5", typeof(ulong));
	globals.UpdateState.HaveUpdate = (bool)globals.config.GetValue("CH_6", typeof(bool));
	globals.UpdateState.ShowUpdate = (bool)globals.config.GetValue("CH_7", typeof(bool));
	globals.UpdateState.URL = (string)globals.config.GetValue("CH_8", typeof(string));
	globals.UpdateState.Message = (string)globals.config.GetValue("CH_9", typeof(string));
	}
    catch
	{
	}
    // check folder exists, else set to default
    if (!Directory.Exists(DefaultDataFolder))
        DefaultDataFolder = Application.StartupPath;
    }
}
}
