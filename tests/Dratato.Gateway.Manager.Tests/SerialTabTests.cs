/*
 * Drives the manager GUI's Serial tab against a driver folder made fresh for each test. The
 * constructor points the GUI's NULLMODEMINSTALLDIRECTORY setting at NullModemDriver.
 * InstallDriverWith copies setupc.exe into that folder and runs one install per pair, and
 * OpenSerialTab opens a GUI session on the second tab. Each test compares the tab's pair list with
 * pairs.txt in the driver folder, while Setup lets a test change pairs through setupc behind the
 * GUI's back. Dispose removes both folders the tests create.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dratato.Gateway.Manager.Tests
{
    /// <summary>
    /// The Serial tab over the null-modem driver's stand-ins, with the driver folder pointed at a
    /// folder here (Mono runs no program from a folder whose name holds backslashes).
    /// </summary>
    public class SerialTabTests : ProgramFolder
    {
        /// <summary>
        /// Relative name, so the driver folder sits in the working folder; the same string feeds
        /// the GUI config, the copies, the setupc path and the cleanup.
        /// </summary>
        private const string Driver = "NullModemDriver";
        /// <summary>
        /// The tests read this file back to see which pairs and port settings setupc holds, in
        /// lines such as "CNCB0 PortName=COM99,...".
        /// </summary>
        private static readonly string Pairs = Path.Combine(Driver, "pairs.txt");

        public SerialTabTests()
        {
            // Set before any GuiSession opens, so the GUI reads this folder as the driver's
            // install location.
            SetConfig(GuiExe, "NULLMODEMINSTALLDIRECTORY", Driver);
            // The installers start in ".\", a folder of that name off Windows.
            Directory.CreateDirectory(".\\");
        }

        public override void Dispose()
        {
            // Only tests that install the driver create this folder, so it may be absent; the
            // recursive delete also takes setupc.exe and pairs.txt.
            if (Directory.Exists(Driver))
                Directory.Delete(Driver, true);
            // This delete is not recursive, so it throws if anything was left inside the ".\"
            // folder.
            Directory.Delete(".\\");
            base.Dispose();
        }

        /// <summary>
        /// Pairs install in the order given, so the first argument becomes pair 0 and the next pair
        /// 1, as the Pairs() assertions expect.
        /// </summary>
        private static void InstallDriverWith(params string[] pairs)
        {
            Directory.CreateDirectory(Driver);
            // File.Copy without overwrite throws if the file is already there, so this is called
            // at most once per test.
            File.Copy(Path.Combine("NullModem", "setupc.exe"), Path.Combine(Driver, "setupc.exe"));
            foreach (string pair in pairs)
                Setup("install " + pair);
        }

        private static void Setup(string command)
        {
            // Blocks until setupc exits, so the next step sees its result; command is the whole
            // argument string, e.g. "install PortName=COM5 PortName=COM6" or "remove 0".
            Process.Start(Path.Combine(Driver, "setupc.exe"), command).WaitForExit();
        }

        private static GuiSession OpenSerialTab()
        {
            GuiSession gui = new GuiSession("/setup");
            // Index 1 is the Serial tab.
            gui.Form.Set("tabControl_Main.SelectedIndex", 1);
            return gui;
        }

        /// <summary>
        /// With no driver folder, only the 64-bit install button is offered and adding pairs is
        /// off; installing creates pair 0 and swaps the two controls' states.
        /// </summary>
        [Fact]
        public void InstallWithoutTheDriverCreatesPairZeroAsCom98AndCom99()
        {
            using (GuiSession gui = OpenSerialTab())
            {
                Assert.True((bool)gui.Form.Get("button_com0comInstall_64_bit.Visible"));
                Assert.False((bool)gui.Form.Get("button_AddPair.Enabled"));
                gui.Form.Call("button_com0comInstall_64_bit_Click");
                // Each Pairs() entry reads "node text|port A|port B".
                Assert.Equal(new[] { "Virtual Port Pair 0|COM98|COM99" }, gui.Form.Pairs());
                Assert.Contains("CNCB0 PortName=COM99,EmuBR=no,EmuOverrun=yes,PlugInMode=no,ExclusiveMode=yes", File.ReadAllText(Pairs));
                Assert.False((bool)gui.Form.Get("button_com0comInstall_64_bit.Visible"));
                Assert.True((bool)gui.Form.Get("button_AddPair.Enabled"));
            }
        }

        /// <summary>
        /// A new pair has no ports yet, shown as "-", and becomes the selected node "1".
        /// </summary>
        [Fact]
        public void PairsAreListedAddedAndRemoved()
        {
            InstallDriverWith("PortName=COM5 PortName=COM6");
            using (GuiSession gui = OpenSerialTab())
            {
                Assert.Equal(new[] { "Virtual Port Pair 0|COM5|COM6" }, gui.Form.Pairs());
                gui.Form.Call("button_AddPair_Click");
                Assert.Equal(new[] { "Virtual Port Pair 0|COM5|COM6", "Virtual Port Pair 1|-|-" }, gui.Form.Pairs());
                Assert.Equal("1", gui.Form.Get("pairList.SelectedNode.Name"));

                // This click leads to a question: Answer gives Yes, and WaitForCall lets the
                // handler end before the list and the file are checked.
                gui.Form.Call("button_Remove_Click", false);
                gui.Form.Answer(DialogResult.Yes);
                gui.Form.WaitForCall();
                Assert.Equal(new[] { "Virtual Port Pair 0|COM5|COM6" }, gui.Form.Pairs());
                // CNCA1 is pair 1's A side; its absence from pairs.txt shows setupc removed the
                // pair, not just the GUI list.
                Assert.DoesNotContain("CNCA1", File.ReadAllText(Pairs));
            }
        }

        [Fact]
        public void ResetDropsEveryPairRemovedOutsideTheGui()
        {
            InstallDriverWith("PortName=COM5 PortName=COM6", "PortName=COM7 PortName=COM8", "PortName=COM9 PortName=COM10");
            using (GuiSession gui = OpenSerialTab())
            {
                // Pair 2 is selected before pairs 0 and 1 are removed through setupc directly, so
                // the list stays stale until Reset rereads it.
                gui.Form.SelectPair("2", true);
                Setup("remove 0");
                Setup("remove 1");
                gui.Form.Call("button_Reset_Click");
                Assert.Equal(new[] { "Virtual Port Pair 2|COM9|COM10" }, gui.Form.Pairs());
            }
        }

        [Fact]
        public void ChangesAreMarkedAppliedThroughSetupAndKeptAfterReset()
        {
            InstallDriverWith("PortName=COM5 PortName=COM6");
            using (GuiSession gui = OpenSerialTab())
            {
                // A name with a space shows red, and putting back the installed COM6 restores the
                // normal colour.
                gui.Form.Set("PortNameB.Text", "COM 8");
                Assert.Equal(Color.Red, gui.Form.Get("PortNameB.ForeColor"));
                gui.Form.Set("PortNameB.Text", "COM6");
                Assert.Equal(SystemColors.ControlText, gui.Form.Get("PortNameB.ForeColor"));

                gui.Form.Set("PortNameA.Text", "COM7");
                gui.Form.Set("EmuBrB.Checked", true);
                // Blue marks fields changed from the installed values and not yet applied.
                Assert.Equal(Color.Blue, gui.Form.Get("PortNameA.ForeColor"));
                Assert.Equal(Color.Blue, gui.Form.Get("EmuBrB.ForeColor"));
                gui.Form.Set("comboBox_USBSideBitRate.SelectedIndex", 0);
                // Apply writes the pair through setupc and also the service's SERIALPORTBITRATE,
                // where index 0 gives "9600".
                gui.Form.Call("button_Apply_Click");

                Assert.Contains("CNCA0 PortName=COM7,", File.ReadAllText(Pairs));
                Assert.Contains("CNCB0 PortName=COM6,EmuBR=yes,", File.ReadAllText(Pairs));
                Assert.Equal("9600", GetConfig(ServiceExe, "SERIALPORTBITRATE"));

                // After Reset the applied values remain, and the blue marking is gone because they
                // now match what is installed.
                gui.Form.Call("button_Reset_Click");
                Assert.Equal("COM7", gui.Form.Get("PortNameA.Text"));
                Assert.Equal(SystemColors.ControlText, gui.Form.Get("PortNameA.ForeColor"));
                Assert.True((bool)gui.Form.Get("EmuBrB.Checked"));
            }
        }

        /// <summary>
        /// The edit to pair 0 is unapplied when pair 1 is chosen. Cancel keeps pair 0 and the edit,
        /// while No drops the edit and moves to pair 1; pairs.txt still holds COM5 either way.
        /// </summary>
        [Fact]
        public void MovingTheSelectionWithUnsavedChangesAsksFirst()
        {
            InstallDriverWith("PortName=COM5 PortName=COM6", "PortName=COM7 PortName=COM8");
            using (GuiSession gui = OpenSerialTab())
            {
                gui.Form.Set("PortNameA.Text", "COM9");
                gui.Form.SelectPair("1", false);
                gui.Form.Answer(DialogResult.Cancel);
                gui.Form.WaitForCall();
                Assert.Equal("0", gui.Form.Get("pairList.SelectedNode.Name"));
                Assert.Equal("COM9", gui.Form.Get("PortNameA.Text"));

                gui.Form.SelectPair("1", false);
                gui.Form.Answer(DialogResult.No);
                gui.Form.WaitForCall();
                Assert.Equal("1", gui.Form.Get("pairList.SelectedNode.Name"));
                Assert.Equal("COM7", gui.Form.Get("PortNameA.Text"));
                Assert.Contains("CNCA0 PortName=COM5,", File.ReadAllText(Pairs));
            }
        }
    }
}
