using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UDP.Diagnostics
{
    /// <summary>
    /// Listens on the loopback address at the trace port and raises DataReceivedEvent with the
    /// bytes of each datagram, from a background thread.
    /// </summary>
    public class UpdTraceListenerProvider
    {
        private int _port;
        private UdpClient _client;

        public event DataReceivedEvent DataReceivedEvent;

        public UpdTraceListenerProvider(string port)
        {
            _port = Int32.Parse(port);
        }

        public void StartListening()
        {
            UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Loopback, _port));
            _client = client;
            Thread receiveThread = new Thread(() => Receive(client));
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        /// <summary>
        /// Closing the socket ends the receive thread and frees the port for the next start.
        /// </summary>
        public void StopListening()
        {
            if (_client != null)
            {
                _client.Close();
                _client = null;
            }
        }

        private void Receive(UdpClient client)
        {
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    byte[] data = client.Receive(ref remote);
                    DataReceivedEvent handler = DataReceivedEvent;
                    if (handler != null)
                        handler(data);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }
    }
}
