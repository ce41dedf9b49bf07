/*
 * Checks how the manager GUI shows trace datagrams. The GUI's Run(true, true) is called as START
 * would call it, and a HostedService in this process then runs its start. The log box and the two
 * status-bar labels are then read. A hand-made datagram sent to TRACEPORT shows how text with no
 * status block is handled, and a second test checks the status bar with TRACING off.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Dratato.Gateway.Manager.Tests
{
    public class TraceTests : ProgramFolder
    {
        [Fact]
        public void ServiceEntriesShowInTheGuiLogWithTheLinkStatusInTheStatusBar()
        {
            // The long retry setting keeps the first open as the only one during the test.
            SetConfig(ServiceExe, "USBOPENRETRYTIMEOUTSEC", "60");
            using (Device device = new Device())
            using (GuiSession gui = new GuiSession())
            {
                // What START does before it starts the service.
                gui.Form.Call("Run", true, true);
                HostedService service = new HostedService();
                service.Start();
                using (Socket usb = device.Accept())
                {
                    // The start ends with the queue thread's entry and the serial port's failure under Mono.
                    Until(() => ((string)gui.Form.Get("textBox_Log.Text")).Contains("Started Queue Thread") && ((string)gui.Form.Get("textBox_Log.Text")).Contains("\r\nRun: "), "no trace in the GUI");
                    Assert.Contains("OnStart(): " + ServiceName, (string)gui.Form.Get("textBox_Log.Text"));
                    // The log text is the failure message, so a wrong status shows what the GUI
                    // had received.
                    Assert.True("USB Status : Connected" == (string)gui.Form.Get("toolStripStatus_USB.Text"), (string)gui.Form.Get("textBox_Log.Text"));
                    Assert.Equal("| Serial Status : Disconnected", gui.Form.Get("toolStripStatus_Serial.Text"));

                    // A datagram with no status block is all text, and both links read as down.
                    using (UdpClient other = new UdpClient())
                    {
                        // Encoding.Default bytes with no status block in front of the text.
                        byte[] text = Encoding.Default.GetBytes("\r\nplain trace text");
                        // Sent over loopback to the configured TRACEPORT, the same port the GUI
                        // reads traces from.
                        other.Send(text, text.Length, new IPEndPoint(IPAddress.Loopback, int.Parse(GetConfig(ServiceExe, "TRACEPORT"))));
                    }
                    Until(() => ((string)gui.Form.Get("textBox_Log.Text")).Contains("\r\nplain trace text"), "plain datagram not shown");
                    // The plain datagram resets USB to Disconnected even though the device is
                    // still connected.
                    Assert.Equal("USB Status : Disconnected", gui.Form.Get("toolStripStatus_USB.Text"));
                    service.Stop();
                }
            }
        }

        [Fact]
        public void WithTracingOffInTheServiceTheStatusBarSaysSo()
        {
            SetConfig(ServiceExe, "TRACING", "false");
            using (GuiSession gui = new GuiSession())
            {
                // The notice appears in the USB label on opening, with no datagram sent.
                Assert.Equal("Tracing DISABLED (in service)", gui.Form.Get("toolStripStatus_USB.Text"));
            }
        }
    }
}
