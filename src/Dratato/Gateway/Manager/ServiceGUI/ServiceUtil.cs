using System;
using System.Diagnostics;
using System.Threading;

namespace Dratato.Gateway.Manager.ServiceGUI
{
	/// <summary>
	/// Starts, stops and queries the service through the Service Control Manager's command-line
	/// client "sc", and waits up to the given timeout for the wanted state.
	/// </summary>
	public static class ServiceUtil
	{
		public static bool IsServiceRunning(string serviceName, int timeoutMilliseconds)
		{
			return Sc("query", serviceName, timeoutMilliseconds).Contains("RUNNING");
		}

		public static void StartService(string serviceName, int timeoutMilliseconds)
		{
			Sc("start", serviceName, timeoutMilliseconds);
			WaitForState(serviceName, "RUNNING", timeoutMilliseconds);
		}

		public static void StopService(string serviceName, int timeoutMilliseconds)
		{
			Sc("stop", serviceName, timeoutMilliseconds);
			WaitForState(serviceName, "STOPPED", timeoutMilliseconds);
		}

		private static void WaitForState(string serviceName, string state, int timeoutMilliseconds)
		{
			Stopwatch waited = Stopwatch.StartNew();
			while (!Sc("query", serviceName, timeoutMilliseconds).Contains(state) && waited.ElapsedMilliseconds < timeoutMilliseconds)
			{
				Thread.Sleep(250);
			}
		}

		/// <summary>
		/// Returns what sc printed, or an empty text when it could not be run.
		/// </summary>
		private static string Sc(string command, string serviceName, int timeoutMilliseconds)
		{
			try
			{
				ProcessStartInfo pi = new ProcessStartInfo("sc", string.Format("{0} \"{1}\"", command, serviceName));
				pi.UseShellExecute = false;
				pi.CreateNoWindow = true;
				pi.RedirectStandardOutput = true;
				using (Process proc = Process.Start(pi))
				{
					string output = proc.StandardOutput.ReadToEnd();
					proc.WaitForExit(timeoutMilliseconds);
					return output;
				}
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}
	}
}
