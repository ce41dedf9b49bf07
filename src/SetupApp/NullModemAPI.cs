using System.IO;
using Dratato.Gateway.Manager.ServiceGUI;

namespace SetupApp
{
	/// <summary>
	/// Where the null-modem driver's command-line setup program (setupc.exe) lives, as the GUI's
	/// own config names it, and whether the driver is installed there.
	/// </summary>
	public static class NullModemAPI
	{
		public static string InstallDirectory
		{
			get { return MainForm.GetConfigValue("NULLMODEMINSTALLDIRECTORY"); }
		}

		public static bool IsInstalled()
		{
			return File.Exists(Path.Combine(InstallDirectory, "setupc.exe"));
		}
	}
}
