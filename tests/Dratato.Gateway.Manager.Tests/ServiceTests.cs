/*
 * Tests the service assembly directly, brought in under the extern alias service. HostedService
 * exposes OnStart and OnStop, and most tests set the service config and run it against a Device
 * whose accepted sockets act as the USB end. Results are read from Log(). The constructor turns
 * tracing off, so only the trace test sends traces. Other tests cover UsbPortHandler alone, the
 * LOGGING switch, and how ProjectInstaller takes start mode, account and the SERIALPORTNAME
 * parameter.
 */
extern alias service;

using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Configuration.Install;
using System.Linq;
using System.Net.Sockets;
using System.ServiceProcess;
using service::Dratato.Gateway.Manager.Service;
using Xunit;

namespace Dratato.Gateway.Manager.Tests
{
    /// <summary>
    /// UsbService with OnStart and OnStop reachable, as the service host calls them.
    /// </summary>
    public class HostedService : UsbService
    {
        /// <summary>
        /// Passes args to OnStart as the host would, e.g. "port:COM5".
        /// </summary>
        public void Start(params string[] args)
        {
            OnStart(args);
        }

        /// <summary>
        /// new hides the inherited Stop, so calls on a HostedService reach OnStop directly.
        /// </summary>
        public new void Stop()
        {
            OnStop();
        }
    }

    public class ServiceTests : ProgramFolder
    {
        public ServiceTests()
        {
            SetConfig(ServiceExe, "TRACING", "false");
        }

        [Fact]
        public void StartOpensTheUsbPortOnTheGivenSerialPortAndStopClosesIt()
        {
            SetConfig(ServiceExe, "USBOPENRETRYTIMEOUTSEC", "60");
            using (Device device = new Device())
            {
                HostedService service = new HostedService();
                // "port:COM5" names the serial port, which the log later reports closed as COM5.
                service.Start("port:COM5");
                using (Socket usb = device.Accept())
                {
                    Until(() => Log().Contains("USB Port Opened"), "USB port not opened");
                    service.Stop();
                    // Receive returning 0 is an orderly close, so Stop shut the service's end of
                    // the socket.
                    Assert.Equal(0, usb.Receive(new byte[16]));
                }
            }
            string log = Log();
            Assert.Contains("OnStart(): " + ServiceName, log);
            Assert.Contains("Serial Port Closed - COM5", log);
            Assert.Contains("USB Port Closed", log);
        }

        [Fact]
        public void AbsentDeviceIsRetriedUntilItIsThere()
        {
            // A 1-second USBOPENRETRYTIMEOUTSEC lets the retry come soon after the device appears.
            SetConfig(ServiceExe, "USBOPENRETRYTIMEOUTSEC", "1");
            HostedService service = new HostedService();
            service.Start();
            Until(() => Log().Contains("Failed to open the USB port"), "no open failure");
            Assert.DoesNotContain("USB Port Opened", Log());
            // The device is created only after the first open has failed.
            using (Device device = new Device())
            using (Socket usb = device.Accept())
            {
                Until(() => Log().Contains("USB Port Opened"), "USB port not opened on retry");
                Assert.Contains("USB: port open retry timer expired", Log());
                service.Stop();
            }
        }

        [Fact]
        public void LostDeviceTearsTheLinkDownAndRetries()
        {
            SetConfig(ServiceExe, "USBOPENRETRYTIMEOUTSEC", "1");
            using (Device device = new Device())
            {
                HostedService service = new HostedService();
                service.Start();
                // The connection is accepted and closed at once, which the service logs as a USB
                // Read Error.
                device.Accept().Close();
                Until(() => Log().Contains("USB Read Error"), "lost device not seen");
                using (Socket usb = device.Accept())
                {
                    // Searches only from the read error onward, so the first open does not count;
                    // IndexOf gives -1 until a later "USB Port Opened" appears.
                    Until(() => Log().IndexOf("USB Port Opened", Log().IndexOf("USB Read Error")) > 0, "not reopened");
                    string afterError = Log().Substring(Log().IndexOf("USB Read Error"));
                    Assert.Contains("Serial Port Closed", afterError);
                    Assert.Contains("USB Port Closed", afterError);
                    Assert.Contains("USB: port open retry timer expired", afterError);
                    service.Stop();
                }
            }
        }

