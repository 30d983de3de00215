using System;
using System.IO;
using System.Net;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WebcamMagic;

namespace WebcamMagic
{
public class ImageHandlers
{
	/// <summary>
	/// A failed network status check does not stop construction.
	/// </summary>
	public ImageHandlers()
	{
	try {
	support.CheckNetworkStatus();
	}
	catch{}
	}

	/// <summary>
	/// Returns null on any failure, with no reason handed back.
	/// </summary>
	public Image GetImage(string imagepath)
		{
		Image retval = null;

		try
		{
			// Open a request for the URL. 
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(imagepath);

			// Set the timeout for data requests to 
			request.Timeout = globals.ImageTimeout; // 10 seconds


			// Get the response.
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
	
			// Get the stream from the returned web response and create a new image
			Stream stream = response.GetResponseStream();
			retval = Image.FromStream(stream);
			}
			}
		catch (WebException we)
			{
			if (we.Response != null)
				we.Response.Close();
			}
		catch (Exception)
			{
			}

		return retval;
		}

	/// <summary>
	/// On failure result gets the HTTP status text or an exception message. On success it is left
	/// as passed in.
	/// </summary>
	public Image GetImage(string imagepath, ref string result)
		{
		Image retval = null;

		try
		{
			// Open a request for the URL. 
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(imagepath);

			// Set the timeout for data requests to 
			request.Timeout = globals.ImageTimeout; // 10 seconds


			// Get the response.
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
	
			// Get the stream from the returned web response and create a new image
			Stream stream = response.GetResponseStream();
			retval = Image.FromStream(stream);
			}
			}
		catch (WebException we)
			{
			try {
			result = ((HttpWebResponse)we.Response).StatusDescription;
			we.Response.Close();
			}
			catch(Exception e)
				{
				result = e.Message;
				}
			}
		catch (Exception e)
			{
			result = e.Message;
			}

