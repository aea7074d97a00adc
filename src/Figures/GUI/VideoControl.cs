/*
 * Shows video frames from an Iidk.Client receiver, scaled to fit the control, centred, and
 * surrounded by the back colour. Setup must run before Start or Stop. It creates the receiver
 * once, on port 900 with raw responses, and stores the camera settings. On each connection a
 * START_VIDEO message is built from the current settings, so changes apply from the next
 * connection onwards. Each frame is marshalled to the UI thread, where it replaces and disposes
 * the previous image and triggers a repaint. OnPaintBackground fills only the strips around the
 * frame rectangle, and OnPaint draws the image into that rectangle.
 */
using Iidk;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAREREX.Misc;
using System.Drawing;

namespace Figures.GUI
{
    public class VideoControl : Control
    {
        public VideoControl()
        {
            initializeComponent();
        }

        void initializeComponent()
        {
            this.BackColor = Color.Black;
            this.Name = this.GetType().Name;
            this.Size = new System.Drawing.Size(439, 405);
            this.Resize += new System.EventHandler(this.VideoControl_Resize);
            this.SizeChanged += new EventHandler(VideoControl_SizeChanged);
            this.DoubleBuffered = true;
        }

        protected string Parameters
        {
            get;
            set;
        }

        protected string CameraSourceType
        {
            get;
            set;
        }

        protected string CameraId
        {
            get;
            set;
        }

        public void Setup(string ip, string camera, string cameraSourceType, string parameters)
        {
            if (_videoReceiver == null)
            {
                // The receiver is created only on the first call, so the ip of later Setup calls
                // is ignored.
                _videoReceiver = new Client(Guid.NewGuid().ToString(), ip, 900, Client.ResponceType.ResponceTypeRaw);
                _videoReceiver.OnBitmap += videoReceiver_OnBitmap;
                _videoReceiver.OnConnected += videoReceiver_OnConnected;
            }
            CameraId = camera;
            CameraSourceType = cameraSourceType;
            Parameters = parameters;
        }

        void videoReceiver_OnConnected(object sender, EventArgs e)
        {
            // Fields are joined with '|'. Example: source type "A", camera "1" and parameters "p"
            // give "A|1|START_VIDEO|p".
            var startMsg = string.Format("{0}|{1}|START_VIDEO|{2}", CameraSourceType, CameraId, Parameters);
            _videoReceiver.SendMsg(startMsg);
        }

        void videoReceiver_OnBitmap(object sender, Client.BitmapEventArgs e)
        {
            // Frames arrive off the UI thread and are marshalled to it; frames that come before
            // the handle exists are dropped and disposed.
            if (IsHandleCreated)
            {
                MethodInvoker action = () => onFrame(e.Image);
                BeginInvoke(action);
            }
            else
                e.Image.Dispose();
        }

        public void Start()
        {
            // Throws if Setup has not created the receiver.
            _videoReceiver.Connect();
        }

        public void Stop()
        {
            _videoReceiver.Disconnect();
        }

        public Rectangle FrameRectangle
        {
            get
            {
                var frameSize = this.frameSize;
                if (!frameSize.IsEmpty)
                {
                    var clientSize = this.ClientSize;
                    // Centres the frame in the client area. Example: client 400x300 and frame
                    // 367x300 give a location of (16,0).
                    return new Rectangle(
                        new Point((clientSize.Width - frameSize.Width) / 2, (clientSize.Height - frameSize.Height) / 2),
                        frameSize);
                }

                return new Rectangle();
            }
        }

        public Size OriginalImageSize
        {
            get
            {
                // Without a frame this reports the client size instead of an image size.
                return HasFrame ?
                    _image.Size :
                    ClientSize;
            }
        }

        public List<Rectangle> BackgroundRectangles
        {
            get
            {
                var frameRect = FrameRectangle;
                if (HasFrame && !frameRect.IsEmpty)
                {
                    var size = this.ClientSize;
                    // Builds the left, top, right and bottom strips. Left and top start at the
                    // origin and overlap the corners, and zero-size strips are removed. Example:
                    // client 400x300 with the frame at (0,50) of size 400x200 keeps only the top
                    // strip (0,0,400,50) and the bottom strip (0,250,400,50).
                    var list = new List<Rectangle>{
                        new Rectangle(0, 0, frameRect.Left, frameRect.Bottom),
                        new Rectangle(0, 0, frameRect.Right, frameRect.Top),
                        new Rectangle(frameRect.Right, 0, size.Width - frameRect.Right, size.Height),
                        new Rectangle(0, frameRect.Bottom, size.Width, size.Height - frameRect.Bottom),
                    };
                    return list.FindAll((rct) => rct.Width > 0 && rct.Height > 0);
                }
                // Reached with no frame yet or an empty client area, where the whole client
                // rectangle is cleared.
                return new List<Rectangle> { ClientRectangle };
            }
        }

        public bool HasFrame
        {
            get
            {
                return _image != null;
            }
        }

        Iidk.Client _videoReceiver = null;

        /// <summary>
        /// Releases the receiver and the current frame whatever the disposing flag is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_videoReceiver != null)
            {
                _videoReceiver.Dispose();
                _videoReceiver = null;
            }
            if (HasFrame)
            {
                _image.Dispose();
                _image = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (HasFrame)
            {
                g.DrawImage(_image, FrameRectangle);
            }
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (Brush bgBrush = new SolidBrush(this.BackColor))
                this.BackgroundRectangles.ForEach((rct) => e.Graphics.FillRectangle(bgBrush, rct));
        }

        private void onFrame(Bitmap bmp)
        {
            // The previous bitmap is disposed before the new one takes its place, so only one
            // frame is held at a time.
            if (HasFrame)
                _image.Dispose();

            _image = bmp;
            Invalidate();
        }

        private System.Drawing.Size frameSize
        {
            get
            {
                if (!HasFrame)
                    return this.ClientSize;

                int width = _image.Width;
                int height = _image.Height;
                // An image more than twice as wide as it is high has its height doubled before
                // scaling. Example: 704x288 is treated as 704x576. In a 400x300 client, scale =
                // min(0.568, 0.521) = 0.521, giving 367x300.
                if (width > height * 2)
                {
                    height = height * 2;
                }

                double xScale = (double)this.ClientSize.Width / width;
                double yScale = (double)this.ClientSize.Height / height;

                double scale = Math.Min(xScale, yScale);
                return new System.Drawing.Size(
                    Convert.ToInt32(scale * width),
                    Convert.ToInt32(scale * height));
            }
        }

        Image _image = null;

        private void VideoControl_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void VideoControl_SizeChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
