/*
 * Runs START and STOP in the manager GUI against an sc program kept in a stubs folder above the
 * test folder. It checks sc's query output and the buttons' states. The constructor puts that
 * folder first on PATH. Sc runs sc with a command plus the service name and returns its output,
 * and Dispose stops the service if a test left it RUNNING.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Dratato.Gateway.Manager.Tests
{
    /// <summary>
    /// START and STOP drive the service through sc: here the stand-in in stubs/, on PATH.
    /// </summary>
    public class ServiceControlTests : ProgramFolder
    {
        public ServiceControlTests()
        {
            string stubs = Folder;
            // Climbs one folder at a time. TrimEnd drops a trailing '/' so GetDirectoryName yields
            // the parent rather than the same folder.
            while (!File.Exists(Path.Combine(stubs, "stubs", "sc")))
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            // ':' is the Unix PATH separator; with this folder first, the bare name "sc" in Sc
            // resolves here.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public override void Dispose()
        {
            // Stops only a RUNNING service, so a test that already stopped it leaves nothing to
            // do.
            if (Sc("query").Contains("RUNNING"))
                Sc("stop");
            base.Dispose();
        }

        private static string Sc(string command)
        {
            ProcessStartInfo pi = new ProcessStartInfo("sc", command + " " + ServiceName) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process sc = Process.Start(pi))
            {
                // Output is read to the end before WaitForExit, so a full pipe cannot stall sc.
                string output = sc.StandardOutput.ReadToEnd();
                sc.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void StartAndStopRunTheServiceAndTheTraceListener()
        {
            using (GuiSession gui = new GuiSession())
            {
                gui.Form.Call("button_RUN_Click");
                Assert.Contains("RUNNING", Sc("query"));
                Until(() => ((string)gui.Form.Get("textBox_Log.Text")).Contains("OnStart(): " + ServiceName), "no trace of the start");
                Assert.False((bool)gui.Form.Get("button_RUN.Enabled"));
                Assert.True((bool)gui.Form.Get("button_STOP.Enabled"));
            }

            // Opened while the service runs, the GUI offers STOP.
            using (GuiSession gui = new GuiSession())
            {
                // A fresh session reads the running state itself, with no click in this session.
                Assert.True((bool)gui.Form.Get("button_STOP.Enabled"));
                gui.Form.Call("button_STOP_Click");
                Assert.Contains("STOPPED", Sc("query"));
                Assert.True((bool)gui.Form.Get("button_RUN.Enabled"));
                Assert.False((bool)gui.Form.Get("button_STOP.Enabled"));
            }
            // The OnStop entry is checked in Log() after both sessions are closed.
            Assert.Contains("OnStop(): " + ServiceName, Log());
        }
    }
}
