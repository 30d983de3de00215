/*
 * Keeps one process-wide camera list in a static field.
 */
using System.Collections;

namespace WebcamMagic
{
	public class CList
	{
		public static ArrayList CameraList = new ArrayList();
	}
}
