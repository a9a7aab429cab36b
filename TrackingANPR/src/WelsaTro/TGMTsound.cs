/*
 * Plays an audio file with NAudio on a pool task. Each call owns its own reader and output device,
 * so several sounds can overlap.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using NAudio.Wave;

namespace WelsaTro
{
    class TGMTsound
    {
        // Plays a .mp3 or .wav off the caller's thread; a missing file, device or format is ignored
        public static void PlaySoundAsync(string path)
        {
            Task.Run(() =>
            {
                try
                {
                    // The extension is compared in lower case, and anything that is not .mp3 is
                    // opened as WAV.
                    using (WaveStream reader = Path.GetExtension(path).ToLower() == ".mp3" ? (WaveStream)new Mp3FileReader(path) : new WaveFileReader(path))
                    using (WaveOutEvent output = new WaveOutEvent())
                    {
                        output.Init(reader);
                        output.Play();
                        // Polling keeps the using block open until playback ends, because
                        // disposing the output would cut the sound off.
                        while (output.PlaybackState == PlaybackState.Playing)
                            Thread.Sleep(50);
                    }
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
