/*
 * Shows a DirectX AudioVideoPlayback Video inside a WinForms Panel that it adds to a Form1 window,
 * and provides open, play, pause, seek, resize and move operations. CreateVideoPanel must run
 * before OpenVideo, because OpenVideo attaches the Video to that panel and sizes and places it
 * from the stored panel size and location. The aspect ratio starts at 4:3 and is replaced by each
 * opened clip's own ratio, which SetSize uses to derive the panel height. The end of playback is
 * passed on through VideoEnds, and the parent's Shrink event halves the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;
using FlowPlayer.Properties;

namespace FlowPlayer
{
    internal class video : Form
    {
        private Video _video;
        private Panel _VideoPanel;
        private Size _PanelSize;
        private Point _PanelLocation;
        /// <summary>
        /// Width divided by height, used by SetSize to derive one side from the other.
        /// </summary>
        private float _AspectRatio;
        private Form1 ParentWindow;
        public delegate void VideoEnd();
        public event VideoEnd VideoEnds;

        public video()
        {
        }
        
        public void CreateVideoPanel(Form1 Window, Point Location, Size Size)
        {
            if (_VideoPanel == null) 
            {
                ParentWindow = Window;
                _VideoPanel = new Panel();
                _VideoPanel.Name = "VideoPanel";
                Window.Controls.Add(_VideoPanel);
                _PanelSize = Size;
                _PanelLocation = Location;
                _AspectRatio = (float)(4.0 / 3.0);
                this.Name = "VideoForm";
            }
            else
            {
                // SetSize returns at once until a video is open, and _PanelSize is not updated
                // here, so only the location takes effect then.
                SetSize(Size);
                SetPosition(Location);
            }
            // Removing the handler before adding it keeps a single Shrink subscription when this
            // method is called more than once.
            Window.Shrink -= new Form1.ShrinkVideo(this.Shrink);
            Window.Shrink += new Form1.ShrinkVideo(this.Shrink);
        }

        public Size getSize()
        {
            return _VideoPanel.Size;
        }

        public double getAspectRatio()
        {
            return _AspectRatio;
        }

        public void ReopenVideoWindow(Point Location, Size Size)
        {
            _PanelSize = Size;
            _PanelLocation = Location;
            // Adds the same panel back; the stored size and location are applied only by the next
            // OpenVideo.
            ParentWindow.Controls.Add(_VideoPanel);
        }

        public void CloseVideoWindow()
        {
            // Finds the panel by the name given in CreateVideoPanel; the panel object is kept so
            // ReopenVideoWindow can add it again.
            ParentWindow.Controls.RemoveByKey("VideoPanel");
        }

        public void OpenVideo(string Filename)
        {
            if (_video == null)
            {
                try
                {
                    _video = new Video(Filename);
                }
                catch (Microsoft.DirectX.DirectXException e)
                {
                    // Only the first open adds the codec hint; the exception is rethrown so the
                    // caller still sees the failure.
                    MessageBox.Show(e.Message + "\n" + e.ErrorCode + "\n" + e.ErrorString + "\n "+ Resources.Error_Video_Codec_unknown);
                    throw;
                }
            }
            else
            {
                try
                {
                    _video.Open(Filename);
                }
                catch (Microsoft.DirectX.DirectXException e)
                {
                    MessageBox.Show(e.Message + "\n" + e.ErrorCode + "\n" + e.ErrorString);
                    throw;
                }
            }
            try
            {
                _video.Owner = _VideoPanel;
                // A 640x480 clip gives 1.333.
                this._AspectRatio =
                    _video.DefaultSize.Width / (float)_video.DefaultSize.Height;
                SetSize(_PanelSize);
                _VideoPanel.Location = _PanelLocation;
                // Same remove-then-add pattern, so reopening does not stack Ending handlers.
                _video.Ending -= new EventHandler(_video_Ending);
                _video.Ending += new EventHandler(_video_Ending);
                // Play followed at once by Pause leaves the clip loaded but paused, so PlayVideo
                // starts it.
                _video.Play();
                _video.Pause();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void PlayVideo()
        {
            _video.Play();
        }
        
        private void _video_Ending(Object sender, EventArgs e)
        {
            try
            {
                // With no subscriber, VideoEnds is null and this call throws
                // NullReferenceException; the catch then pauses the video instead.
                VideoEnds();
            }
            catch (NullReferenceException exc)
            {
                _video.Pause();
                Console.WriteLine("Caught: {0}", exc.Message);
            }
        }

        public void PauseVideo()
        {
            _video.Pause();
        }

        public void SetSize(Size newSize)
        {
            if (_video == null)
                return;
            // The width fills newSize.Width and height follows the ratio, which can exceed
            // newSize.Height; e.g. a 400x200 clip (ratio 2) asked for 600x250 gets a 600x300
            // panel.
            if (((_video.DefaultSize.Height < newSize.Height) && (_video.DefaultSize.Width < newSize.Width)) ||
                ((_video.DefaultSize.Height > newSize.Height) && (_video.DefaultSize.Width < newSize.Width)))
            {
                _VideoPanel.Width = newSize.Width;
                _VideoPanel.Height = (int)(newSize.Width/_AspectRatio);
            }
            else if (_video.DefaultSize.Width < newSize.Width)
            {
                // Reached only when the clip's height equals the new height and its width is
                // smaller; e.g. 400x200 asked for 600x200 gives 400x200.
                _VideoPanel.Width = (int)(newSize.Height * _AspectRatio);
                _VideoPanel.Height = (int)(_VideoPanel.Width / _AspectRatio);
            }
            else
            {
                _VideoPanel.Width = newSize.Width;
                _VideoPanel.Height = (int)(newSize.Width / _AspectRatio);
            }
            if ((_video.DefaultSize.Height > newSize.Height) && (_video.DefaultSize.Width < newSize.Width))
            {
                _VideoPanel.Width = newSize.Width;
                _VideoPanel.Height = (int)(newSize.Width / _AspectRatio);
            }
        }

        public void SetPosition(Point newPosition)
        {
            _VideoPanel.Location = newPosition;
        }

        public double getVideoPosition()
        {
            // Returns 0 before any video is opened.
            if (_video != null)
                return _video.CurrentPosition;
            else
                return 0.000;
        }

        public void setVideoPosition(double time)
        {
            if (_video != null)
                _video.CurrentPosition = time;
        }

        public double getVideoDuration()
        {
            if (_video != null)
                return _video.Duration;
            else
                return 0.0;
        }

        public void Shrink()
        {
            // Asks for half the current panel size, so SetSize's rules still apply, then moves the
            // panel right of the stored location by half its new width.
            SetSize(new System.Drawing.Size(_VideoPanel.Width / 2, _VideoPanel.Height / 2));
            SetPosition(new System.Drawing.Point(_PanelLocation.X + _VideoPanel.Width/2, _PanelLocation.Y));
            setVideoPosition(getVideoPosition());
        }
    }
}
