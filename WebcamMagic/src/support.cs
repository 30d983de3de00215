/*
 * Wraps native calls and a timer test for the rest of the program. PlaySoundEvent passes a sound
 * file path to the Windows PlaySound API and does not wait for playback. CheckNetworkStatus has a
 * native routine fill caller-allocated buffers, then copies their text and whether the call threw
 * into shared globals fields. etchTime compares the ticks elapsed since globals.UpdateState.LastCH
 * with its CheckTime interval.
 */
using System;
using System.Text;
using System.Web;
using System.Security;
using System.Runtime.InteropServices;

namespace WebcamMagic
{
    public class support
    {
        [DllImport("winmm.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int PlaySound(string pszSound, int hmod, int flags);

        /// <summary>
        /// Mirrors the winmm PlaySound flag values, which are OR-ed together and cast to int at the
        /// call.
        /// </summary>
        public enum SoundFlags : int
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_MEMORY = 0x0004,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_ALIAS = 0x00010000,
            SND_ALIAS_ID = 0x00110000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004,
            SND_PURGE = 0x40,
            SND_APPLICATION = 0x80
        }

        [DllImport("netsupport.dll")]
        public static extern bool checkNetworkStatus([MarshalAs(UnmanagedType.LPArray)]byte[] strResult, [MarshalAs(UnmanagedType.LPArray)]byte[] statusNetwork1, [MarshalAs(UnmanagedType.LPArray)]byte[] statusNetwork2, [MarshalAs(UnmanagedType.LPArray)]byte[] statusNetwork3, ref bool statusChange);
        
        public static void PlaySoundEvent(string pszSound)
        {
            // SND_FILENAME makes the string a file path, SND_ASYNC returns before playback ends,
            // and SND_NOWAIT gives up if the device is busy; the result is ignored.
            PlaySound(pszSound, 0, (int)(SoundFlags.SND_ASYNC | SoundFlags.SND_NOWAIT | SoundFlags.SND_FILENAME));
        }

        public static bool CheckNetworkStatus()
        {       
            
            // The strings are read back from these buffers after the call: 256 bytes for the
            // first, 1024 for each of the others.
            var result = new byte[256];
               var result1 = new byte[1024];
               bool status = false;
               var result2 = new byte[1024];
                var result3 = new byte[1024];
                bool value = false;
                try
                {
                    // The flag set through ref is not kept after this method.
                    value = checkNetworkStatus(result, result1, result2, result3, ref  status);
                    globals.CheckFailed = false;
                }
                catch (Exception)
                {
                    // A throw leaves value false, so the method also returns false.
                    globals.CheckFailed = true;
                }
                // The licence status is decoded in full, NUL padding and all; the network texts
                // end where the native text ends, and are empty when the call throws.
                globals.ArmStatus = Encoding.ASCII.GetString(result);
                globals.statusNetwork1 = Encoding.ASCII.GetString(result1).TrimEnd('\0');
                   globals.statusNetwork2 = Encoding.ASCII.GetString(result2).TrimEnd('\0');
                globals.statusNetwork3 = Encoding.ASCII.GetString(result3).TrimEnd('\0');
                return value;
        }

        public static bool etchTime()
        {
            // Both sides are in 100 ns ticks. If LastCH lies after now, the negative difference
            // becomes a huge ulong and the test is true.
            if ((ulong)(DateTime.Now.Ticks - (long)globals.UpdateState.LastCH) >= globals.UpdateState.CheckTime)
            {
                return true;

            }
            else
            {
                return false;
            }
            
        }

        

    }

}
