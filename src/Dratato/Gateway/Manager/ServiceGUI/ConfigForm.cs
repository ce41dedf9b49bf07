using System;
using System.Windows.Forms;

namespace Dratato.Gateway.Manager.ServiceGUI
{
	/// <summary>
	/// The Config Log dialog: logging to file, tracing, and the log folder and file name of the
	/// service. The flags are the config's "true"/"false" text.
	/// </summary>
	public partial class ConfigForm : Form
	{
		public ConfigForm()
		{
			InitializeComponent();
		}

		public string LogToFileEnabled
		{
			get { return checkBox_LogToFile.Checked.ToString().ToLower(); }
			set { checkBox_LogToFile.Checked = value.ToUpper().Equals("TRUE"); }
		}

		public string TracingEnabled
		{
			get { return checkBox_Tracing.Checked.ToString().ToLower(); }
			set { checkBox_Tracing.Checked = value.ToUpper().Equals("TRUE"); }
		}

		public string LogPath
		{
			get { return textBox_LogPath.Text; }
			set { textBox_LogPath.Text = value; }
		}

		/// <summary>
		/// May hold {D}, {y}, {m} and {d}, which the service expands to the date.
		/// </summary>
		public string LogFileName
		{
			get { return textBox_LogFileName.Text; }
			set { textBox_LogFileName.Text = value; }
		}
	}
}
