using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SetupApp
{
	/// <summary>
	/// The virtual port pairs by pair number ("0", "1", ...), as the driver's setup program
	/// (setupc.exe) lists them, and the changes made to them through it. Values are held in upper
	/// case, as MainForm compares them.
	/// </summary>
	public class PortPairs : Dictionary<string, PortPair>
	{
		// The setup program's parameter names; PortPair keys are these in lower case.
		private static readonly string[] ParameterNames = { "PortName", "RealPortName", "EmuBR", "EmuOverrun", "PlugInMode", "ExclusiveMode", "HiddenMode" };

		private Form _owner;
		private string _directory;

		public PortPairs(Form owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Lists every pair with all its parameters; a side missing from the list stays null.
		/// </summary>
		public void Init(string directory)
		{
			_directory = Path.GetFullPath(directory);
			Clear();

			foreach (string line in Setupc("--detail-prms list").Split('\n'))
			{
				// e.g. "       CNCA0 PortName=COM98,EmuBR=no,EmuOverrun=yes"
				Match port = Regex.Match(line, @"^\s*CNC([AB])(\d+)\s*(\S*)");
				if (!port.Success)
					continue;

				PortPair pair;
				if (!TryGetValue(port.Groups[2].Value, out pair))
				{
					pair = new PortPair();
					pair.ports = new Dictionary<string, string>[2];
					Add(port.Groups[2].Value, pair);
				}

				Dictionary<string, string> parameters = new Dictionary<string, string>();
				foreach (string parameter in port.Groups[3].Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] keyValue = parameter.Split('=');
					if (keyValue.Length == 2)
						parameters[keyValue[0].ToLower()] = keyValue[1].ToUpper();
				}
				pair.ports[port.Groups[1].Value == "A" ? 0 : 1] = parameters;
			}
		}

		/// <summary>
		/// Installs a pair with default parameters and returns its number.
		/// </summary>
		public string AddPair()
		{
			List<string> before = Keys.ToList();
			Setupc("install - -");
			Init(_directory);
			return Keys.First(key => !before.Contains(key));
		}

		public void RemovePair(string key)
		{
			Setupc(string.Format("remove {0}", key));
			Init(_directory);
		}

		/// <summary>
		/// Sends the changed parameters of each side that has any, then lists the pairs again.
		/// </summary>
		public void ChangePair(string key, PortPair changes)
		{
			for (int i = 0; i < 2; i++)
			{
				if (changes.ports[i].Count > 0)
				{
					string parameters = string.Join(",", changes.ports[i].Select(p => string.Format("{0}={1}",
						ParameterNames.First(name => name.ToLower() == p.Key), p.Value)));
					Setupc(string.Format("change CNC{0}{1} {2}", i == 0 ? "A" : "B", key, parameters));
				}
			}
			Init(_directory);
		}

		/// <summary>
		/// The setup program takes "-" (the default name) or a name of letters, digits and "#";
		/// anything else would break its Key=Value,... parameter list.
		/// </summary>
		public bool IsValidName(string name)
		{
			return Regex.IsMatch(name, @"^([A-Za-z0-9#]+|-)$");
		}

		private string Setupc(string arguments)
		{
			ProcessStartInfo pi = new ProcessStartInfo(Path.Combine(_directory, "setupc.exe"), arguments);
			pi.WorkingDirectory = _directory;
			pi.UseShellExecute = false;
			pi.CreateNoWindow = true;
			pi.RedirectStandardOutput = true;
			using (Process proc = Process.Start(pi))
			{
				string output = proc.StandardOutput.ReadToEnd();
				proc.WaitForExit();
				if (proc.ExitCode != 0)
					MessageBox.Show(_owner, output, string.Format("setupc {0}", arguments), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return output;
			}
		}
	}
}
