/*
 * Plays one media file through a WPF MediaPlayer. Setting Text opens the file, and the play
 * methods attach a handler that rewinds and replays it, so playback loops until Pause or Stop.
 */
using System;
using System.Windows.Media;

namespace App 
{
    class VoicePlayer
    {
        /// <summary>
        /// The value must be an absolute URI or file path, because OpenMedia builds a Uri from it
        /// and a malformed string throws there.
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                OpenMedia();
            }
        }
        public void OpenMedia()
        {
            player.Volume = 100;
            player.Open(new Uri(text));
            player.Position = TimeSpan.FromSeconds(0);
        }
        public void Play()
        {
            try
            {
                // Each call attaches the handler again, and this class never detaches it.
                // Exceptions from attaching the handler or starting playback are swallowed.
                player.MediaEnded += new EventHandler(RestartPlayback);
                player.Play();
            }
            catch { }
        }
        /// <summary>
        /// Also loops, through MediaEnded; the MediaOpened handler rewinds and plays again each
        /// time new media opens. Exceptions here are not caught.
        /// </summary>
        public void PlayOnceAndWatch()
        {
            player.MediaEnded += new EventHandler(RestartPlayback);
            player.MediaOpened += new EventHandler(RestartPlayback);
            player.Play();
        }
        private void RestartPlayback(object sender, EventArgs e)
        {
            try
            {
                player.Position = TimeSpan.Zero;
                player.Play();
            }
            catch { }

        }
        public void Pause()
        {
            player.Pause();
        }
        /// <summary>
        /// Stop rewinds the player, but the loop handlers stay attached, so a later Play loops
        /// again.
        /// </summary>
        public void Stop()
        {
            player.Stop();
        }
        private MediaPlayer player = new MediaPlayer();
        private string text = "";
    }
}
