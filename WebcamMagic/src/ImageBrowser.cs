/*
 * Steps through one camera's saved pictures in the picture box, in name order. The constructor
 * turns the camera's local path into a wildcard that matches the serial or timestamp names made by
 * ImageHandlers.LocalFilename, collects and sorts those files, and shows the first one. The
 * stepping methods move _fileIndex and redraw through ShowCollectionImage, which scales the
 * picture with ImageHandlers.ScaleImage and puts the file name in globals.pictureLabel.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using WebcamMagic;

namespace WebcamMagic
{
public class ImageBrowser
{
private DirectoryInfo _rootdir;
private FileInfo[] _collectionFiles;
private int _fileIndex;
private int _fileCount;
private string _pattern;
private PictureBox _pictureBox;
private ImageHandlers ImageHandler = new ImageHandlers();

public ImageBrowser()
{
}

public ImageBrowser(Cameras camera, PictureBox pictureBox)
{
_pictureBox = pictureBox;

	int i = camera.LocalPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
	string p = camera.LocalPath.Substring(i+1);
	if (i != -1)
		_rootdir = new DirectoryInfo(camera.LocalPath.Substring(0, i));
	else
		_rootdir = new DirectoryInfo(".");

	int dot = p.LastIndexOf('.');
	if (dot == -1)	// no extension: the serial or time stamp is at the end
		dot = p.Length;
	// For C:\cams\front.jpg the pattern is front_*.jpg, searched in C:\cams; for a name with no
	// extension it is just front_*.
	_pattern = p.Substring(0, dot) + "_*" + p.Substring(dot);
	_collectionFiles = _rootdir.GetFiles(_pattern);
	// GetFiles gives no order on every platform: the collection goes by name.
	Array.Sort(_collectionFiles, (a, b) => string.CompareOrdinal(a.Name, b.Name));
	_fileIndex = 0;
	_fileCount = _collectionFiles.Length;
	if (_fileCount > 0)
		ShowCollectionImage();
	else
		MessageBox.Show("No files for this collection were found!", "Missing collection files", MessageBoxButtons.OK, MessageBoxIcon.Error);
}

public void ShowCollectionImage()
{
	if (_fileCount == 0)
		return;
	string imagepath = _rootdir.FullName + System.IO.Path.DirectorySeparatorChar + _collectionFiles[_fileIndex].Name;

	Bitmap source = new Bitmap(imagepath);
	// When ScaleImage hands back the source itself (a small picture with stretching off), the
	// bitmap stays open for the picture box; otherwise the source is disposed below.
	_pictureBox.Image = ImageHandler.ScaleImage(source, _pictureBox.Width, _pictureBox.Height, globals.PictureStretched);
	// A scaled copy no longer needs its file.
	if (_pictureBox.Image != source)
		source.Dispose();
	globals.pictureLabel.Text = _collectionFiles[_fileIndex].Name;
}

public bool nextImage(bool forward)
{
if(forward)
	return nextImage();
else
	return prevImage();
}

public bool nextImage()
{
bool retval = true;
	// At the last picture the index stays where it is, a sound plays unless playback is running,
	// and false is returned so the caller can stop, rewind or loop; the picture is still redrawn.
	if (_fileIndex < _fileCount - 1)
		_fileIndex ++;
	else
		{
		if(globals.Playing == false)
			support.PlaySoundEvent("default");

		retval = false;
		}
	ShowCollectionImage();
	return retval;
}

public bool prevImage()
{
bool retval = true;

	if (_fileIndex > 0)
		_fileIndex --;
	else
		{
		if(globals.Playing == false)
			support.PlaySoundEvent("default");

		retval = false;
		}

	ShowCollectionImage();
	return retval;
}

public void firstImage()
{
	_fileIndex = 0;
	ShowCollectionImage();
}

public void lastImage()
{
	// With no files this sets -1, which is harmless because ShowCollectionImage returns early on a
	// zero count.
	_fileIndex = _fileCount - 1;
	ShowCollectionImage();
}
}
}