        [Fact]
        public void HandlerRaisesTheDeviceBytesAndWritesToTheDevice()
        {
            using (Device device = new Device())
            {
                UsbPortHandler usb = new UsbPortHandler(4096);
                BlockingCollection<byte[]> packets = new BlockingCollection<byte[]>();
                // The event feeds a BlockingCollection, so the test thread can wait up to 5000 ms
                // for the bytes.
                usb.PacketDataReceivedEvent += packets.Add;
                Assert.True(usb.Open());
                using (Socket end = device.Accept())
                {
                    end.Send(new byte[] { 1, 2, 3 });
                    byte[] packet;
                    Assert.True(packets.TryTake(out packet, 5000));
                    Assert.Equal(new byte[] { 1, 2, 3 }, packet);

                    // The count 3 limits the write, so only 9, 8, 7 reach the device and 6 never
                    // does.
                    usb.Write(new byte[] { 9, 8, 7, 6 }, 3);
                    byte[] received = new byte[8];
                    int length = end.Receive(received);
                    Assert.Equal(new byte[] { 9, 8, 7 }, received.Take(length));

                    usb.Close();
                    Assert.False(usb.PortOpened);
                    // After Close the device side reads 0, end of stream.
                    Assert.Equal(0, end.Receive(received));
                }
            }
        }

        [Fact]
        public void LogsIntoTheDatedFileOnlyWithLoggingOn()
        {
            SetConfig(ServiceExe, "LOGGING", "false");
            HostedService quiet = new HostedService();
            quiet.Start();
            quiet.Stop();
            // With LOGGING false no log file is created at all.
            Assert.False(System.IO.File.Exists(LogFile));

            SetConfig(ServiceExe, "LOGGING", "true");
            HostedService logging = new HostedService();
            logging.Start();
            logging.Stop();
            Assert.Contains("OnStart(): " + ServiceName, Log());
            Assert.Contains("OnStop(): " + ServiceName, Log());
        }

        [Fact]
        public void TraceWritesThatFailAreLoggedToTheFileAndTheServiceRunsOn()
        {
            SetConfig(ServiceExe, "TRACING", "true");
            // Every datagram to port 0 is refused.
            SetConfig(ServiceExe, "TRACEPORT", "0");
            HostedService service = new HostedService();
            service.Start();
            service.Stop();
            Assert.Contains("OnStop(): " + ServiceName, Log());
            // The exception is written to the log after a CRLF, and OnStop still logged, so the
            // failed trace send did not end the service.
            Assert.Contains("\r\nException: ", Log());
        }

        [Fact]
        public void InstallerTakesStartModeAndAccountFromTheConfigAndSavesTheSerialPortParameter()
        {
            SetConfig(ServiceExe, "SERVICESTARTMODE", "manual");
            SetConfig(ServiceExe, "SERVICE_ACCOUNT", "NetworkService");
            // The start mode and account are read from config when the installer is built, so they
            // are set just above.
            ProjectInstaller installer = new ProjectInstaller();
            ServiceInstaller serviceInstaller = installer.Installers.OfType<ServiceInstaller>().Single();
            Assert.Equal(ServiceStartMode.Manual, serviceInstaller.StartType);
            Assert.Equal(ServiceName, serviceInstaller.ServiceName);
            Assert.Equal(ServiceAccount.NetworkService, installer.Installers.OfType<ServiceProcessInstaller>().Single().Account);

            // As installutil /SERIALPORTNAME=COM42 hands it on (Mono's own parser keeps the "/").
            installer.Context = new InstallContext();
            installer.Context.Parameters["SERIALPORTNAME"] = "COM42";
            // Registering the service itself needs the Windows Service Control Manager.
            Record.Exception(() => installer.Install(new Hashtable()));
            Assert.Equal("COM42", GetConfig(ServiceExe, "SERIALPORTNAME"));
        }
    }
}
