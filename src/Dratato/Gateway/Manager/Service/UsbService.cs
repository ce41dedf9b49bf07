/*
 * Bridges a USB link and a serial port as a Windows service, copying every packet received on one
 * side to the other. The constructor reads all settings from the executable's app settings, then
 * OnStart opens the USB port through UsbPortHandler and then the serial port, and starts a
 * background thread. USB packet events and serial DataReceived events copy their bytes into two
 * locked queues and signal one shared AutoResetEvent; the thread wakes, sends serial data to USB
 * and USB data to serial. If the USB port fails to open or reports an error, everything is torn
 * down and a one-shot timer calls OnStart again after the retry timeout. Port_Log is the single
 * sink for UDP tracing, debugger output and file logging.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Runtime;
using System.ServiceProcess;
using System.IO.Ports;
using System.Diagnostics;
using System.Linq;
using System.Threading;


namespace Dratato.Gateway.Manager.Service
{
    public partial class UsbService : ServiceBase
    {

        //*************** If the Service fails on Start, retry starting after _usbPortOpenRetryTimeout ***************
        private int _usbPortOpenRetryTimeout = 10000;
        /// <summary>
        /// Sizes the UsbPortHandler buffer and the serial write buffer; when USBBUFFERSIZE is set,
        /// the serial receive buffer becomes twice this value.
        /// </summary>
        private int _usbBufferSize = 4096;


        //***************** Serial Port Settings ***************
        private string _serialPortName = "COM99";
        /// <summary>
        /// Port name from SERIALPORTNAME; OnStart copies it into _serialPortName before applying
        /// any "port:" argument.
        /// </summary>
        private string configuredPort = "COM99";
        /// <summary>
        /// Pause in milliseconds after the driver runs empty while reading, so that bytes still
        /// arriving join the same packet.
        /// </summary>
        int _serialPortInterCharacterTimeoutMs = 10;
        /// <summary>
        /// Size of the per-event read buffer in serialPort_DataReceived, and so the largest packet
        /// sent to USB from one event.
        /// </summary>
        int _serialReceiveBufferSize = 4096;
        int _serialPortBitRate = 115200;


        //***************** TRACING and LOGGING SETTINGS ***************
        private bool _loggingEnabled = false;
        private bool _tracingEnabled = false;
        /// <summary>
        /// Holds the USB and serial connection flags and the bit rate; Port_Log attaches its
        /// in-band data to each UDP trace entry.
        /// </summary>
        private LinkStatus _linkStatus;
        private bool _debuggerAttached = false;
        UDP.Diagnostics.UpdTraceListener DebugTrace;
        ServiceGUI.Configuration _config = null;

        UsbPortHandler UsbPort;
        private bool _running = false;
        /// <summary>
        /// One-shot timer with no due time until OnStart fails or the USB port reports an error;
        /// its callback restarts the service.
        /// </summary>
        private System.Threading.Timer _onStartTimer;
        /// <summary>
        /// When true, SERIALwrite only sends while the CTS line is held.
        /// </summary>
        private bool _serialMonitorCTS = false;


        /// <summary>
        /// Packets from USB waiting to be written to the serial port; filled on the USB event
        /// thread, drained on the queue thread, guarded by locking the queue itself.
        /// </summary>
        private Queue<byte[]> _usbReceiveQueue;
        /// <summary>
        /// Packets from the serial port waiting to be written to USB, guarded the same way.
        /// </summary>
        private Queue<byte[]> _serialReceiveQueue;
        private Thread _receiveQueueThread;
        /// <summary>
        /// Set by both receive handlers and by ReceiveQueueMonitorThread_Stop; one wake drains both
        /// queues completely, so several Set calls collapsing into one lose no data.
        /// </summary>
        private AutoResetEvent _receiveQueue_receiveEvent;
        private bool _receiveQueueThread_running;



        /// <summary>
        /// Reads every setting and builds the queues, port handler and link status; it does not
        /// open ports unless a debugger is attached. GetConfigValue throws for a missing key, so
        /// SERVICENAME, SERIALPORTNAME, SERIALPORTBITRATE, SERIALMONITORCTS and
        /// USBOPENRETRYTIMEOUTSEC, read outside any try block, must all be present or construction
        /// fails.
        /// </summary>
        public UsbService()
        {
            InitializeComponent();

            this.ServiceName = GetConfigValue("SERVICENAME");
            configuredPort = GetConfigValue("SERIALPORTNAME");

            int bitRateValue = _serialPortBitRate;
            // A value that does not parse leaves the default 115200 untouched.
            if (!string.IsNullOrEmpty(GetConfigValue("SERIALPORTBITRATE")) && Int32.TryParse(GetConfigValue("SERIALPORTBITRATE"), out bitRateValue))
            {
                _serialPortBitRate = bitRateValue;
                // Only 9600, 38400 and 115200 are kept; any other number, such as 57600, falls
                // back to 115200.
                switch (bitRateValue)
                {
                    case 9600:
                    case 38400:
                    case 115200:
                        _serialPortBitRate = bitRateValue;
                        break;
                    default:
                        _serialPortBitRate = 115200;
                        break;
                }
            }

            string CTSConfigValue = GetConfigValue("SERIALMONITORCTS");
            try
            {
                bool ctsvalue;
                if (!string.IsNullOrEmpty(CTSConfigValue) && bool.TryParse(CTSConfigValue, out ctsvalue))
                    _serialMonitorCTS = ctsvalue;
            }
            catch { _serialMonitorCTS = false; }

            //>>>>> Retry Timeout
            string usbOpenRetryTimeoutSecondsConfigValue = GetConfigValue("USBOPENRETRYTIMEOUTSEC");
            if (!string.IsNullOrEmpty(usbOpenRetryTimeoutSecondsConfigValue))
            {

                int retryTimeout;
                // The setting is in seconds: "30" becomes 30000 ms. An unparsable value keeps the
                // 10000 ms default.
                if (Int32.TryParse(usbOpenRetryTimeoutSecondsConfigValue, out retryTimeout))
                    _usbPortOpenRetryTimeout = retryTimeout * 1000;

            }
            // Created without a due time, so it stays idle until Change is called.
            _onStartTimer = new System.Threading.Timer(new System.Threading.TimerCallback(OnStartRetryCallback));



            //>>>>> USB Buffer Size
            try
            {
                string bufferSizeConfigValue = GetConfigValue("USBBUFFERSIZE");
                if (!string.IsNullOrEmpty(bufferSizeConfigValue))
                {
                    int bufsz;
                    if (Int32.TryParse(bufferSizeConfigValue, out bufsz))
                        _usbBufferSize = bufsz;

                    // Runs whenever the key is non-empty, even if it did not parse: "2048" gives
                    // 2048 and 4096, while "abc" keeps 4096 and gives 8192.
                    _serialReceiveBufferSize = _usbBufferSize * 2;
                }
            }
            catch { _usbBufferSize = 4096; }


            _usbReceiveQueue = new Queue<byte[]>();
            _serialReceiveQueue = new Queue<byte[]>();
            _receiveQueue_receiveEvent = new AutoResetEvent(false);


            // Built after the buffer size is final, because the handler takes the size at
            // construction.
            UsbPort = new UsbPortHandler(_usbBufferSize);
            _linkStatus = new LinkStatus(false, false, _serialPortBitRate);

            #region LOGGING

            //>>>>> LOGGING
            try
            {
                string LoggingConfigValue = GetConfigValue("LOGGING");
                if (!string.IsNullOrEmpty(LoggingConfigValue))
                {

                    bool loggingEnabled;
                    if (Boolean.TryParse(LoggingConfigValue, out loggingEnabled))
                        _loggingEnabled = loggingEnabled;
                }
            }
            catch
            { _loggingEnabled = false; }

            // The Configuration object is only created when logging is on; Port_Log only uses it
            // under the same flag.
            if (_loggingEnabled) _config = new Dratato.Gateway.Manager.ServiceGUI.Configuration();
            #endregion 

            #region TRACING

            //>>>>> TRACING
            try
            {
                string TraceConfigValue = GetConfigValue("TRACING");
                if (!string.IsNullOrEmpty(TraceConfigValue))
                {

                    bool tracingEnabled;
                    if (Boolean.TryParse(TraceConfigValue, out tracingEnabled))
                        _tracingEnabled = tracingEnabled;
                }

                if (_tracingEnabled)
                {
                    string tracePortConfigValue = GetConfigValue("TRACEPORT");
                    if (!string.IsNullOrEmpty(tracePortConfigValue))
                    {
                        // Without a TRACEPORT value no listener exists, and Port_Log skips UDP
                        // tracing even though the flag is set.
                        DebugTrace = new UDP.Diagnostics.UpdTraceListener(tracePortConfigValue);
                    }


                }
            }
            catch
            { _tracingEnabled = false; }
            #endregion 

            #region  DEBUG SETUP


            // Under a debugger there is no service controller to call OnStart, so the constructor
            // starts the service itself, passing the configured port as a "port:" argument.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                _debuggerAttached = true;
                string[] args = new string[1];
                if (!string.IsNullOrEmpty(configuredPort))
                    args[0] = string.Format("port:{0}", configuredPort);
                else
                    args[0] = string.Format("port:{0}", _serialPortName);

                OnStart(args);
            }

            #endregion
        }

        // SERVICE DESTRUCTOR
        ~UsbService()
        {
            // Stops any pending retry so the callback does not restart a service being finalized.
            _onStartTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // Mirrors the constructor: when started by the debugger, the ports are closed
                // here.
                OnStop();
            }
        }

        /// <summary>
        /// Override the ServiceBase OnStart event, spawn a background thread to start monitoring.
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {


            // OnStart runs both from the service controller and from the retry timer with null
            // args, so this line marks each attempt in the log.
            Port_Log(string.Format("\r\n{0}\r\nOnStart(): {1}\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ServiceName));

            _running = true;
            // Reset on each call, so a retry with null args returns to the configured port rather
            // than one given earlier.
            _serialPortName = configuredPort;
            if (args != null)
            {
                foreach (string arg in args)
                {
                    // -->Parse Serialport
                    if (arg.Contains(':'))
                    {
                        // "port:COM7" splits into "port" and "COM7"; the key is compared
                        // upper-cased, so "PORT:COM7" matches too. Arguments without "port" as key
                        // are ignored.
                        string[] split = arg.Split(':');
                        if (split.Length >= 2 && split[0].ToUpper().Equals("PORT"))
                            _serialPortName = split[1];

                    }
                }
            }

            // :> SERVICE STARTUP <:
            if (!Run(true))
            {
                // ***************** FAIL ON START --> RETRY *****************

                //retry after _usbPortOpenRetryTimeout
                _onStartTimer.Change(_usbPortOpenRetryTimeout, System.Threading.Timeout.Infinite);
            }
            else
            {

                // On success any pending retry is cancelled.
                _onStartTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }

        }

        /// <summary>
        /// Override the ServiceBase OnStop event, signal background thread to shutdown.
        /// </summary>
        protected override void OnStop()
        {

            Port_Log(string.Format("\r\nOnStop(): {0}\r\n", ServiceName));

            // Cleared before the teardown so an error event or timer callback arriving during
            // Run(false) does not schedule a restart.
            _running = false;
            _onStartTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            // Its result is ignored; teardown failures only reach the log.
            Run(false);

        }

        //********************* RETRY OPENING USB (potentially waiting for Vega to get a USB host connection) *********************
        private void OnStartRetryCallback(object o)
        {
            //start, only if service still flagged as "running"
            if (_running)
            {
                // The timer is one-shot, so each failed OnStart must arm it again for another
                // retry.
                Port_Log("USB: port open retry timer expired");
                OnStart(null);
            }
        }

        /// <summary>
        /// With true, opens USB, starts the queue thread and opens serial; with false, closes both
        /// ports and stops the thread. Any exception is logged and reported as false, which OnStart
        /// treats as a failed start.
        /// </summary>
        private bool Run(bool enabled)
        {


            try
            {
                if (enabled)
                {

                    if (_loggingEnabled)
                        UsbPort.LogEvent += Port_Log;

                    // Subscribed before Open so errors during opening reach UsbPort_ErrorEvent.
                    UsbPort.ErrorEvent += UsbPort_ErrorEvent;


                    #region OPEN USB / UART PORTS
                    if (!UsbPort.Open())
                    {
                        Port_Log("Failed to open the USB port");

                        // A failed open removes the handlers it just added, so repeated retries do
                        // not stack duplicate subscriptions.
                        if (_loggingEnabled)
                            UsbPort.LogEvent -= Port_Log;

                        UsbPort.ErrorEvent -= UsbPort_ErrorEvent;



                        _linkStatus.USBConnected = false;

                        return false;
                    }


                    _linkStatus.USBConnected = true;
                    // The thread starts, and its queues are cleared, before the packet handler is
                    // attached, so no packet is queued into a queue about to be cleared.
                    ReceiveQueueMonitorThread_Start();


                    UsbPort.PacketDataReceivedEvent += Port_PacketDataReceivedEvent;

                    // A serial port that fails to open only sets SerialConnected to false; Run
                    // still returns true, so no retry is scheduled for it.
                    _linkStatus.SerialConnected = SerialPortOpen(_serialPortName, _serialPortBitRate);
                    #endregion

                    return true;
                }
                else
                {


                    #region CLOSE SERIAL PORT

                    _linkStatus.SerialConnected = false;
                    _linkStatus.USBConnected = false;

                    // The serial port is closed first, so no more serial data is queued while USB
                    // shuts down.
                    SerialPortClose();

                    #endregion


                    #region CLOSE USB/UART PORTS

                    if (UsbPort.PortOpened)
                        UsbPort.Close();

                    // Stopped after both ports are closed; packets still queued when the thread
                    // exits are dropped.
                    ReceiveQueueMonitorThread_Stop();

                    if (_loggingEnabled)
                        UsbPort.LogEvent -= Port_Log;

                    UsbPort.ErrorEvent -= UsbPort_ErrorEvent;

                    UsbPort.PacketDataReceivedEvent -= Port_PacketDataReceivedEvent;


                    #endregion


                }

                return true;

            }
            catch (Exception ex)
            {
                Port_Log(string.Format("Run: {0}\r\n{1}", ex.Message, ex.StackTrace));
                return false;
            }

        }

        /// <summary>
        /// Key match lookup helper from App.Config.
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        private string GetConfigValue(string Key)
        {
            // Opens the configuration of the executable containing this class on every call, so
            // each lookup reads the file again.
            System.Reflection.Assembly assembly = Assembly.GetAssembly(typeof(UsbService));

            System.Configuration.Configuration exeConfig =
                    ConfigurationManager.OpenExeConfiguration(assembly.Location);

            if (exeConfig.AppSettings.Settings[Key] != null)
            {
                return exeConfig.AppSettings.Settings[Key].Value;
            }
            else
            {
                Port_Log(string.Format(".config missing key : {0}", Key));
                // A missing key is logged and then thrown; callers outside a try block let it end
                // construction.
                throw new Exception(".config missing key : " + Key);
            }

        }






        /// <summary>
        /// Applies 8N1 at the given bit rate and opens the port, returning false and logging on any
        /// exception. The event handlers are attached on every call; SerialPortClose detaches them
        /// and sets the field to null, so the next open builds a new SerialPort.
        /// </summary>
        private bool SerialPortOpen(string port, int bitRate)
        {
            bool ret = false;
            // The first open reuses the instance made in InitializeComponent, with its name and
            // rate replaced below.
            if (serialPort == null)
                serialPort = new SerialPort(port);

            if (serialPort.PortName != port)
                serialPort.PortName = port;
            serialPort.BaudRate = bitRate;
            serialPort.DataBits = 8;
            serialPort.Parity = System.IO.Ports.Parity.None;
            serialPort.StopBits = System.IO.Ports.StopBits.One;

            serialPort.Encoding = System.Text.Encoding.UTF8;
            serialPort.ReadBufferSize = _serialReceiveBufferSize;
            // A threshold of 1 raises DataReceived as soon as any byte arrives; the handler itself
            // groups bytes into packets.
            serialPort.ReceivedBytesThreshold = 1;
            serialPort.WriteBufferSize = _usbBufferSize;

            serialPort.DataReceived += serialPort_DataReceived;
            serialPort.ErrorReceived += serialPort_ErrorReceived;
            serialPort.PinChanged += serialPort_PinChanged;

            try
            {
                serialPort.Open();
                // Drops bytes that arrived before opening so they are not forwarded as the first
                // packet.
                serialPort.DiscardInBuffer();

                // Raises DTR and RTS once the port is open.
                SerialPortSignalsEnable(true);

                ret = true;

                Port_Log(string.Format("Serial Port Opened - {0}", port));
            }
            catch (Exception exc)
            {
                Port_Log(string.Format("Serial Port Open Error - {0}\r\n{1}", exc.Message, exc.StackTrace));
            }


            return ret;
        }


        private void SerialPortClose()
        {
            Port_Log(string.Format("Serial Port Closed - {0}", _serialPortName));

            if (serialPort != null)
            {
                // DTR and RTS are dropped while the port is still open, before Close.
                SerialPortSignalsEnable(false);
                serialPort.Close();
                serialPort.DataReceived -= serialPort_DataReceived;
                serialPort.ErrorReceived -= serialPort_ErrorReceived;
                serialPort.PinChanged -= serialPort_PinChanged;
                serialPort = null;
            }
        }



        /// <summary>
        /// Sets or clears DTR and RTS together; failures are logged and not rethrown, so opening
        /// and closing go on.
        /// </summary>
        private void SerialPortSignalsEnable(bool enable)
        {
            try
            {
                if (serialPort != null)
                {
                    serialPort.DtrEnable = enable;
                    serialPort.RtsEnable = enable;
                }
            }
            catch (Exception exc)
            {
                string msg = string.Format("{0}\r\nException: {1}\r\n{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), exc.Message, exc.StackTrace);
                Port_Log(msg);
            }
        }

        /// <summary>
        /// Sends one entry to every enabled sink: the UDP listener with link status data, the
        /// debugger trace, and the file log. Every exception is swallowed, so logging never stops
        /// the caller.
        /// </summary>
        private void Port_Log(string data)
        {
            try
            {
                string entry = string.Format("\r\n{0}", data);

                // use the CM300 Diagnostic Monitor to review the UDP logging

                if (_tracingEnabled && DebugTrace != null)
                {
                    try
                    {
                        // Each trace entry carries the current USB and serial connection state
                        // from _linkStatus.
                        DebugTrace.Write(entry, _linkStatus.GetInbandData());
                    }
                    catch (Exception exc)
                    {

                        try
                        {
                            string msg = string.Format("{0}\r\nException: {1}\r\n{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), exc.Message, exc.StackTrace);
                            // The failure is logged with tracing off, so it is not traced again
                            // through the same failing write; the next entry is traced as before.
                            _tracingEnabled = false;
                            Port_Log(msg);
                            _tracingEnabled = true;
                        }
                        catch
                        {
                            // If even the fallback log throws, UDP tracing stays off for the rest
                            // of the run.
                            _tracingEnabled = false;
                        }
                    }
                }

                if (_debuggerAttached)
                    Trace.Write(entry);

                if (_loggingEnabled)
                    _config.Log(entry);
            }
            catch
            {

            }
        }


        /// <summary>
        /// The error text is not inspected: any error while running tears everything down and
        /// schedules a reopen after the retry timeout.
        /// </summary>
        private void UsbPort_ErrorEvent(string data)
        {
            //restart.. it is possible the port was removed...

            if (_running)
            {
                Run(false);
                _onStartTimer.Change(_usbPortOpenRetryTimeout, System.Threading.Timeout.Infinite);
            }
        }
        /// <summary>
        /// Runs on the USB handler's event; the bytes are copied so the queued packet does not
        /// change if the caller reuses its array. Empty or null packets are ignored.
        /// </summary>
        private void Port_PacketDataReceivedEvent(byte[] data)
        {
            try
            {
                if (data != null && data.Length > 0)
                {
                    byte[] packet = new byte[data.Length];
                    Array.Copy(data, packet, data.Length);
                    lock (_usbReceiveQueue)
                        _usbReceiveQueue.Enqueue(packet);
                    // Set only after the lock is released, so the queue thread never wakes to a
                    // half-added packet.
                    _receiveQueue_receiveEvent.Set();
                }
            }
            catch (Exception exc)
            {
                string msg = string.Format("{0}\r\nException: {1}\r\n{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), exc.Message, exc.StackTrace);
                Port_Log(msg);
            }
        }

        /// <summary>
        /// Writes one USB packet to the serial port. If the port is closed, or CTS monitoring is on
        /// and CTS is not held, the packet is discarded, not requeued.
        /// </summary>
        private void SERIALwrite(byte[] data)
        {
            try
            {
                if (serialPort != null && serialPort.IsOpen)
                {
                    if (!_serialMonitorCTS || (_serialMonitorCTS && serialPort.CtsHolding))
                    {
                        // The hex dump is logged before the write, so it appears even if Write
                        // then throws.
                        Port_Log(ExtensionHex.ToHexString(data,
                            string.Format("{2} {0}<-USB (len={1})", _serialPortName, data.Length, DateTime.Now.ToString("HH:mm:ss.fff"))));

                        serialPort.Write(data, 0, data.Length);
                    }
                }
            }
            catch (Exception exc)
            {
                Port_Log(string.Format("SERIALwrite - {0}\r\n{1}", exc.Message, exc.StackTrace));
            }

        }
        /// <summary>
        /// Writes one serial packet to USB when the USB port is open; otherwise it is discarded.
        /// </summary>
        private void USBwrite(byte[] data)
        {
            try
            {
                if (UsbPort.PortOpened)
                {
                    int length = data.Length;
                    // The pooled buffer and length, not data itself, are what get logged and
                    // written.
                    byte[] buffer = BufferPool.Get(data, length);
                    Port_Log(ExtensionHex.ToHexString(buffer, length,
                        string.Format("{2} {0}->USB (len={1})", _serialPortName, length, DateTime.Now.ToString("HH:mm:ss.fff"))));

                    UsbPort.Write(buffer, length);
                }
            }
            catch (Exception exc)
            {
                Port_Log(string.Format("USBwrite - {0}\r\n{1}", exc.Message, exc.StackTrace));
            }
        }


        /// <summary>
        /// Only character and end-of-file events are handled; a packet is whatever arrived until
        /// the driver stayed empty for one inter-character pause or the buffer filled.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            try
            {

                if (serialPort.IsOpen)
                {
                    if(e.EventType == System.IO.Ports.SerialData.Chars || e.EventType == System.IO.Ports.SerialData.Eof)
                    {
                        int bytesToRead;
                        // A new buffer per event, so each queued packet is copied out of a buffer
                        // nothing else writes to.
                        byte[] buf = new byte[_serialReceiveBufferSize];
                        int received = 0;

                        // Read while the buffer has room, no more than fits in it; the rest stays
                        // in the driver for the next event. With a buffer of 8192, 8000 already
                        // read and 300 waiting, 192 are read and the other 108 on a later event.
                        while ((bytesToRead = serialPort.BytesToRead) > 0 && received < _serialReceiveBufferSize)
                        {
                            received += serialPort.Read(buf, received, Math.Min(bytesToRead, _serialReceiveBufferSize - received));

                            // At 115200 bit/s roughly 115 bytes can arrive in 10 ms, so this pause
                            // lets a burst continue into the same packet instead of splitting it.
                            if (serialPort.BytesToRead == 0)
                                Thread.Sleep(_serialPortInterCharacterTimeoutMs);
                        }

                        if (received > 0)
                        {
                            // Trimmed to the received count, so USBwrite sends exactly the bytes
                            // read.
                            byte[] packet = new byte[received];
                            Array.Copy(buf, packet, received);
                            lock (_serialReceiveQueue)
                                _serialReceiveQueue.Enqueue(packet);
                            _receiveQueue_receiveEvent.Set();
                        }
                    }
                } 
            }
            catch (Exception exc)
            {
                Port_Log(string.Format("serialPort_DataReceived - {0}\r\n{1}", exc.Message, exc.StackTrace));
            }
        }

        private void serialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            Port_Log(string.Format("Serial Rx Data Error - {0}", e.EventType.ToString()));
        }
        /// <summary>
        /// Only CTS changes are logged; other pin changes build an empty string and log nothing.
        /// </summary>
        private void serialPort_PinChanged(object sender, SerialPinChangedEventArgs e)
        {

            string pins = string.Empty;

            if ((e.EventType & System.IO.Ports.SerialPinChange.CtsChanged) != 0)
                pins += string.Format("CTS={0} ", serialPort.CtsHolding ? "1" : "0");
            if (!string.IsNullOrEmpty(pins))
                Port_Log(string.Format("Pin Changed Event : {0}", pins));

        }



        // ************** Start Background Queue Thread *****************
        private void ReceiveQueueMonitorThread_Start()
        {

            // Clears data left from an earlier session before the new thread starts.
            lock (_usbReceiveQueue)
                _usbReceiveQueue.Clear();
            lock (_serialReceiveQueue)
                _serialReceiveQueue.Clear();

            _receiveQueueThread_running = true;

            // The body runs through SafeExecuteThread, so an exception escaping the loop is logged
            // and the thread ends without taking down the process.
            _receiveQueueThread = new Thread(() =>
                {
                    SafeExecuteThread(delegate
                    {
                        ReceiveQueueMonitorThread();

                    }, ThreadExceptionHandler);
                });


            _receiveQueueThread.Start();
        }

        // ************** Terminate Background Queue Thread *****************
        private void ReceiveQueueMonitorThread_Stop()
        {
            try
            {
                if (_receiveQueueThread != null && _receiveQueueThread.IsAlive)
                {
                    // The flag is cleared before the event is set, so the woken thread sees it and
                    // leaves its loop.
                    _receiveQueueThread_running = false;
                    _receiveQueue_receiveEvent.Set();
                    // Waits at most 10 s; if the thread is still busy it is abandoned and the
                    // field is cleared anyway.
                    _receiveQueueThread.Join(10000);
                }

                _receiveQueueThread = null;
            }
            catch (Exception exc)
            {
                string msg = string.Format("{0}\r\nException: {1}\r\n{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), exc.Message, exc.StackTrace);
                Port_Log(msg);
            }
        }


        // ************** Background Queue Thread *****************
        private void ReceiveQueueMonitorThread()
        {
            Port_Log(string.Format("\r\n{0}\r\nStarted Queue Thread\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

            while (_receiveQueueThread_running)
            {
                try
                {
                    // The 10 s timeout makes the loop recheck the running flag even if no event
                    // ever arrives.
                    _receiveQueue_receiveEvent.WaitOne(10000);

                    // Serial-to-USB traffic is drained fully before USB-to-serial on each wake.
                    while (_serialReceiveQueue.Count > 0)
                    {
                        byte[] data;
                        lock (_serialReceiveQueue)
                            data = _serialReceiveQueue.Dequeue();
                        // Writes happen outside the lock, so the receive handlers can keep
                        // queueing during a slow write.
                        USBwrite(data);
                    }

                    while (_usbReceiveQueue.Count > 0)
                    {
                        byte[] data;
                        lock (_usbReceiveQueue)
                            data = _usbReceiveQueue.Dequeue();
                        SERIALwrite(data);
                    }

                }
                catch (Exception exc)
                {
                    // Exceptions are logged per pass, so one failed packet does not end the
                    // thread.
                    string msg = string.Format("{0}\r\nException: {1}\r\n{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), exc.Message, exc.StackTrace);
                    Port_Log(msg);
                }
            }
            Port_Log(string.Format("\r\n{0}\r\nStopped Queue Thread\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

        }



        //
        // Catch Unhandled Exception
        // - SafeExecuteThread is passed method to run and error handler
        //
        private void SafeExecuteThread(Action threadMethod, Action<Exception> exceptionHandler)
        {
            // Runs the method and, if it throws, logs the exception and then hands it to the
            // handler.
            try
            {
                threadMethod();
            }
            catch (Exception exc)
            {
                string msg = string.Format("{0}\r\nException: {1}\r\n{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), exc.Message, exc.StackTrace);
                Port_Log(string.Format("\r\n{0}", msg));
                exceptionHandler(exc);
            }
        }

        //
        // Generic Error Handler
        // 
        private void ThreadExceptionHandler(Exception ex)
        {
            // Called by SafeExecuteThread after it has already logged, so each thread exception
            // appears twice in the log.
            string msg = string.Format("{0}\r\nException: {1}\r\n{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ex.Message, ex.StackTrace);
            Port_Log(string.Format("\r\n{0}", msg));
        }





    }
}
