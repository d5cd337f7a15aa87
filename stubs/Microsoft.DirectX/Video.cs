// Stand-in for Microsoft.DirectX.AudioVideoPlayback.Video of Managed DirectX (DirectShow playback on
// Windows, a renderer that is not rebuilt here), with only the members that video.cs calls.
// Opening reads the file's real duration and frame size through TagLibSharp; playback is a clock that
// Play starts and Pause stops, and that raises Ending once, on the creating thread, when it reaches
// the end while playing. It paints no picture into Owner.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Video
    {
        private readonly object Lock = new object();
        private readonly SynchronizationContext CreatorContext = SynchronizationContext.Current;
        private readonly Stopwatch Clock = new Stopwatch();
        private readonly System.Threading.Timer EndTimer;
        private double StartPosition;
        private bool Opened;

        public event EventHandler Ending;

        public Control Owner { get; set; }
        public Size DefaultSize { get; private set; }
        public double Duration { get; private set; }

        public Video(string fileName)
        {
            EndTimer = new System.Threading.Timer(EndTimer_Elapsed);
            Open(fileName);
        }

        public void Open(string fileName)
        {
            lock (Lock)
            {
                Clock.Reset();
                EndTimer.Change(Timeout.Infinite, Timeout.Infinite);
                StartPosition = 0;
                Duration = 0;
                DefaultSize = Size.Empty;
                Opened = false;

                TagLib.Properties Properties;
                try
                {
                    using (TagLib.File File = TagLib.File.Create(fileName))
                    {
                        Properties = File.Properties;
                    }
                }
                catch (Exception e)
                {
                    throw new DirectXException("The file can't be opened: " + e.Message, e);
                }
                if (Properties == null || (Properties.MediaTypes & TagLib.MediaTypes.Video) == 0 || Properties.VideoWidth == 0)
                {
                    throw new DirectXException("The file has no video stream.", null);
                }
                Duration = Properties.Duration.TotalSeconds;
                DefaultSize = new Size(Properties.VideoWidth, Properties.VideoHeight);
                Opened = true;
            }
        }

        public double CurrentPosition
        {
            get
            {
                lock (Lock)
                {
                    return Math.Min(StartPosition + Clock.Elapsed.TotalSeconds, Duration);
                }
            }
            set
            {
                lock (Lock)
                {
                    StartPosition = Math.Max(0, Math.Min(value, Duration));
                    if (Clock.IsRunning)
                        Clock.Restart();
                    else
                        Clock.Reset();
                    ScheduleEnding();
                }
            }
        }

        public void Play()
        {
            lock (Lock)
            {
                if (!Opened)
                    throw new DirectXException("No video file is open.", null);
                Clock.Start();
                ScheduleEnding();
            }
        }

        public void Pause()
        {
            lock (Lock)
            {
                StartPosition = CurrentPosition;
                Clock.Reset();
                ScheduleEnding();
            }
        }

        private void ScheduleEnding()
        {
            if (Clock.IsRunning)
                EndTimer.Change((long)Math.Ceiling((Duration - CurrentPosition) * 1000), Timeout.Infinite);
            else
                EndTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        private void EndTimer_Elapsed(object state)
        {
            if (CreatorContext != null)
                CreatorContext.Post(delegate { ReachEnd(); }, null);
            else
                ReachEnd();
        }

        private void ReachEnd()
        {
            lock (Lock)
            {
                if (!Clock.IsRunning)
                    return;
                if (CurrentPosition < Duration)
                {
                    ScheduleEnding();
                    return;
                }
                StartPosition = Duration;
                Clock.Reset();
            }
            if (Ending != null)
                Ending(this, EventArgs.Empty);
        }
    }
}
