using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UDP.Diagnostics
{
    /// <summary>
    /// Sends each trace entry, behind its in-band status block, as one UDP datagram to the
    /// loopback address at the trace port, where the Service GUI listens.
    /// </summary>
    public class UpdTraceListener
    {
        private UdpClient _client;
        private IPEndPoint _endPoint;

        public UpdTraceListener(string port)
        {
            _endPoint = new IPEndPoint(IPAddress.Loopback, Int32.Parse(port));
            _client = new UdpClient();
        }

        public void Write(string entry, byte[] inband)
        {
            byte[] text = Encoding.Default.GetBytes(entry);
            byte[] datagram = new byte[inband.Length + text.Length];
            inband.CopyTo(datagram, 0);
            text.CopyTo(datagram, inband.Length);
            _client.Send(datagram, datagram.Length, _endPoint);
        }
    }
}
