using System;
using System.Windows.Forms;

namespace Dratato.Gateway.Manager.ServiceGUI
{
	static class Program
	{
		/// <summary>
		/// Started with "/setup" the GUI also shows the Serial tab.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm(args));
		}
	}
}
