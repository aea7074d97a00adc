/*
 * Checks the video control on its own and inside a dialog. Before any frame arrives, the
 * background fills the whole client area. With a video server serving one 64 by 48 image, Start
 * brings frames in and Stop halts the repaints. A second Start brings them back. pump runs the
 * message loop in 10 ms steps while the test waits, so the dialog can handle what arrives.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DetectorExt.GUI;
using Figures.GUI;
using Host;
using Xunit;
using static DetectorExt.Tests.Dialogs;

namespace DetectorExt.Tests
{
    public class VideoTests
    {
        /// <summary>
        /// Lets the dialog handle what comes in for the time given.
        /// </summary>
        private static void pump(int milliseconds, Func<bool> until)
        {
            var watch = Stopwatch.StartNew();
            // Stops at the time limit or once the condition holds, and never throws. The assert
            // after each call reports a timeout.
            while (watch.ElapsedMilliseconds < milliseconds && !until())
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void BeforeTheFirstFrameTheWholeAreaIsBackground()
        {
            using (var video = new VideoControl())
                Assert.Equal(new[] { video.ClientRectangle }, video.BackgroundRectangles);
        }

        [Fact]
        public void StartShowsTheCamerasFramesStopEndsThemAndStartShowsThemAgain()
        {
            using (var image = new Bitmap(64, 48))
            using (new VideoServer(new Image[] { image }))
            {
                Save<TrainForm>(new TrainPlugin(), "TRAIN|1|SETUP|" + CAMERA, form =>
                {
                    var video = Video(form);
                    int frames = 0;
                    // Every Invalidated event is counted as a frame being shown.
                    video.Invalidated += (sender, e) => frames++;

                    Find<Button>(form, "btnStart").PerformClick();
                    pump(5000, () => video.HasFrame);
                    Assert.True(video.HasFrame);
                    Assert.Equal(image.Size, video.OriginalImageSize);

                    Find<Button>(form, "btnStop").PerformClick();
                    // The first pause lets repaints already under way finish before the count
                    // restarts. The next 600 ms must then see none.
                    pump(300, () => false);
                    frames = 0;
                    pump(600, () => false);
                    Assert.Equal(0, frames);

                    Find<Button>(form, "btnStart").PerformClick();
                    pump(5000, () => frames > 0);
                    Assert.NotEqual(0, frames);
                });
            }
        }
    }
}
