using System;
using System.Runtime.InteropServices;
using System.Media;
using System.IO;
using System.Windows.Forms;
namespace SybeTia.WinForms
{
    /// <summary>
    /// Wrapper class for additional media functionality, such as playing a sound
    /// </summary>
    public class Multimedia
    {
        /// <summary>
        /// This uses Win32 API to play a system sound. This method is much more robust and standardized
        /// </summary>
        [DllImport("winmm.dll", SetLastError = true)]
        public static extern bool PlaySound(string pszSound, IntPtr hMod, SoundFlags sf);
        /// <summary>
        /// Returns the native PlaySound result: false when the sound cannot be started. With
        /// SND_ASYNC the call returns before playback ends, so a true result does not mean the
        /// sound finished.
        /// </summary>
        public static bool PlaySoundWin32Api(string fileName)
        {
            return PlaySound(fileName, IntPtr.Zero, SoundFlags.SND_FILENAME | SoundFlags.SND_ASYNC);
        }
        /// <summary>
        /// Simple test to play a sound; this isn't supposed to do much except verify everything works
        /// </summary>
        /// <param name="fileName"></param>
        public static void PlaySound(string fileName)
        {
            // Play starts the sound on another thread and returns at once; the player is not kept,
            // so nothing here can stop it later.
            SoundPlayer simpleSound = new SoundPlayer(fileName);
            simpleSound.Play();
        }


        /// <summary>
        /// Play a sound from a stream, for example, an embedded resource
        /// </summary>
        /// <param name="stream"></param>
        public static void PlaySound(Stream stream)
        {
            // The stream is read by the player, so it must stay open and positioned at the start
            // of wave data until loading is done.
            SoundPlayer simpleSound = new SoundPlayer(stream);
            simpleSound.Play();
        }




    }
    /// <summary>
    /// No check keeps Min below Max; callers must order the bounds themselves.
    /// </summary>
    public struct Range
    {
        public double Min;
        public double Max;
    }
}
