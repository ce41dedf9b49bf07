/*
 * Windows Forms front end for a Windows service whose settings come from the service's own config
 * file through _ServiceConfig. While started, a UDP listener feeds byte buffers to Port_Log:
 * UpdateStatusBar takes the status part off the front for the status strip, and LogWindowAppend
 * shows the rest in the log box and writes it to the log file. START and STOP start or stop the
 * service, and button_STOP.Enabled serves as the running flag for the Serial tab. That tab is
 * present only with "/setup" and edits virtual port pairs held in pairs. The PortName_pair and
 * *_pair arrays (index 0 = side A, 1 = side B), filled by SerialForm_LoadData, tie its controls to
 * ports[0] and ports[1] of the pair selected in pairList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SetupApp;
using System.Configuration;
using System.Drawing;
using System.Xml;
using UDP.Diagnostics;

namespace Dratato.Gateway.Manager.ServiceGUI
{
	public partial class MainForm : Form
    {
		#region Globals

		/// <summary>
		/// Used until the config supplies SERIALPORTNAME; LoadSerialPortList is given this name to
		/// preselect in the port combo.
		/// </summary>
		private string _serialPortName = "COM99";
		/// <summary>
		/// Replaced by the configured rate only when that text parses as an integer;
		/// SetBitRateComboBox() selects from it and UpdateStatusBar() puts it in the idle status.
		/// </summary>
		private int _serialPortBitRate = 38400;
		/// <summary>
		/// These four are captured in the constructor; MainForm_Resize adds the form's growth since
		/// then to the log box and tab control sizes.
		/// </summary>
		Size MainFormInitialSize;
		Point MainFormInitialLocation;
		Size TextBoxInitialSize;
		Size TabControlInitialSize;
		/// <summary>
		/// Created in the constructor even when its file fails to load; later methods read and save
		/// through it without checking FileLoaded.
		/// </summary>
		private Configuration _ServiceConfig;
		/// <summary>
		/// Window title with the " [Vmajor.minor]" suffix added; _title_original keeps the designer
		/// text.
		/// </summary>
		private string _title;
		private string _title_original;

		/// <summary>
		/// Index 0 holds the A-side control and index 1 the B-side one, matching ports[0] and
		/// ports[1] of a PortPair. These arrays stay empty until SerialForm_LoadData fills them.
		/// </summary>
		private TextBox[] PortName_pair = new TextBox[2];
		private CheckBox[] UsePortsClass_pair = new CheckBox[2];
		private CheckBox[] EmuBr_pair = new CheckBox[2];
		private CheckBox[] EmuOverrun_pair = new CheckBox[2];
		private CheckBox[] PlugInMode_pair = new CheckBox[2];
		private CheckBox[] ExclusiveMode_pair = new CheckBox[2];
		private CheckBox[] HiddenMode_pair = new CheckBox[2];

		/// <summary>
		/// Port pairs keyed by the same string used as each pairList node's Name; replaced in
		/// SerialForm_LoadData and after a driver install, and re-read by the Reset button.
		/// </summary>
		private PortPairs pairs;
		/// <summary>
		/// Exists only while started: Run(true) creates it on first use and Run(false) stops it and
		/// sets it back to null.
		/// </summary>
		private UpdTraceListenerProvider _UDPTraceListener;
		private ProcessingState _state;

		public ProcessingState State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// The components container holds toolTip1, so disposing it releases the tooltip before the
		/// base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Globals

		#region Initialisation

        public MainForm(string[] args)
        {
			InitializeComponent();

			// Without "/setup" the Serial tab is taken out of the tab control, so
			// selectedTabChanged can never see "SERIAL" and none of the pair editing runs.
			if (!args.Contains("/setup"))
			{
                tabControl_Main.Controls.RemoveByKey("SerialTabPage");
            }

			// Captured whether or not the service config loads, and before the saved size is restored
			// below, because setting Size raises Resize, and MainForm_Resize measures its deltas from
			// these designer sizes.
			MainFormInitialSize = new Size(Size.Width, Size.Height);
			MainFormInitialLocation = new Point(Location.X, Location.Y);
			TabControlInitialSize = new Size(tabControl_Main.Size.Width, tabControl_Main.Size.Height);
			TextBoxInitialSize = new Size(textBox_Log.Size.Width, textBox_Log.Size.Height);
			// Opened by file name alone; when FileLoaded is false, only the log message in the
			// else branch runs and the form keeps its designer state.
			_ServiceConfig = new Configuration("Dratato.Gateway.Manager.Service.exe.config");
			if (_ServiceConfig.FileLoaded)
			{
				// Get the current Serial port bit rate
				int bitrate = 0;
				// If the configured text does not parse, both the field and the combo keep 38400
				// and whatever UpdateSerialTab selects later.
				if (Int32.TryParse(_ServiceConfig.SERIALPORTBITRATE, out bitrate))
				{
					_serialPortBitRate = bitrate;
					SetBitRateComboBox(_ServiceConfig.SERIALPORTBITRATE);
				}

				_serialPortName = _ServiceConfig.SERIALPORTNAME;
				// At this point comboBox_SerialPort has no items, because LoadSerialPortList has
				// not run yet, so this call returns at its empty-list check.
				SetUSBSideSerialPortComboBox(_serialPortName);

				_title_original = this.Text;
				// With version 2.5 this gives " [V2.5]" and a title of "Dratato Gateway Manager
				// Service GUI [V2.5]"; TrimEnd removes trailing spaces first so exactly one space
				// comes before the bracket.
				string ver = string.Format (" [V{0}.{1}]", Assembly.GetEntryAssembly().GetName().Version.Major, Assembly.GetEntryAssembly().GetName().Version.Minor);
				_title = string.Format ("{0}{1}", _title_original.TrimEnd(), ver);

				this.Text = _title;
				UpdateStatusBar();
				UpdateSerialTab();
                int[] WindowSettings;
                // GetWindowSettings returns null when any of the four keys is missing or is not an
                // integer; in that case the designer's CenterScreen placement stays.
                if ((WindowSettings = GetWindowSettings()) != null)
                {
                    Location = new Point(WindowSettings[0], WindowSettings[1]);
                    Size = new Size(WindowSettings[2], WindowSettings[3]);
                    WindowState = FormWindowState.Normal;
                    // Manual start position stops the form from recentring itself when shown,
                    // which would discard the restored Location.
                    StartPosition = FormStartPosition.Manual;
                    Refresh();
                }

                // Check the status of the Service, and change the Run button appropriately
                bool state = ServiceUtil.IsServiceRunning(_ServiceConfig.SERVICENAME, 30000);
                // If the service is already running, this enables STOP and starts the UDP
                // listener, just as if START had been pressed, but without calling StartService.
                Run(state);
			}
			else
			{
                // Port_Log still works here because _ServiceConfig was created above; only its
                // file failed to load.
                Port_Log("Failed to open USB Service configuration file");
            }
        }

        /// <summary>
        /// Returns {LocationX, LocationY, SizeX, SizeY} read from this program's appSettings;
        /// int.Parse throws on a missing or non-numeric key, and the catch turns any such failure
        /// into null.
        /// </summary>
        private int[] GetWindowSettings()
        {
            try
            {
                int[] WindowSettings = new int[4];
                WindowSettings[0] = int.Parse(ConfigurationManager.AppSettings["LocationX"]);
                WindowSettings[1] = int.Parse(ConfigurationManager.AppSettings["LocationY"]);
                WindowSettings[2] = int.Parse(ConfigurationManager.AppSettings["SizeX"]);
                WindowSettings[3] = int.Parse(ConfigurationManager.AppSettings["SizeY"]);

                return WindowSettings;
            }
            catch
            {
                return null;
            }
        }
		#endregion Initialisation

		#region Service Control

		/// <summary>
		/// Opens the config file belonging to the assembly that contains MainForm and returns null
		/// when the key is absent, rather than throwing.
		/// </summary>
		public static string GetConfigValue(string Key)
        {
            Assembly asm = Assembly.GetAssembly(typeof(MainForm));
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(asm.Location);

            if (config.AppSettings.Settings[Key] != null)
            {
                return config.AppSettings.Settings[Key].Value;
            }

            return null;
        }

        /// <summary>
        /// START and STOP always end up in opposite enabled states, and later code reads
        /// button_STOP.Enabled as "running". Starting clears the log and listens on TRACEPORT; the
        /// listener is built only once per start/stop cycle, so repeated starts do not add
        /// duplicate handlers.
        /// </summary>
        private bool Run(bool enabled)
        {
            bool state = false;

			button_RUN.Enabled = !enabled;
			button_STOP.Enabled = enabled;

            if (enabled)
			{
				textBox_Log.Text = "";
				if (_UDPTraceListener == null)
				{
					_UDPTraceListener = new UpdTraceListenerProvider(_ServiceConfig.TRACEPORT);
					_UDPTraceListener.DataReceivedEvent += new DataReceivedEvent(this.Port_Log);
				}
				_UDPTraceListener.StartListening();
			}
			else
			{
				if (_UDPTraceListener != null)
				{
					_UDPTraceListener.StopListening();
					// A new delegate instance still removes the handler, because delegates compare
					// equal when they share the same target and method.
					_UDPTraceListener.DataReceivedEvent -= new DataReceivedEvent(this.Port_Log);
					_UDPTraceListener = null;
				}
			}

			// Resets the status strip to the idle state (both links down) built by
			// UpdateStatusBar().
			UpdateStatusBar();

			return state;
		}

		#endregion Service Control

		#region Dynamic Menu Controls

		/// <summary>
		/// Matches the current _serialPortBitRate against the items as text, so 38400 selects index
		/// 1 of {9600, 38400, 115200}; any other rate selects index 0.
		/// </summary>
		private void SetBitRateComboBox()
		{
			int i = 0;
			foreach (string item in comboBox_USBSideBitRate.Items)
			{
				if ((_serialPortBitRate.ToString()).Equals(item))
				{
					comboBox_USBSideBitRate.SelectedIndex = i;
					return;
				}
				i++;
			}
			// If nothing matches, just plump for the first one
			comboBox_USBSideBitRate.SelectedIndex = 0;
		}

		/// <summary>
		/// Same search as the overload above, but on the configured text itself; an empty item list
		/// leaves the selection untouched and any exception is swallowed.
		/// </summary>
		private void SetBitRateComboBox(string configuredSerialBitRate)
		{
			try
			{
				if (comboBox_USBSideBitRate.Items == null || comboBox_USBSideBitRate.Items.Count == 0)
				{
					return;
				}
				int i = 0;
				foreach (string item in comboBox_USBSideBitRate.Items)
				{
					if (configuredSerialBitRate.Equals(item))
					{
						comboBox_USBSideBitRate.SelectedIndex = i;
						return;
					}
					i++;
				}
				// If nothing matches, just plump for the first one
				comboBox_USBSideBitRate.SelectedIndex = 0;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive. Changing SelectedIndex here raises
		/// comboBox_SerialPort_SelectedIndexChanged, which writes the selected name back to the
		/// service config and saves it.
		/// </summary>
		private void SetUSBSideSerialPortComboBox(string configuredSerialPortName)
		{
			try
			{
				if (comboBox_SerialPort.Items == null || comboBox_SerialPort.Items.Count == 0)
				{
					return;
				}
				int i = 0;
				foreach (string item in comboBox_SerialPort.Items)
				{
					if (configuredSerialPortName.Equals(item))
					{
						comboBox_SerialPort.SelectedIndex = i;

						return;
					}
					i++;
				}
				// If nothing matches, just plump for the first one
				comboBox_SerialPort.SelectedIndex = 0;
			}
			catch
			{
			}
		}

		#endregion Dynamic Menu Controls

		#region Window Handling

		/// <summary>
		/// For a form 100 px wider and 50 px taller than at construction, with the designer sizes
		/// the log box becomes 662x493 (562+100, 443+50) and the tab control 670x519.
		/// </summary>
		private void MainForm_Resize(object sender, EventArgs e)
		{
			Int32 xDiff;
			Int32 yDiff;

			// Work out the difference between the current size and the initial size
			xDiff = this.Size.Width - MainFormInitialSize.Width;
			yDiff = this.Size.Height - MainFormInitialSize.Height;

			// Adjust the textBox accordiungly
			textBox_Log.Size = new Size(TextBoxInitialSize.Width + xDiff, TextBoxInitialSize.Height + yDiff);
			// Adjust the Tab control accordingly
			tabControl_Main.Size = new Size(TabControlInitialSize.Width + xDiff, TabControlInitialSize.Height + yDiff);
		}

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops only the local UDP listener; the service keeps running.
            Run(false);
            // Geometry is saved only in the Normal state, so a minimised or maximised window does
            // not overwrite the last normal position and size.
            if (WindowState == FormWindowState.Normal)
            {
                string path;
                string exeName;
                path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                exeName = System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location) + ".config";
                XmlDocument doc = new XmlDocument();
                // With a null resolver, loading does not fetch any external DTDs or entities the
                // config may reference.
                doc.XmlResolver = null;
                doc.Load(Path.Combine(path, exeName));

				foreach (XmlNode child in doc.ChildNodes)
				{
					if (child.NodeType == XmlNodeType.Element && child.Name.ToUpper().Equals("CONFIGURATION"))
					{
						foreach (XmlNode node2 in child.ChildNodes)
						{
							if (node2.NodeType == XmlNodeType.Element && node2.Name.ToUpper().Equals("APPSETTINGS"))
							{
								if (node2.ChildNodes.Count > 0)
								{
									// Walking backwards lets RemoveChild drop an entry without
									// shifting the entries not yet visited; comments and other
									// non-"add" nodes are left in place.
									for (int i = node2.ChildNodes.Count - 1; i >= 0; i--)
									{
										if (node2.ChildNodes[i].Name == "add")
										{
											XmlAttribute a = node2.ChildNodes[i].Attributes["key"];
											switch (a.Value)
											{
												case "LocationX":
												case "LocationY":
												case "SizeX":
												case "SizeY":
													node2.RemoveChild(node2.ChildNodes[i]);
													break;
											}
										}
									}
								}
								// Fresh entries are appended after the old ones are removed, so
								// each key appears exactly once; these are the same keys
								// GetWindowSettings reads through
								// ConfigurationManager.AppSettings.
								node2.AppendChild(CreateAppSetting("LocationX", Location.X.ToString(), doc));
								node2.AppendChild(CreateAppSetting("LocationY", Location.Y.ToString(), doc));
								node2.AppendChild(CreateAppSetting("SizeX", Size.Width.ToString(), doc));
								node2.AppendChild(CreateAppSetting("SizeY", Size.Height.ToString(), doc));
							}
						}
					}
				}

                doc.Save(Path.Combine(path, exeName));
            }
        }

		/// <summary>
		/// Builds an &lt;add key="..." value="..."/&gt; element owned by doc; the caller still has
		/// to append it.
		/// </summary>
		private XmlNode CreateAppSetting(string key, string value, XmlDocument doc)
		{
			XmlNode node = doc.CreateElement("add");

			XmlAttribute a = doc.CreateAttribute("key");
			a.Value = key;
			node.Attributes.Append(a);

			XmlAttribute b = doc.CreateAttribute("value");
			b.Value = value;
			node.Attributes.Append(b);

			return node;
		}
		#endregion Window Handling

		#region Event Handling

		private void button_RUN_Click(object sender, EventArgs e)
		{
			// The listener is started before the service, so it is already receiving when the
			// service begins sending. UpdateSerialTab follows Run so the Serial controls lock
			// against the new STOP state.
			Run(true);
            UpdateSerialTab();
			Port_Log(string.Format("\r\n'{0}' - Starting Service", _ServiceConfig.SERVICENAME));
			// Runs on the UI thread, so the form does not respond until StartService returns.
			ServiceUtil.StartService(_ServiceConfig.SERVICENAME, 30000);
			Port_Log(string.Format("\r\n'{0}' - Started", _ServiceConfig.SERVICENAME));
		}

		private void button_STOP_Click(object sender, EventArgs e)
		{
			// The listener is closed before the service stops, so trace output sent while the
			// service shuts down does not reach the log box.
			Run(false);
            UpdateSerialTab();
            Port_Log(string.Format("\r\n'{0}' - Stopping Service", _ServiceConfig.SERVICENAME));
			ServiceUtil.StopService(_ServiceConfig.SERVICENAME, 30000);
			Port_Log(string.Format("\r\n'{0}' - Stopped", _ServiceConfig.SERVICENAME));
		}

		private void button_ClearLog_Click(object sender, EventArgs e)
		{
			// Delete the existing contents
			textBox_Log.Text = "";
		}

		private void button_Configuration_Click(object sender, EventArgs e)
		{
			// The dialog is loaded with the current logging and tracing settings; they are copied
			// back and saved only when it closes with OK.
			ConfigForm cfg = new ConfigForm();
			cfg.LogToFileEnabled = _ServiceConfig.LogEnabled;
			cfg.TracingEnabled = _ServiceConfig.TRACING;
			cfg.LogPath = _ServiceConfig.LogFilePath;
			cfg.LogFileName = _ServiceConfig.LogFileName;
			if (cfg.ShowDialog() == DialogResult.OK)
			{
				_ServiceConfig.LogEnabled = cfg.LogToFileEnabled;
				_ServiceConfig.TRACING = cfg.TracingEnabled;
				_ServiceConfig.LogFilePath = cfg.LogPath;
				_ServiceConfig.LogFileName = cfg.LogFileName;

				_ServiceConfig.Save();
			}
		}

		/// <summary>
		/// Clear Log and Config Log are shown only on the Monitor tab. The tab is found by a
		/// case-insensitive comparison of its Text, so renaming a tab changes this behaviour.
		/// </summary>
		private void selectedTabChanged(object sender, EventArgs e)
		{
			if (tabControl_Main.SelectedTab.Text.ToUpper().Equals("MONITOR"))
			{
				button_Configuration.Visible = true;
				button_ClearLog.Visible = true;
			}
			else
			{
				button_Configuration.Visible = false;
				button_ClearLog.Visible = false;
			}

			// Check if we have Nul Modem Driver installed
			if (tabControl_Main.SelectedTab.Text.ToUpper().Equals("SERIAL"))
			{
				this.UpdateSerialTab();

				// Entering the Serial tab re-reads the pairs each time, so edits made earlier and
				// not applied are replaced by the stored values.
				SerialForm_LoadData(new object(), new EventArgs());
			}
		}

        /// <summary>
        /// Sends an idle status (USB and serial both down, at the current bit rate) through the
        /// byte[] overload, so the same rendering code draws it.
        /// </summary>
        private void UpdateStatusBar()
        {
			LinkStatus ls = new LinkStatus(false, false, _serialPortBitRate);
			UpdateStatusBar(ls.GetInbandData());
		}

        /// <summary>
        /// Returns how many leading bytes of status were the status message, and Invoke marshals a
        /// call from a listener thread onto the UI thread with that same return value. When TRACING
        /// is not "TRUE" (any case), the bar turns red and 0 is returned.
        /// </summary>
        private int UpdateStatusBar(byte[] status)
        {
            int ret = 0; // Length of the Status message from the Connector Manager Service. This allows the text displayed in the Service GUI Monitor Window to contain trace messages from the Connector Proxy
			if (this.InvokeRequired)
			{
				Object[] arguments = { status };
                ret = (int)Invoke(new TraceEventDelegate(UpdateStatusBar), arguments);
            }
			else
			{
				if (_ServiceConfig.TRACING.ToUpper().Equals("TRUE"))
				{
					LinkStatus ls = new LinkStatus(status);
					ret = ls.StatusLength;

					// Each connected link adds 50: USB up and serial down gives 50 and a yellow
					// bar, both up gives 100 and a green bar.
					int percent = 0;
					if (ls.SerialConnected)
					{
						percent += 50;
					}
					if (ls.USBConnected)
					{
						percent += 50;
					}
					if (percent < 100)
					{
						toolStripProgressBar.BackColor = Color.Yellow;
						toolStripProgressBar.ForeColor = Color.Yellow;
					}
					else
					{
						toolStripProgressBar.BackColor = Color.Green;
						toolStripProgressBar.ForeColor = Color.Green;
					}
					toolStripProgressBar.Value = percent;
					toolStripStatus_USB.Text = string.Format("USB Status : {0}", ls.USBConnected ? "Connected" : "Disconnected");
					// N0 adds group separators, so 115200 is shown as "115,200bps" under an
					// English culture.
					toolStripStatus_Serial.Text = string.Format("| Serial Status : {0}", ls.SerialConnected ? string.Format("Connected - {0:N0}bps", ls.SerialBitRate) : "Disconnected");
				}
				else
				{
					toolStripProgressBar.Value = 0;
					toolStripProgressBar.BackColor = Color.Red;
					toolStripProgressBar.ForeColor = Color.Red;
					toolStripStatus_USB.Text = "Tracing DISABLED (in service)";
					toolStripStatus_Serial.Text = "";
				}
			}
			return ret;
        }

		/// <summary>
		/// Any exception, including one from Invoke or from LogWindowAppend, is swallowed, so a
		/// logging failure never reaches the listener or the caller.
		/// </summary>
		private void Port_Log(string data)
		{
			try
			{
				if (this.InvokeRequired)
				{
					Object[] arguments = { data };
					this.Invoke(new LogEvent(this.Port_Log), arguments);
				}
				else
				{
					this.LogWindowAppend(data);
				}
			}
			catch (Exception)
            {
			}
		}

		private void Port_Log(byte[] data)
		{
			try
			{
				if (this.InvokeRequired)
				{
					Object[] arguments = { data };
					this.Invoke(new StatusEvent(this.Port_Log), arguments);
				}
				else
				{
                    // For a 30-byte buffer whose first 12 bytes are status, pos is 12 and the
                    // remaining 18 bytes are logged as text; with tracing disabled pos is 0, so
                    // the whole buffer is logged.
                    int pos = UpdateStatusBar(data);
                    if (pos < data.Length)
                    {
                        // We have remaining data which was not related to the Status
                        // Log the remaining data
                        Port_Log(Encoding.Default.GetString(data, pos, data.Length - pos));
                    }
				}
			}
			catch (Exception)
            {
			}
		}

		private void LogWindowAppend(string data)
		{
			// spaceLeft is the room before MaxLength (74000). If the new text does not fit, as many
			// characters as it holds are cut from the front: 73990 held plus 20 incoming gives
			// spaceLeft = 10, so 20 are dropped and 73990 remain after the append.
			int spaceLeft = textBox_Log.MaxLength - textBox_Log.Text.Length;
			try
			{
				if (spaceLeft < data.Length)
				{
					// If the incoming text is longer than everything held, Substring throws and
					// the catch keeps the old text; MaxLength does not limit text set from code,
					// so the append below still takes place.
					textBox_Log.Text = textBox_Log.Text.Substring(data.Length);
				}
			}
			catch (Exception)
			{
			}

			textBox_Log.Text += data;

			// Placing the caret at the end and scrolling to it keeps the newest text in view.
			textBox_Log.Select(textBox_Log.Text.Length, 0);
			textBox_Log.ScrollToCaret();

			// Every piece shown in the box is also passed to the config's log file writer.
			_ServiceConfig.Log(data); // Write to the log file
		}

		#endregion Event Handling

		#region SerialTab Event Handling

		private void comboBox_SerialPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Saves as soon as the selection changes, including when code sets SelectedIndex in
			// LoadSerialPortList or SetUSBSideSerialPortComboBox.
			_ServiceConfig.SERIALPORTNAME = (string)comboBox_SerialPort.SelectedItem;
			_ServiceConfig.Save();
			_serialPortName = _ServiceConfig.SERIALPORTNAME;
		}

        /// <summary>
        /// The pair buttons depend on whether the driver is installed; the bit-rate combo is then
        /// reselected from _serialPortBitRate.
        /// </summary>
        private void UpdateSerialTab()
        {
            this.SerialTabButtonsEnable(NullModemAPI.IsInstalled());
			SetBitRateComboBox();
        }

		/// <summary>
		/// The install buttons are shown only when the driver is absent. The port combos and
		/// port-name boxes lock while STOP is enabled, so this must run after Run has set the
		/// buttons.
		/// </summary>
		private void SerialTabButtonsEnable(bool enable)
		{
			button_AddPair.Enabled = enable;
			button_Remove.Enabled = enable;
			button_Reset.Enabled = enable;
			button_com0comInstall_32_bit.Enabled = button_com0comInstall_32_bit.Visible = !enable;
			button_com0comInstall_64_bit.Enabled = button_com0comInstall_64_bit.Visible = !enable;
			button_Apply.Enabled = enable;
			comboBox_SerialPort.Enabled = !button_STOP.Enabled;
			comboBox_USBSideBitRate.Enabled = !button_STOP.Enabled;

			PortNameA.ReadOnly = button_STOP.Enabled;
			PortNameB.ReadOnly = button_STOP.Enabled;
		}

		/// <summary>
		/// The control arrays are filled on every call; pairs is replaced and the tree rebuilt only
		/// when the driver reports as installed.
		/// </summary>
		private void SerialForm_LoadData(Object sender, EventArgs e)
		{
			PortName_pair[0] = PortNameA; PortName_pair[1] = PortNameB;
			UsePortsClass_pair[0] = UsePortsClassA; UsePortsClass_pair[1] = UsePortsClassB;
			EmuBr_pair[0] = EmuBrA; EmuBr_pair[1] = EmuBrB;
			EmuOverrun_pair[0] = EmuOverrunA; EmuOverrun_pair[1] = EmuOverrunB;
			PlugInMode_pair[0] = PlugInModeA; PlugInMode_pair[1] = PlugInModeB;
			ExclusiveMode_pair[0] = ExclusiveModeA; ExclusiveMode_pair[1] = ExclusiveModeB;
			HiddenMode_pair[0] = HiddenModeA; HiddenMode_pair[1] = HiddenModeB;

			if (NullModemAPI.IsInstalled())
			{
				pairs = new PortPairs(this);
				pairs.Init(NullModemAPI.InstallDirectory);
				SerialForm_Reset();
                LoadSerialPortList(_serialPortName, GetPairedPortList());
            }
		}

        /// <summary>
        /// Returns two names per pair, side A then side B. A stored "COM#" is replaced by the
        /// realportname value; if reading that throws, "COM#" itself is listed.
        /// </summary>
        private List<string> GetPairedPortList()
        {
            List<string> ports = new List<string>();

            foreach (KeyValuePair<string, PortPair> item in pairs)
            {
                for (int i = 0; i < 2; i++)
                {
                    string name = item.Value.ports[i]["PortName".ToLower()];
                    if (name == "COM#")
                    {
                        try
                        {
                            name = item.Value.ports[i]["RealPortName".ToLower()];
                        }
                        catch
                        {
                        }
                    }
                    ports.Add(name);
                }
            }
            return ports;
        }

        /// <summary>
        /// Lists only system ports that are also null-modem ports, ordered by number: COM9, COM10
        /// and COM98 come out in that order, not in string order. A name that is just "COM" fails
        /// TryParse and is left out; a repeated number keeps its first port.
        /// </summary>
        private void LoadSerialPortList(string currentPort, List<string> nullModemPorts)
        {
			int selectedIndex = -1;
			
			string[] ports = SerialPort.GetPortNames();

			comboBox_SerialPort.Items.Clear();
			SortedDictionary<int, string> thePorts = new SortedDictionary<int, string>();
			int tmp;

			foreach (string port in ports){
                // We've got to be careful here because we want to allow ports created by com0com. 
                // We can't tell which ones are true Serial ports, only NullModem ports will be allowed in the drop down
				if (port.ToUpper().StartsWith("COM"))
				{
					// Both ports of the pair support Null Modem Emulator
                    if (nullModemPorts.Contains(port.ToUpper()) && Int32.TryParse(port.Substring(3), out tmp) && !thePorts.ContainsKey(tmp))
					{
						thePorts.Add(tmp, port);
					}
				}
			}
			foreach (KeyValuePair<int, string> keyvalue in thePorts)
			{
				comboBox_SerialPort.Items.Add(keyvalue.Value);
				if (keyvalue.Value.ToUpper().Equals(currentPort.ToUpper()))
				{
					selectedIndex = comboBox_SerialPort.Items.Count - 1;
				}
			}
			if (comboBox_SerialPort.Items.Count > 0)
			{
				// A single port is always selected; with several, the port matching currentPort
				// (case-insensitively) is selected, or none (index -1) if it is absent.
				if (comboBox_SerialPort.Items.Count == 1)
				{
					comboBox_SerialPort.SelectedIndex = 0;
				}
				else
				{
					comboBox_SerialPort.SelectedIndex = selectedIndex;
				}
			}
		}

		private void button_AddPair_Click(object sender, EventArgs e)
		{
			// Unapplied edits to the current pair are offered first; Cancel there aborts the add.
			if (!SaveChanges())
			{
				return;
			}
			try
			{
				string strKey = pairs.AddPair();

				SerialForm_Reset();
				LoadSerialPortList(_serialPortName, GetPairedPortList());

				// Assigning SelectedNode raises BeforeSelect and AfterSelect, so SaveChanges and
				// SerialForm_Reset run again and fill the controls from the new pair.
				pairList.SelectedNode = pairList.Nodes[strKey];
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// The pair is removed by the node's Name, which is the key in pairs; SerialForm_Reset then
		/// drops the stale tree node.
		/// </summary>
		private void button_Remove_Click(object sender, EventArgs e)
		{
			if (pairList.SelectedNode != null)
			{
				string msg = string.Format("Would you like to remove \"{0}\"?", pairList.SelectedNode.Text);
				DialogResult dlgResult = MessageBox.Show(this, msg, "", MessageBoxButtons.YesNo);

				if (dlgResult == DialogResult.Yes)
				{
					pairs.RemovePair(pairList.SelectedNode.Name);

					SerialForm_Reset();
					LoadSerialPortList(_serialPortName, GetPairedPortList());
				}
			}
		}

		private void button_Reset_Click(object sender, EventArgs e)
		{
			// Re-reading from the driver's install directory throws away any edits in the
			// controls.
			pairs.Init(NullModemAPI.InstallDirectory);

			SerialForm_Reset();
			LoadSerialPortList(_serialPortName, GetPairedPortList());
		}

		private void button_Apply_Click(object sender, EventArgs e)
		{
			if (pairList.SelectedNode != null)
			{
				// Only settings that differ from the stored values are sent, as built by
				// GetChanges.
				pairs.ChangePair(pairList.SelectedNode.Name, GetChanges());

				SerialForm_Reset();
				LoadSerialPortList(_serialPortName, GetPairedPortList());
			}

			// Set the serial port bit Rate
			int theSerialPortBitRate;
			// The bit rate is handled even when no pair is selected; the config is saved only when
			// the text differs from the stored SERIALPORTBITRATE.
			string strSerialPortBitRate = (string)comboBox_USBSideBitRate.SelectedItem;
			if (Int32.TryParse(strSerialPortBitRate, out theSerialPortBitRate))
			{
				_serialPortBitRate = theSerialPortBitRate;
				if (_ServiceConfig != null && !_ServiceConfig.SERIALPORTBITRATE.Equals(_serialPortBitRate.ToString()))
				{
					_ServiceConfig.SERIALPORTBITRATE = _serialPortBitRate.ToString();
					_ServiceConfig.Save();
				}
			}
        }

		private void button_com0comInstall_32_bit_Click(object sender, EventArgs e)
		{
			// Both install buttons are disabled during the run; UpdateSerialTab afterwards shows
			// or hides them again depending on whether the driver is now installed.
			button_com0comInstall_32_bit.Enabled = false;
			button_com0comInstall_64_bit.Enabled = false;
			com0comInstall(true);
			UpdateSerialTab();
		}
		private void button_com0comInstall_64_bit_Click(object sender, EventArgs e)
		{
			button_com0comInstall_32_bit.Enabled = false;
			button_com0comInstall_64_bit.Enabled = false;
			com0comInstall(false);
			UpdateSerialTab();
		}

		private void com0comInstall(bool install_32_bit)
		{
			ProcessStartInfo pi = new ProcessStartInfo();
			Process proc = null;
			if (install_32_bit)
			{
				pi.FileName = "Dratato.Gateway.Manager.Install.x86.exe";
			}
			else
			{
				pi.FileName = "Dratato.Gateway.Manager.Install.x64.exe";
			}
			pi.WorkingDirectory = ".\\";
			pi.Arguments = "/S";
			// EnvironmentVariables only takes effect with UseShellExecute false; these variables
			// are added to the installer's environment only.
			pi.UseShellExecute = false;
			pi.EnvironmentVariables.Add("CNC_INSTALL_START_MENU_SHORTCUTS", "NO");
			pi.EnvironmentVariables.Add("CNC_INSTALL_CNCA0_CNCB0_PORTS", "YES");
			pi.EnvironmentVariables.Add("CNC_INSTALL_SKIP_SETUP_PREINSTALL", "YES");

			// Stays -1 when Process.Start throws, and that is the code the failure dialog shows.
			int exitCode = -1;
			try
			{
				proc = Process.Start(pi);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				proc = null; // Ensure this remains null to avoid confusion.
			}
			if (proc != null)
			{
				// Waits on the UI thread until the installer exits.
				proc.WaitForExit();
				exitCode = proc.ExitCode;
				proc.Dispose();
			}

			if (proc != null && exitCode == 0)
			{
				if (NullModemAPI.IsInstalled() == true)
				{
					pairs = new PortPairs(this);
					pairs.Init(NullModemAPI.InstallDirectory);
					SerialForm_Reset();

					// Set default values automatically
					PortName_pair[0].Text = "COM98";
					PortName_pair[1].Text = "COM99";
					EmuOverrun_pair[0].Checked = EmuOverrun_pair[1].Checked = true;
					ExclusiveMode_pair[0].Checked = ExclusiveMode_pair[1].Checked = true;
					button_Apply_Click(new object(), new EventArgs());

					LoadSerialPortList(_serialPortName, GetPairedPortList());
				}
			}
			else
			{
				string targetArchitecture = install_32_bit ? "32" : "64";
				MessageBox.Show(string.Format("Failed to install Serial Driver Pair.\r\n{0} Bit Driver Installer returned Error Code = {1}", targetArchitecture, exitCode), "Virtual Port Pair Installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Collects, for both sides, only the settings that differ from the selected pair's stored
        /// values; if nothing differs, IsEmpty is true.
        /// </summary>
        private PortPair GetChanges()
        {
            PortPair portChanges = new PortPair();

            for (int i = 0; i < 2; i++)
            {
                PortName_GetChanges(i, ref portChanges);
                ForEachControlPair_GetChanges(i, ref portChanges, EmuBr_pair);
                ForEachControlPair_GetChanges(i, ref portChanges, EmuOverrun_pair);
                ForEachControlPair_GetChanges(i, ref portChanges, PlugInMode_pair);
                ForEachControlPair_GetChanges(i, ref portChanges, ExclusiveMode_pair);
                ForEachControlPair_GetChanges(i, ref portChanges, HiddenMode_pair);
            }

            return portChanges;
        }

        /// <summary>
        /// Returns false only when the user chooses Cancel. No selection, no changes, Yes (apply,
        /// then rebuild) and No (discard) all return true.
        /// </summary>
        private bool SaveChanges()
        {
            if (pairList.SelectedNode == null)
            {
                return true;
            }
            PortPair portChanges = GetChanges();

            if (!portChanges.IsEmpty())
            {
                string msg = string.Format("The parameters of \"{0}\" were changed.\nWould you like to apply the changes?", pairList.SelectedNode.Text);
                DialogResult dlgResult = MessageBox.Show(this, msg, "Apply", MessageBoxButtons.YesNoCancel);

                if (dlgResult == DialogResult.Cancel)
                {
                    return false;
                }

                if (dlgResult == DialogResult.Yes)
                {
                    pairs.ChangePair(pairList.SelectedNode.Name, portChanges);

                    SerialForm_Reset();
					LoadSerialPortList(_serialPortName, GetPairedPortList());
				}
            }

            return true;
        }

        /// <summary>
        /// Brings the tree in line with pairs: nodes whose key has gone, or whose pair lacks a
        /// port, are removed; complete new pairs are added; each pair gets its two port children
        /// rebuilt. After that the side A/B controls are reloaded from the selected pair.
        /// </summary>
        private void SerialForm_Reset()
        {
            pairList.BeginUpdate();

            // Iterates over a copy so nodes can be removed during the loop.
            foreach (TreeNode node in pairList.Nodes.Cast<TreeNode>().ToList())
            {
                if (!pairs.ContainsKey(node.Name) || pairs[node.Name].ports[0] == null || pairs[node.Name].ports[1] == null)
                {
                    pairList.Nodes.Remove(node);
                }
            }

            foreach (KeyValuePair<string, PortPair> item in pairs)
            {
                if (item.Value.ports[0] != null && item.Value.ports[1] != null)
                {
                    bool pairShown;
                    TreeNode node;

                    if (pairList.Nodes.ContainsKey(item.Key))
                    {
                        node = pairList.Nodes[item.Key];
                        // An existing node keeps its expanded state; a newly added node starts
                        // expanded.
                        pairShown = node.IsExpanded;
                    }
                    else
                    {
                        node = pairList.Nodes.Add(item.Key, string.Format("Virtual Port Pair {0}", item.Key));
                        pairShown = true;
                    }

                    bool[] portShown = new bool[2];

                    for (int i = 0; i < 2; i++)
                    {
                        try
                        {
                            // A new node has no children yet, so the index throws and that port
                            // counts as collapsed.
                            portShown[i] = node.Nodes[i].IsExpanded;
                        }
                        catch (Exception)
                        {
                            portShown[i] = false;
                        }   
                    }

                    node.Nodes.Clear();

                    for (int i = 0; i < 2; i++)
                    {
                        TreeNode node2;

                        try
                        {
                            string name = item.Value.ports[i]["PortName".ToLower()];
                            if (name == "COM#")
                            {
                                try
                                {
                                    name = item.Value.ports[i]["RealPortName".ToLower()];
                                }
                                catch
                                {
                                }
                            }
                            node2 = node.Nodes.Add(name);
                        }
                        catch (Exception)
                        {
                            // When reading the name throws, the child shows "CNCA<key>" or
                            // "CNCB<key>" instead.
                            node2 = node.Nodes.Add(string.Format("CNC{0}{1}", (i == 0 ? "A" : "B"), item.Key));
                        }

                        if (portShown[i])
                        {
                            node2.Expand();
                        }
                    }

                    if (pairShown)
                    {
                        node.Expand();
                    }
                }
            }

            if (pairList.SelectedNode == null)
            {
                try
                {
                    // This assignment raises AfterSelect, so SerialForm_Reset runs once more,
                    // nested, now with a node selected; with an empty tree the index throws and
                    // the selection stays null.
                    pairList.SelectedNode = pairList.Nodes[0];
                }
                catch (Exception)
                {
                }
            }

            pairList.EndUpdate();

            picturePinMap.Invalidate();

            for (int i = 0; i < 2; i++)
            {
				ForEachControlPair_Reset(i);
            }
        }

		/// <summary>
		/// The port name and its Ports-class box are loaded first, then the five option checkboxes
		/// for side i.
		/// </summary>
		private void ForEachControlPair_Reset(int i)
		{
			PortName_Reset(i);
			Control_Reset(i, EmuBr_pair);
			Control_Reset(i, EmuOverrun_pair);
			Control_Reset(i, PlugInMode_pair);
			Control_Reset(i, ExclusiveMode_pair);
			Control_Reset(i, HiddenMode_pair);
		}

		private void ForEachControlPair_Init()
		{

		}

		/// <summary>
		/// The key is the lowercased control name without its side letter: "PlugInModeB" gives
		/// "pluginmode". The value is recorded only when the "YES"/"NO" text differs from the
		/// stored one; any exception, such as no selected node, skips that setting.
		/// </summary>
		private void ForEachControlPair_GetChanges(int i, ref PortPair portChanges, CheckBox[] _pair)
		{
			try
			{
				string key = _pair[i].Name.ToLower().Substring(0, _pair[i].Name.Length - 1);
				string value = GetControlValue(_pair[i]).ToUpper();
				if (pairs[pairList.SelectedNode.Name].ports[i][key] != value)
				{
					portChanges.ports[i][key] = value;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Setting Checked raises CheckedChanged, which may colour the box, so ForeColor is reset
		/// afterwards. On any exception the checkbox keeps its state and colour.
		/// </summary>
		private void Control_Reset(int i, CheckBox[] _pair)
		{
			try
			{
				string key = _pair[i].Name.ToLower().Substring(0, _pair[i].Name.Length - 1);
				string value = pairs[pairList.SelectedNode.Name].ports[i][key].ToUpper();
				SetControlValue(_pair[i], value);
				_pair[i].ForeColor = SystemColors.ControlText;
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Setting Text and Checked fire their change handlers, and the Ports-class handler may
		/// rewrite the text; the final PortName_Changed recomputes colours and Enabled from the end
		/// result.
		/// </summary>
		private void PortName_Reset(int i)
		{
			string currentName;
			bool currentEnabled;
			bool currentChecked;

			PortName_GetCurrent(i, out currentName, out currentEnabled, out currentChecked);
			PortName_pair[i].Text = currentName;
			PortName_pair[i].Enabled = currentEnabled;
			UsePortsClass_pair[i].Checked = currentChecked;
			PortName_Changed(i);
		}
		/// <summary>
		/// A stored portname of "COM#" gives checked = true, with the name taken from realportname
		/// and enabled = true, or "" and enabled = false if that lookup throws. Any other stored
		/// name gives unchecked and enabled. Any failure, such as no selection, gives "", unchecked
		/// and enabled.
		/// </summary>
		private void PortName_GetCurrent(int i, out string _name, out bool _enabled, out bool _checked)
		{
			try
			{
				_name = pairs[pairList.SelectedNode.Name].ports[i]["PortName".ToLower()];
				if (_name.ToUpper() == "COM#")
				{
					_checked = true;
					try
					{
						_name = pairs[pairList.SelectedNode.Name].ports[i]["RealPortName".ToLower()];
						_enabled = true;
					}
					catch (Exception)
					{
						_name = "";
						_enabled = false;
					}
				}
				else
				{
					_checked = false;
					_enabled = true;
				}
			}
			catch (Exception)
			{
				_checked = false;
				_name = "";
				_enabled = true;
			}
		}

		/// <summary>
		/// A typed name different from the stored one is blue when pairs.IsValidName accepts it and
		/// red otherwise. The box stays editable unless Ports class is ticked on a port that is not
		/// stored as "COM#" with a readable realportname.
		/// </summary>
		private void PortName_Changed(int i)
		{
			string currentName;
			bool currentEnabled;
			bool currentChecked;
			PortName_GetCurrent(i, out currentName, out currentEnabled, out currentChecked);

			string typedName = PortName_pair[i].Text.ToUpper();
			if (currentName != typedName)
			{
				PortName_pair[i].ForeColor = pairs.IsValidName(typedName) ? Color.Blue : Color.Red;
			}
			else
			{
				PortName_pair[i].ForeColor = SystemColors.ControlText;
			}
			if (currentChecked != UsePortsClass_pair[i].Checked)
			{
				UsePortsClass_pair[i].ForeColor = Color.Blue;
			}
			else
			{
				UsePortsClass_pair[i].ForeColor = SystemColors.ControlText;
			}
			PortName_pair[i].Enabled = !UsePortsClass_pair[i].Checked || (currentChecked && currentEnabled);
		}

		/// <summary>
		/// Ticked and stored as COM#: writes realportname if the typed name differs. Ticked but
		/// stored plain: writes portname "COM#" and ignores the typed text. Unticked and stored as
		/// COM#: always writes the typed portname. Unticked and plain: writes it only if it
		/// differs.
		/// </summary>
		private void PortName_GetChanges(int i, ref PortPair portChanges)
		{
			string currentName;
			bool currentEnabled;
			bool currentChecked;
			PortName_GetCurrent(i, out currentName, out currentEnabled, out currentChecked);

			string typedName = PortName_pair[i].Text.ToUpper();
			if (UsePortsClass_pair[i].Checked)
			{
				if (currentChecked)
				{
					if (currentName != typedName)
					{
						portChanges.ports[i]["RealPortName".ToLower()] = typedName;
					}
				}
				else
				{
					portChanges.ports[i]["PortName".ToLower()] = "COM#";
				}
			}
			else
			{
				if (currentChecked)
				{
					portChanges.ports[i]["PortName".ToLower()] = typedName;
				}
				else if (currentName != typedName)
				{
					portChanges.ports[i]["PortName".ToLower()] = typedName;
				}
			}
		}

		private void pairList_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Cancelling keeps the current node selected, along with its unapplied edits.
			if (!SaveChanges())
			{
				e.Cancel = true;
			}
		}

		private void pairList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SerialForm_Reset();
		}

		private void PortNameA_TextChanged(object sender, EventArgs e)
		{
			// While the service is marked running, any text change is reverted to the stored name;
			// otherwise only the colours and Enabled state are updated.
			if (!button_STOP.Enabled)
			{
				PortName_Changed(0);
			}
			else
			{
				PortName_Reset(0);
			}
		}

		private void PortNameB_TextChanged(object sender, EventArgs e)
		{
			if (!button_STOP.Enabled)
			{
				PortName_Changed(1);
			}
			else
			{
				PortName_Reset(1);
			}
		}

		/// <summary>
		/// "YES" and "NO" are the text forms stored per port setting and compared in the change
		/// checks.
		/// </summary>
		private string GetControlValue(CheckBox control)
		{
			return control.Checked ? "YES" : "NO";
		}

		private void SetControlValue(CheckBox control, string value)
		{
			// Any text other than "YES" (in any case) unchecks the box.
			control.Checked = value.ToUpper() == "YES";
		}

		/// <summary>
		/// Blue when the box differs from the stored value for side i; the default colour
		/// otherwise, including when the lookup throws, for example with no pair selected.
		/// </summary>
		private void CheckBox_Changed(int i, CheckBox[] _pair)
		{
			try
			{
				string key = _pair[i].Name.ToLower().Substring(0, _pair[i].Name.Length - 1);
				string value = GetControlValue(_pair[i]).ToUpper();
				if (pairs[pairList.SelectedNode.Name].ports[i][key] != value)
				{
					_pair[i].ForeColor = Color.Blue;
					return;
				}
			}
			catch (Exception)
			{
			}
			_pair[i].ForeColor = SystemColors.ControlText;
		}

		private void UsePortsClass_Changed(int i)
		{
			string currentName;
			bool currentEnabled;
			bool currentChecked;
			PortName_GetCurrent(i, out currentName, out currentEnabled, out currentChecked);

			// Ticking Ports class on a port not stored as "COM#" clears the name box. Otherwise
			// the stored name is restored, with "-" shown when unticking leaves it empty. Setting
			// Text also fires TextChanged.
			if (currentChecked || !UsePortsClass_pair[i].Checked)
			{
				if (!UsePortsClass_pair[i].Checked && currentName == "")
				{
					PortName_pair[i].Text = "-";
				}
				else
				{
					PortName_pair[i].Text = currentName;
				}
			}
			else
			{
				PortName_pair[i].Text = "";
			}

			PortName_Changed(i);
		}

		private void UsePortsClassA_CheckedChanged(object sender, EventArgs e)
		{
			UsePortsClass_Changed(0);
		}

		private void UsePortsClassB_CheckedChanged(object sender, EventArgs e)
		{
			UsePortsClass_Changed(1);
		}

		/// <summary>
		/// Each A/B handler passes side 0 or 1 together with its control array; the key comes from
		/// the control's own name in CheckBox_Changed.
		/// </summary>
		private void EmuBrA_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(0, EmuBr_pair);
		}
		private void EmuBrB_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(1, EmuBr_pair);
		}

		private void EmuOverrunA_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(0, EmuOverrun_pair);
		}
		private void EmuOverrunB_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(1, EmuOverrun_pair);
		}

		private void PlugInModeA_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(0, PlugInMode_pair);
		}
		private void PlugInModeB_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(1, PlugInMode_pair);
		}

		private void ExclusiveModeA_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(0, ExclusiveMode_pair);
		}
		private void ExclusiveModeB_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(1, ExclusiveMode_pair);
		}

		private void HiddenModeA_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(0, HiddenMode_pair);
		}
		private void HiddenModeB_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox_Changed(1, HiddenMode_pair);
		}

		#endregion // Serial Tab Event Handling
	}
}
