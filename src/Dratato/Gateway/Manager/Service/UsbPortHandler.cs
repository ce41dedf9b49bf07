/*
 * Wraps one USB device handle. Open checks for the native library, opens and clears the device,
 * then starts a background thread that reads until Close clears _reading or a read fails. Packets
 * and read failures are raised as events on that read thread. Write runs on its caller's thread
 * and reports a failed or short write through the same ErrorEvent. Every message, errors included,
 * also goes to LogEvent.
 */
using System;
using System.Threading;

namespace Dratato.Gateway.Manager.Service
{
    /// <summary>
    /// Drives the USB device through UsbLibApi: Open starts a background read loop that raises
    /// PacketDataReceivedEvent with each packet read; a failed read or write raises ErrorEvent.
    /// </summary>
    public class UsbPortHandler
    {
        public event Action<string> LogEvent;
        public event Action<string> ErrorEvent;
        public event Action<byte[]> PacketDataReceivedEvent;

        private int _bufferSize;
        /// <summary>
        /// Holds -1 until Open gets a handle; a negative UsbOpen result means no device. The value
        /// stays set after Close, so the closing log line can name it.
        /// </summary>
        private int _usbHandle = -1;
        private Thread _readThread;
        /// <summary>
        /// Volatile because Close clears it on another thread, while ReadLoop checks it on every
        /// pass and again after a failed read.
        /// </summary>
        private volatile bool _reading;

        public bool PortOpened { get; private set; }

        public UsbPortHandler(int bufferSize)
        {
            _bufferSize = bufferSize;
        }

        public bool Open()
        {
            try
            {
                if (!UsbLibApi.UsbLibraryPresent())
                {
                    Log("USB Open Error - UsbLib.dll not found");
                    return false;
                }

                _usbHandle = UsbLibApi.UsbOpen();
                if (_usbHandle < 0)
                {
                    Log(string.Format("USB Open Error - no device{0}", LastError()));
                    return false;
                }

                // Bytes left over from an earlier connection are dropped.
                UsbLibApi.UsbClear(_usbHandle);

                // Both flags are set before the thread starts, so the loop's first check of
                // _reading sees true.
                PortOpened = true;
                _reading = true;
                _readThread = new Thread(ReadLoop);
                _readThread.IsBackground = true;
                _readThread.Start();

                Log(string.Format("USB Port Opened - handle {0}", _usbHandle));
                return true;
            }
            catch (Exception exc)
            {
                Log(string.Format("USB Open Error - {0}\r\n{1}", exc.Message, exc.StackTrace));
                return false;
            }
        }

        public void Close()
        {
            // Clearing the flag first lets the loop end once its current read returns. Join then
            // waits for that before the handle is closed under it.
            _reading = false;
            // Close also runs on the read thread itself, from an ErrorEvent handler.
            if (_readThread != null && _readThread != Thread.CurrentThread)
                _readThread.Join();
            _readThread = null;

            UsbLibApi.UsbClose(_usbHandle);
            PortOpened = false;
            Log(string.Format("USB Port Closed - handle {0}", _usbHandle));
        }

        public void Write(byte[] buffer, int length)
        {
            int writeLength = 0;
            // A nonzero return and a short write both count as failure. For example, 5 of 8 bytes
            // gives "USB Write Error - 5 of 8 bytes written", plus the error code on Windows.
            if (UsbLibApi.UsbWrite(_usbHandle, buffer, length, ref writeLength) != 0 || writeLength != length)
                RaiseError(string.Format("USB Write Error - {0} of {1} bytes written{2}", writeLength, length, LastError()));
        }

        private void ReadLoop()
        {
            while (_reading)
            {
                // The read is capped at the smaller of _bufferSize and the pooled array's length,
                // so it never runs past either.
                byte[] buffer = BufferPool.Get(_bufferSize);
                int readLength = 0;
                if (UsbLibApi.UsbRead(_usbHandle, buffer, Math.Min(_bufferSize, buffer.Length), ref readLength) != 0)
                {
                    // A read that fails after Close asked the loop to end is not an error.
                    if (_reading)
                        RaiseError(string.Format("USB Read Error - device lost{0}", LastError()));
                    return;
                }

                // A zero-length read raises nothing, and the loop reads again. Each packet is a
                // new array of exactly readLength bytes that no other code holds.
                if (readLength > 0)
                {
                    byte[] packet = new byte[readLength];
                    Array.Copy(buffer, packet, readLength);
                    // The handler is copied first so that an unsubscribe on another thread,
                    // between the check and the call, cannot leave it null.
                    Action<byte[]> handler = PacketDataReceivedEvent;
                    if (handler != null)
                        handler(packet);
                }
            }
        }

        private void RaiseError(string message)
        {
            Log(message);
            Action<string> handler = ErrorEvent;
            if (handler != null)
                handler(message);
        }

        private void Log(string message)
        {
            Action<string> handler = LogEvent;
            if (handler != null)
                handler(message);
        }

        // UsbLib reports its errors through the Win32 last error, which it sets only on Windows.
        private static string LastError()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return string.Empty;
            return string.Format(" (error {0})", UsbLibApi.GetLastError());
        }
    }
}