		return retval;
		}

	/// <summary>
	/// Also saves to localpath. A picture comes back only when both the download and the save
	/// succeed, otherwise null.
	/// </summary>
	public Image GetImage(string imagepath, string localpath )
		{
		Image retval = null;

		try
		{
			// Open a request for the URL. 
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(imagepath);

			// Set the timeout for data requests to 
			request.Timeout = globals.ImageTimeout; // 10 seconds


			// Get the response.
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
	
			// Get the stream from the returned web response and create a new image
			Stream stream = response.GetResponseStream();
			retval = Image.FromStream(stream);
			retval.Save(localpath);
			}
			}
		catch (WebException we)
			{
			if (we.Response != null)
				we.Response.Close();
			}
		catch (Exception)
			{
			// The picture was not saved: none is handed back.
			retval = null;
			}
		return retval;
		}

	public Image GetImage(string imagepath, string localpath, ref string result )
		{
		Image retval = null;

		try
		{
			// Open a request for the URL. 
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(imagepath);

			// Set the timeout for data requests to 
			request.Timeout = globals.ImageTimeout; // 10 seconds


			// Get the response.
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
	
			// Get the stream from the returned web response and create a new image
			Stream stream = response.GetResponseStream();
			retval = Image.FromStream(stream);
			retval.Save(localpath);
			}
			}
		catch (WebException we)
			{
			// A WebException without an HTTP response, such as a timeout, gives its own message
			// instead.
			using (HttpWebResponse errorResponse = we.Response as HttpWebResponse)
				result = errorResponse != null ? errorResponse.StatusDescription : we.Message;
			}
		catch (Exception e)
			{
			result = e.Message;
			// The picture was not saved: none is handed back.
			retval = null;
			}
		return retval;
		}

	public Image ScaleImage(Image source, int MaxWidth, int MaxHeight)
	{
	return ScaleImage(source, MaxWidth, MaxHeight, globals.PictureStretched);
	}
	/// <summary>
	/// Fits source inside MaxWidth x MaxHeight, keeping its aspect ratio.
	/// </summary>
	public Image ScaleImage(Image source, int MaxWidth, int MaxHeight, bool stretch)
	{
	if(source == null)
		return null;

	// The test is strictly smaller, so an image exactly box-sized is still resampled. Here the
	// source object itself comes back, and the caller must not dispose it while it is shown.
	if( !stretch && source.Width < MaxWidth && source.Height < MaxHeight)
		return source;

	// Cross-multiplied to compare ratios without division. For a 400x300 box and an 800x400
	// source, 300*800 > 400*400, so the height becomes 400*400/800 = 200, giving 400x200.
	if (MaxHeight *  source.Width > MaxWidth * source.Height)
		MaxHeight = MaxWidth * source.Height / source.Width;
		else
		MaxWidth = (MaxHeight * source.Width)  / source.Height;

	// A very thin source can round one side to 0, e.g. 1000x1 into width 100. Then null comes
	// back.
	if (MaxWidth > 0 && MaxHeight > 0)
		return new Bitmap(source, new Size(MaxWidth, MaxHeight));

	return null;
	}

	/// <summary>
	/// Inserts "_" and a serial or time stamp before the extension: serial 42 on "front.jpg" gives
	/// "front_000042.jpg". Serials above 999999 take more digits and no longer sort in order by
	/// name.
	/// </summary>
	public string LocalFilename(string p, string serialtype, string format, int serno)
		{
		string x;

		int i = p.LastIndexOf('.');
		// A dot before the last separator belongs to a folder name, not an extension.
		if (i == -1 || i < p.LastIndexOf(Path.DirectorySeparatorChar))	// no extension, just add time at end and we're done
			i = p.Length;

		switch(serialtype)
			{
			case "overwrite":
				return p;
			case "serial":
				return (p.Substring(0, i) + "_" + string.Format("{0:000000}", serno) + p.Substring(i));
			case "timestamp":
				x = DateTime.Now.ToString(format);
				return (p.Substring(0, i) + "_" + x + p.Substring(i));
			// "overwrite" and any unknown type keep the path unchanged.
			default:
				return (p);
			}
		}

	/// <summary>
	/// Compares the MD5 digests of two files. Returns false when either path is null or either file
	/// can't be read.
	/// </summary>
	public bool SameImage(string p1, string p2)
		{
		MD5 hash = new MD5CryptoServiceProvider();
		byte[] p1Bytes, p2Bytes;

		if (p1 == null || p2 == null)
			return false;

		try {
		using (FileStream p1FS = new FileStream(p1, FileMode.Open, FileAccess.Read))
		using (FileStream p2FS = new FileStream(p2, FileMode.Open, FileAccess.Read)) {
	
		p1Bytes = hash.ComputeHash(p1FS);
		p2Bytes = hash.ComputeHash(p2FS);
		}
		}
		catch
		{
		return false;
		}

		// Both digests are 16 bytes, so one length serves for both.
		int l=p1Bytes.Length;
		for (int i=0; i<l; i++)
			{
			if (p1Bytes[i] != p2Bytes[i])
				return false;
			}
		
		return true;
		}

public void SaveImageAs(Image image, string filename)
	{
		try
		{
		// The extension match ignores case. An unknown extension throws into the catch below, so
		// no error leaves this method and every one ends in a message box.
		if ((filename.ToLower().EndsWith(".bmp")))
			image.Save(filename, ImageFormat.Bmp);				

		else if ((filename.ToLower().EndsWith(".jpg")) || (filename.ToLower().EndsWith(".jpeg")))
			image.Save(filename, ImageFormat.Jpeg);

		else if ((filename.ToLower().EndsWith(".gif")))
			image.Save(filename, ImageFormat.Gif);

		else if ((filename.ToLower().EndsWith(".tif")) || (filename.ToLower().EndsWith(".tiff")))
			image.Save(filename, ImageFormat.Tiff);

		else if ((filename.ToLower().EndsWith(".png")))
			image.Save(filename, ImageFormat.Png);

		else
			throw new NotSupportedException("No picture format is known for " + Path.GetFileName(filename));
		}  
		catch (Exception ex)
		{
			string strError;
			strError = "Error Occurred : " + ex.Message;
			System.Windows.Forms.MessageBox.Show (strError, "Image Viewer - Error");

		}
	}
}
}
