/*
 * Runs the GUI's own Main in a GuiSession and checks its MainForm through FormAgent paths. The
 * tests cover the title, tabs and buttons at start, the missing-config message, clearing the log,
 * saving window placement, and the Config Log dialog's OK and Cancel. The ProgramFolder base
 * restores both config files and the current directory after each test, so what one test writes
 * does not carry into the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Dratato.Gateway.Manager.Tests
{
    public class GuiTests : ProgramFolder
    {
        [Fact]
        public void OpensWithVersionTitleAndTheSerialTabOnlyWithSetup()
        {
            // The version is read from the GUI exe on disk. For version 2.3 the title must end
            // with " [V2.3]", with build and revision left out.
            Version version = AssemblyName.GetAssemblyName(Path.Combine(Folder, GuiExe)).Version;
            using (GuiSession gui = new GuiSession())
            {
                Assert.EndsWith(string.Format(" [V{0}.{1}]", version.Major, version.Minor), (string)gui.Form.Get("Text"));
                Assert.Equal(1, gui.Form.Get("tabControl_Main.TabPages.Count"));
                Assert.Equal("USB Status : Disconnected", gui.Form.Get("toolStripStatus_USB.Text"));
                Assert.True((bool)gui.Form.Get("button_RUN.Enabled"));
                Assert.False((bool)gui.Form.Get("button_STOP.Enabled"));
            }
            // A second session in the same test, started with /setup, must show two pages instead
            // of one.
            using (GuiSession gui = new GuiSession("/setup"))
            {
                Assert.Equal(2, gui.Form.Get("tabControl_Main.TabPages.Count"));
            }
        }

        [Fact]
        public void WithoutTheServiceConfigSaysSoAndSkipsTheTitle()
        {
            // From the log folder, which holds no service config, the GUI cannot open one. It must
            // log that and leave the version off its title.
            Environment.CurrentDirectory = LogFolder;
            using (GuiSession gui = new GuiSession())
            {
                Assert.Contains("Failed to open USB Service configuration file", (string)gui.Form.Get("textBox_Log.Text"));
                Assert.DoesNotContain("[V", (string)gui.Form.Get("Text"));
            }
        }

        [Fact]
        public void AServiceConfigWithoutAppSettingsReadsAsEmptySettings()
        {
            string config = Path.Combine(Folder, ServiceExe + ".config");
            // This config has only a startup section. It must still count as loaded, and a missing
            // key must read as an empty string, not null.
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<configuration>\r\n\t<startup><supportedRuntime version=\"v4.0\" sku=\".NETFramework,Version=v4.8\"/></startup>\r\n</configuration>\r\n");
            Dratato.Gateway.Manager.ServiceGUI.Configuration settings = new Dratato.Gateway.Manager.ServiceGUI.Configuration(config);
            Assert.True(settings.FileLoaded);
            Assert.Equal("", settings.SERVICENAME);
        }

        [Fact]
        public void ClearLogEmptiesTheLog()
        {
            using (GuiSession gui = new GuiSession())
            {
                // The log is filled first, so an empty result shows that the handler cleared it.
                gui.Form.Set("textBox_Log.Text", "some trace");
                gui.Form.Call("button_ClearLog_Click");
                Assert.Equal("", gui.Form.Get("textBox_Log.Text"));
            }
        }

        [Fact]
        public void WindowPlacementSavedAtCloseIsRestoredAtNextOpen()
        {
            using (GuiSession gui = new GuiSession())
            {
                // Ending the session closes the form, which writes its placement into the GUI
                // config. SizeX is checked between sessions, and the second session must open at
                // the same place and size.
                gui.Form.Set("Location", new Point(40, 30));
                gui.Form.Set("Size", new Size(700, 600));
            }
            Assert.Equal("700", GetConfig(GuiExe, "SizeX"));
            using (GuiSession gui = new GuiSession())
            {
                Assert.Equal(new Point(40, 30), gui.Form.Get("Location"));
                Assert.Equal(new Size(700, 600), gui.Form.Get("Size"));
            }
        }

        [Fact]
        public void ConfigLogOkSavesIntoTheServiceConfigAndCancelDropsTheChanges()
        {
            string config = Path.Combine(Folder, ServiceExe + ".config");
            using (GuiSession gui = new GuiSession())
            {
                // The wait argument is false because the handler shows the dialog modally and
                // would not return until it closes. WaitForCall then waits for the handler to
                // finish after OK, before the config is read.
                gui.Form.Call("button_Configuration_Click", false);
                gui.Form.AnswerConfig("false", "true", "/var/log/gw", "gw_{y}{m}{d}.log", true);
                gui.Form.WaitForCall();
                Assert.Equal("/var/log/gw", GetConfig(ServiceExe, "LOGFILEPATH"));
                Assert.Equal("false", GetConfig(ServiceExe, "LOGGING"));
                Assert.Equal("true", GetConfig(ServiceExe, "TRACING"));
                Assert.Equal("gw_{y}{m}{d}.log", GetConfig(ServiceExe, "LOGFILENAME"));

                // The file after OK is kept byte for byte, so Cancel must leave it exactly as it
                // was, with none of the second set of values written.
                string saved = File.ReadAllText(config);
                gui.Form.Call("button_Configuration_Click", false);
                gui.Form.AnswerConfig("true", "false", "/tmp", "other.log", false);
                gui.Form.WaitForCall();
                Assert.Equal(saved, File.ReadAllText(config));
            }
        }
    }
}
