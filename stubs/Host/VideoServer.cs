// A plain stand-in for the host's video server, which is not here: it serves images as the video
// of whichever camera is asked for, in the protocol of stubs/Libraries/Client.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Host
{
    /// <summary>
    /// Listens on port 900 of the loopback address; for each connection, after a message
    /// containing START_VIDEO, it sends the images in turn, a few frames a second, until the
    /// client goes away.
    /// </summary>
    public class VideoServer : IDisposable
    {
        public const int PORT = 900;
        private const int FRAME_INTERVAL = 200;

        private readonly List<byte[]> _frames;
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, PORT);

        public VideoServer(IList<Image> images)
        {
            _frames = images.Select(toPng).ToList();
            _listener.Start();
            new Thread(accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private static byte[] toPng(Image image)
        {
            using (var png = new MemoryStream())
            {
                image.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        private void accept()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    new Thread(() => serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.UTF8);
                    string message;
                    do
                        message = reader.ReadLine();
                    while (message != null && !message.Contains("START_VIDEO"));
                    for (int i = 0; message != null; i = (i + 1) % _frames.Count)
                    {
                        stream.Write(BitConverter.GetBytes(_frames[i].Length), 0, 4);
                        stream.Write(_frames[i], 0, _frames[i].Length);
                        Thread.Sleep(FRAME_INTERVAL);
                    }
                }
                catch (Exception)
                {
                    // The client went away.
                }
            }
        }
    }
}
