using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EyesRelax
{
    /// <summary>
    /// Plays the break sounds through Windows' MCI, one at a time.
    /// </summary>
    static class Sound
    {
        private const string Alias = "eyesrelax_sound";

        [DllImport("winmm.dll", EntryPoint = "mciSendStringA", CharSet = CharSet.Ansi)]
        private static extern int mciSendString(string command, StringBuilder returnValue, int returnLength, IntPtr hwndCallback);

        /// <summary>
        /// Plays a .wav or .mp3 file at a volume of 0..1, after stopping the sound played before.
        /// </summary>
        public static void Play(string path, float volume)
        {
            mciSendString("close " + Alias, null, 0, IntPtr.Zero);
            if (mciSendString("open \"" + path + "\" type mpegvideo alias " + Alias, null, 0, IntPtr.Zero) != 0)
            {
                return;
            }

            // MCI's volume runs from 0 to 1000.
            mciSendString("setaudio " + Alias + " volume to " + (int)(volume * 1000), null, 0, IntPtr.Zero);
            mciSendString("play " + Alias, null, 0, IntPtr.Zero);
        }
    }
}
