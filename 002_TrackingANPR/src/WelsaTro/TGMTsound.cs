using System;
using System.Media;
using System.Threading.Tasks;

namespace WelsaTro
{
    class TGMTsound
    {
        // Plays a .wav off the caller's thread; a missing file, device or format is ignored
        public static void PlaySoundAsync(string path)
        {
            Task.Run(() =>
            {
                try
                {
                    using (SoundPlayer player = new SoundPlayer(path))
                    {
                        player.PlaySync();
                    }
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
