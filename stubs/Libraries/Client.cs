// Replaces an outside library: the video server's client (Iidk.Client), which no registry serves.
// It speaks this protocol over TCP: each message goes out as a UTF-8 line ending in '\n'; after a
// message containing START_VIDEO the server sends frames, each a 4-byte little-endian length
// followed by that many bytes of a PNG image.
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DRAREREX.Misc;

namespace Iidk
{
    public class Client : IDisposable
    {
        public enum ResponceType
        {
            ResponceTypeRaw
        }

        public class BitmapEventArgs : EventArgs
        {
            public BitmapEventArgs(Bitmap image)
            {
                Image = image;
            }

            public Bitmap Image { get; private set; }
        }

        public event EventHandler OnConnected;

        public event EventHandler<BitmapEventArgs> OnBitmap;

        private readonly string _ip;
        private readonly int _port;
        private TcpClient _connection;

        public Client(string id, string ip, int port, ResponceType responceType)
        {
            _ip = ip;
            _port = port;
        }

        /// <summary>
        /// Returns at once: a background thread connects, raises OnConnected, then OnBitmap for
        /// each frame until Disconnect or the end of the connection.
        /// </summary>
        public void Connect()
        {
            Disconnect();
            var connection = new TcpClient();
            _connection = connection;
            new Thread(() => receive(connection)) { IsBackground = true }.Start();
        }

        public void SendMsg(string message)
        {
            var bytes = Encoding.UTF8.GetBytes(message + "\n");
            _connection.GetStream().Write(bytes, 0, bytes.Length);
        }

        public void Disconnect()
        {
            var connection = _connection;
            _connection = null;
            if (connection != null)
                connection.Close();
        }

        public void Dispose()
        {
            Disconnect();
        }

        private void receive(TcpClient connection)
        {
            try
            {
                connection.Connect(_ip, _port);
                CSU.Call(this, OnConnected);
                var stream = connection.GetStream();
                var length = new byte[4];
                while (readAll(stream, length))
                {
                    var data = new byte[BitConverter.ToInt32(length, 0)];
                    if (!readAll(stream, data))
                        break;
                    using (var memory = new MemoryStream(data))
                    using (var image = Image.FromStream(memory))
                        CSU.Call(this, OnBitmap, new BitmapEventArgs(new Bitmap(image)));
                }
            }
            catch (Exception ex)
            {
                // A connection closed by Disconnect ends here too; only other failures are told.
                if (connection == _connection)
                    ex.Trace();
            }
            finally
            {
                connection.Close();
            }
        }

        private static bool readAll(Stream stream, byte[] buffer)
        {
            for (int offset = 0, read; offset < buffer.Length; offset += read)
            {
                read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read == 0)
                    return false;
            }
            return true;
        }
    }
}
