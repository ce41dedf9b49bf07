using System;

namespace Dratato.Gateway.Manager
{
    /// <summary>
    /// The USB and serial link state that the service puts in front of each trace datagram, and
    /// that the GUI reads back for its status bar. The block is a marker byte, the USB and serial
    /// flags, then the serial bit rate (4 bytes, little-endian).
    /// </summary>
    public class LinkStatus
    {
        // 0xFF never starts an Encoding.Default (UTF-8 or ANSI) trace text that begins with "\r\n".
        private const byte StatusMarker = 0xFF;
        private const int StatusBlockLength = 7;

        public bool USBConnected { get; set; }
        public bool SerialConnected { get; set; }
        public int SerialBitRate { get; private set; }

        /// <summary>
        /// Length of the status block read from the front of a datagram; 0 when it has none.
        /// </summary>
        public int StatusLength { get; private set; }

        public LinkStatus(bool usbConnected, bool serialConnected, int bitRate)
        {
            USBConnected = usbConnected;
            SerialConnected = serialConnected;
            SerialBitRate = bitRate;
        }

        public LinkStatus(byte[] status)
        {
            if (status != null && status.Length >= StatusBlockLength && status[0] == StatusMarker)
            {
                USBConnected = status[1] != 0;
                SerialConnected = status[2] != 0;
                SerialBitRate = BitConverter.ToInt32(status, 3);
                StatusLength = StatusBlockLength;
            }
        }

        public byte[] GetInbandData()
        {
            byte[] status = new byte[StatusBlockLength];
            status[0] = StatusMarker;
            status[1] = (byte)(USBConnected ? 1 : 0);
            status[2] = (byte)(SerialConnected ? 1 : 0);
            BitConverter.GetBytes(SerialBitRate).CopyTo(status, 3);
            return status;
        }
    }
}
