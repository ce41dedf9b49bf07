namespace Dratato.Gateway.Manager.ServiceGUI
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.button_RUN = new System.Windows.Forms.Button();
			this.button_STOP = new System.Windows.Forms.Button();
			this.textBox_Log = new System.Windows.Forms.TextBox();
			this.button_ClearLog = new System.Windows.Forms.Button();
			this.button_Configuration = new System.Windows.Forms.Button();
			this.tabControl_Main = new System.Windows.Forms.TabControl();
			this.MonitorTabPage = new System.Windows.Forms.TabPage();
			this.SerialTabPage = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox_USBSideBitRate = new System.Windows.Forms.ComboBox();
			this.button_com0comInstall_64_bit = new System.Windows.Forms.Button();
			this.UsePortsClassA = new System.Windows.Forms.CheckBox();
			this.UsePortsClassB = new System.Windows.Forms.CheckBox();
			this.HiddenModeA = new System.Windows.Forms.CheckBox();
			this.HiddenModeB = new System.Windows.Forms.CheckBox();
			this.pinNameB_OPEN = new System.Windows.Forms.Label();
			this.pinNameB_OUT1 = new System.Windows.Forms.Label();
			this.pinNameB_OUT2 = new System.Windows.Forms.Label();
			this.pinNameB_RI = new System.Windows.Forms.Label();
			this.pinNameB_CTS = new System.Windows.Forms.Label();
			this.pinNameB_RTS = new System.Windows.Forms.Label();
			this.pinNameB_DCD = new System.Windows.Forms.Label();
			this.pinNameB_DSR = new System.Windows.Forms.Label();
			this.pinNameB_TX = new System.Windows.Forms.Label();
			this.pinNameB_DTR = new System.Windows.Forms.Label();
			this.pinNameB_RX = new System.Windows.Forms.Label();
			this.pinNameA_OPEN = new System.Windows.Forms.Label();
			this.pinNameA_OUT1 = new System.Windows.Forms.Label();
			this.pinNameA_OUT2 = new System.Windows.Forms.Label();
			this.pinNameA_RI = new System.Windows.Forms.Label();
			this.pinNameA_CTS = new System.Windows.Forms.Label();
			this.pinNameA_RTS = new System.Windows.Forms.Label();
			this.pinNameA_DCD = new System.Windows.Forms.Label();
			this.pinNameA_DSR = new System.Windows.Forms.Label();
			this.pinNameA_TX = new System.Windows.Forms.Label();
			this.pinNameA_DTR = new System.Windows.Forms.Label();
			this.pinNameA_RX = new System.Windows.Forms.Label();
			this.ExclusiveModeA = new System.Windows.Forms.CheckBox();
			this.PlugInModeA = new System.Windows.Forms.CheckBox();
			this.EmuOverrunA = new System.Windows.Forms.CheckBox();
			this.EmuBrA = new System.Windows.Forms.CheckBox();
			this.ExclusiveModeB = new System.Windows.Forms.CheckBox();
			this.PlugInModeB = new System.Windows.Forms.CheckBox();
			this.EmuOverrunB = new System.Windows.Forms.CheckBox();
			this.EmuBrB = new System.Windows.Forms.CheckBox();
			this.pairList = new System.Windows.Forms.TreeView();
			this.PortNameB = new System.Windows.Forms.TextBox();
			this.PortNameA = new System.Windows.Forms.TextBox();
			this.pinNameON = new System.Windows.Forms.Label();
			this.picturePinMap = new System.Windows.Forms.PictureBox();
			this.button_com0comInstall_32_bit = new System.Windows.Forms.Button();
			this.button_Reset = new System.Windows.Forms.Button();
			this.button_Apply = new System.Windows.Forms.Button();
			this.button_Remove = new System.Windows.Forms.Button();
			this.button_AddPair = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_SerialPort = new System.Windows.Forms.ComboBox();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripStatus_USB = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatus_Serial = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl_Main.SuspendLayout();
			this.MonitorTabPage.SuspendLayout();
			this.SerialTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picturePinMap)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_RUN
			// 
			this.button_RUN.Location = new System.Drawing.Point(12, 12);
			this.button_RUN.Name = "button_RUN";
			this.button_RUN.Size = new System.Drawing.Size(75, 23);
			this.button_RUN.TabIndex = 0;
			this.button_RUN.Text = "START";
			this.button_RUN.UseVisualStyleBackColor = true;
			this.button_RUN.Click += new System.EventHandler(this.button_RUN_Click);
			// 
			// button_STOP
			// 
			this.button_STOP.Enabled = false;
			this.button_STOP.Location = new System.Drawing.Point(93, 12);
			this.button_STOP.Name = "button_STOP";
			this.button_STOP.Size = new System.Drawing.Size(75, 23);
			this.button_STOP.TabIndex = 1;
			this.button_STOP.Text = "STOP";
			this.button_STOP.UseVisualStyleBackColor = true;
			this.button_STOP.Click += new System.EventHandler(this.button_STOP_Click);
			// 
			// textBox_Log
			// 
			this.textBox_Log.BackColor = System.Drawing.SystemColors.Window;
			this.textBox_Log.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.textBox_Log.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Log.Location = new System.Drawing.Point(0, 0);
			this.textBox_Log.MaxLength = 74000;
			this.textBox_Log.Multiline = true;
			this.textBox_Log.Name = "textBox_Log";
			this.textBox_Log.ReadOnly = true;
			this.textBox_Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox_Log.Size = new System.Drawing.Size(562, 443);
			this.textBox_Log.TabIndex = 2;
			this.textBox_Log.WordWrap = false;
			// 
			// button_ClearLog
			// 
			this.button_ClearLog.Location = new System.Drawing.Point(503, 12);
			this.button_ClearLog.Name = "button_ClearLog";
			this.button_ClearLog.Size = new System.Drawing.Size(75, 23);
			this.button_ClearLog.TabIndex = 5;
			this.button_ClearLog.Text = "Clear Log";
			this.button_ClearLog.UseVisualStyleBackColor = true;
			this.button_ClearLog.Click += new System.EventHandler(this.button_ClearLog_Click);
			// 
			// button_Configuration
			// 
			this.button_Configuration.Location = new System.Drawing.Point(422, 12);
			this.button_Configuration.Name = "button_Configuration";
			this.button_Configuration.Size = new System.Drawing.Size(75, 23);
			this.button_Configuration.TabIndex = 9;
			this.button_Configuration.Text = "Config Log";
			this.button_Configuration.UseVisualStyleBackColor = true;
			this.button_Configuration.Click += new System.EventHandler(this.button_Configuration_Click);
			// 
			// tabControl_Main
			// 
			this.tabControl_Main.Controls.Add(this.MonitorTabPage);
			this.tabControl_Main.Controls.Add(this.SerialTabPage);
			this.tabControl_Main.Location = new System.Drawing.Point(12, 41);
			this.tabControl_Main.Name = "tabControl_Main";
			this.tabControl_Main.SelectedIndex = 0;
			this.tabControl_Main.Size = new System.Drawing.Size(570, 469);
			this.tabControl_Main.TabIndex = 10;
			this.tabControl_Main.SelectedIndexChanged += new System.EventHandler(this.selectedTabChanged);
			// 
			// MonitorTabPage
			// 
			this.MonitorTabPage.Controls.Add(this.textBox_Log);
			this.MonitorTabPage.Location = new System.Drawing.Point(4, 22);
			this.MonitorTabPage.Name = "MonitorTabPage";
			this.MonitorTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.MonitorTabPage.Size = new System.Drawing.Size(562, 443);
			this.MonitorTabPage.TabIndex = 0;
			this.MonitorTabPage.Text = "Monitor";
			this.MonitorTabPage.UseVisualStyleBackColor = true;
			// 
			// SerialTabPage
			// 
			this.SerialTabPage.BackColor = System.Drawing.Color.Transparent;
			this.SerialTabPage.Controls.Add(this.label3);
			this.SerialTabPage.Controls.Add(this.comboBox_USBSideBitRate);
			this.SerialTabPage.Controls.Add(this.button_com0comInstall_64_bit);
			this.SerialTabPage.Controls.Add(this.UsePortsClassA);
			this.SerialTabPage.Controls.Add(this.UsePortsClassB);
			this.SerialTabPage.Controls.Add(this.HiddenModeA);
			this.SerialTabPage.Controls.Add(this.HiddenModeB);
			this.SerialTabPage.Controls.Add(this.pinNameB_OPEN);
			this.SerialTabPage.Controls.Add(this.pinNameB_OUT1);
			this.SerialTabPage.Controls.Add(this.pinNameB_OUT2);
			this.SerialTabPage.Controls.Add(this.pinNameB_RI);
			this.SerialTabPage.Controls.Add(this.pinNameB_CTS);
			this.SerialTabPage.Controls.Add(this.pinNameB_RTS);
			this.SerialTabPage.Controls.Add(this.pinNameB_DCD);
			this.SerialTabPage.Controls.Add(this.pinNameB_DSR);
			this.SerialTabPage.Controls.Add(this.pinNameB_TX);
			this.SerialTabPage.Controls.Add(this.pinNameB_DTR);
			this.SerialTabPage.Controls.Add(this.pinNameB_RX);
			this.SerialTabPage.Controls.Add(this.pinNameA_OPEN);
			this.SerialTabPage.Controls.Add(this.pinNameA_OUT1);
			this.SerialTabPage.Controls.Add(this.pinNameA_OUT2);
			this.SerialTabPage.Controls.Add(this.pinNameA_RI);
			this.SerialTabPage.Controls.Add(this.pinNameA_CTS);
			this.SerialTabPage.Controls.Add(this.pinNameA_RTS);
			this.SerialTabPage.Controls.Add(this.pinNameA_DCD);
			this.SerialTabPage.Controls.Add(this.pinNameA_DSR);
			this.SerialTabPage.Controls.Add(this.pinNameA_TX);
			this.SerialTabPage.Controls.Add(this.pinNameA_DTR);
			this.SerialTabPage.Controls.Add(this.pinNameA_RX);
			this.SerialTabPage.Controls.Add(this.ExclusiveModeA);
			this.SerialTabPage.Controls.Add(this.PlugInModeA);
			this.SerialTabPage.Controls.Add(this.EmuOverrunA);
			this.SerialTabPage.Controls.Add(this.EmuBrA);
			this.SerialTabPage.Controls.Add(this.ExclusiveModeB);
			this.SerialTabPage.Controls.Add(this.PlugInModeB);
			this.SerialTabPage.Controls.Add(this.EmuOverrunB);
			this.SerialTabPage.Controls.Add(this.EmuBrB);
			this.SerialTabPage.Controls.Add(this.pairList);
			this.SerialTabPage.Controls.Add(this.PortNameB);
			this.SerialTabPage.Controls.Add(this.PortNameA);
			this.SerialTabPage.Controls.Add(this.pinNameON);
			this.SerialTabPage.Controls.Add(this.picturePinMap);
			this.SerialTabPage.Controls.Add(this.button_com0comInstall_32_bit);
			this.SerialTabPage.Controls.Add(this.button_Reset);
			this.SerialTabPage.Controls.Add(this.button_Apply);
			this.SerialTabPage.Controls.Add(this.button_Remove);
			this.SerialTabPage.Controls.Add(this.button_AddPair);
			this.SerialTabPage.Controls.Add(this.label1);
			this.SerialTabPage.Controls.Add(this.comboBox_SerialPort);
			this.SerialTabPage.Location = new System.Drawing.Point(4, 22);
			this.SerialTabPage.Name = "SerialTabPage";
			this.SerialTabPage.Size = new System.Drawing.Size(562, 443);
			this.SerialTabPage.TabIndex = 2;
			this.SerialTabPage.Text = "Serial";
			this.SerialTabPage.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(304, 184);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(92, 13);
			this.label3.TabIndex = 100;
			this.label3.Text = "USB side Bit Rate";
			// 
			// comboBox_USBSideBitRate
			// 
			this.comboBox_USBSideBitRate.FormattingEnabled = true;
			this.comboBox_USBSideBitRate.Items.AddRange(new object[] {
			"9600",
			"38400",
			"115200"});
			this.comboBox_USBSideBitRate.Location = new System.Drawing.Point(412, 181);
			this.comboBox_USBSideBitRate.Name = "comboBox_USBSideBitRate";
			this.comboBox_USBSideBitRate.Size = new System.Drawing.Size(76, 21);
			this.comboBox_USBSideBitRate.TabIndex = 101;
			this.toolTip1.SetToolTip(this.comboBox_USBSideBitRate, "This is the bit rate the USB device uses to send data to the paired port.");
			// 
			// button_com0comInstall_64_bit
			// 
			this.button_com0comInstall_64_bit.Location = new System.Drawing.Point(397, 345);
			this.button_com0comInstall_64_bit.Name = "button_com0comInstall_64_bit";
			this.button_com0comInstall_64_bit.Size = new System.Drawing.Size(75, 23);
			this.button_com0comInstall_64_bit.TabIndex = 99;
			this.button_com0comInstall_64_bit.Text = "Install 64 bit";
			this.button_com0comInstall_64_bit.UseVisualStyleBackColor = true;
			this.button_com0comInstall_64_bit.Visible = false;
			this.button_com0comInstall_64_bit.Click += new System.EventHandler(this.button_com0comInstall_64_bit_Click);
			// 
			// UsePortsClassA
			// 
			this.UsePortsClassA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.UsePortsClassA.Location = new System.Drawing.Point(220, 71);
			this.UsePortsClassA.Margin = new System.Windows.Forms.Padding(2);
			this.UsePortsClassA.Name = "UsePortsClassA";
			this.UsePortsClassA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.UsePortsClassA.Size = new System.Drawing.Size(135, 17);
			this.UsePortsClassA.TabIndex = 98;
			this.UsePortsClassA.Text = "use Ports class";
			this.UsePortsClassA.UseVisualStyleBackColor = true;
			this.UsePortsClassA.CheckedChanged += new System.EventHandler(this.UsePortsClassA_CheckedChanged);
			// 
			// UsePortsClassB
			// 
			this.UsePortsClassB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.UsePortsClassB.Location = new System.Drawing.Point(359, 71);
			this.UsePortsClassB.Margin = new System.Windows.Forms.Padding(2);
			this.UsePortsClassB.Name = "UsePortsClassB";
			this.UsePortsClassB.Size = new System.Drawing.Size(135, 17);
			this.UsePortsClassB.TabIndex = 97;
			this.UsePortsClassB.Text = "use Ports class";
			this.UsePortsClassB.UseVisualStyleBackColor = true;
			this.UsePortsClassB.CheckedChanged += new System.EventHandler(this.UsePortsClassB_CheckedChanged);
			// 
			// HiddenModeA
			// 
			this.HiddenModeA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.HiddenModeA.Location = new System.Drawing.Point(220, 150);
			this.HiddenModeA.Margin = new System.Windows.Forms.Padding(2);
			this.HiddenModeA.Name = "HiddenModeA";
			this.HiddenModeA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.HiddenModeA.Size = new System.Drawing.Size(135, 17);
			this.HiddenModeA.TabIndex = 96;
			this.HiddenModeA.Text = "enable hidden mode";
			this.HiddenModeA.UseVisualStyleBackColor = true;
			this.HiddenModeA.CheckedChanged += new System.EventHandler(this.HiddenModeA_CheckedChanged);
			// 
			// HiddenModeB
			// 
			this.HiddenModeB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.HiddenModeB.Location = new System.Drawing.Point(359, 150);
			this.HiddenModeB.Margin = new System.Windows.Forms.Padding(2);
			this.HiddenModeB.Name = "HiddenModeB";
			this.HiddenModeB.Size = new System.Drawing.Size(135, 17);
			this.HiddenModeB.TabIndex = 95;
			this.HiddenModeB.Text = "enable hidden mode";
			this.HiddenModeB.UseVisualStyleBackColor = true;
			this.HiddenModeB.CheckedChanged += new System.EventHandler(this.HiddenModeB_CheckedChanged);
			// 
			// pinNameB_OPEN
			// 
			this.pinNameB_OPEN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_OPEN.Location = new System.Drawing.Point(450, 335);
			this.pinNameB_OPEN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_OPEN.Name = "pinNameB_OPEN";
			this.pinNameB_OPEN.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_OPEN.TabIndex = 94;
			this.pinNameB_OPEN.Text = "OPEN";
			this.pinNameB_OPEN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_OPEN.Visible = false;
			// 
			// pinNameB_OUT1
			// 
			this.pinNameB_OUT1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_OUT1.Location = new System.Drawing.Point(450, 303);
			this.pinNameB_OUT1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_OUT1.Name = "pinNameB_OUT1";
			this.pinNameB_OUT1.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_OUT1.TabIndex = 92;
			this.pinNameB_OUT1.Text = "OUT1";
			this.pinNameB_OUT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_OUT1.Visible = false;
			// 
			// pinNameB_OUT2
			// 
			this.pinNameB_OUT2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_OUT2.Location = new System.Drawing.Point(450, 319);
			this.pinNameB_OUT2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_OUT2.Name = "pinNameB_OUT2";
			this.pinNameB_OUT2.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_OUT2.TabIndex = 93;
			this.pinNameB_OUT2.Text = "OUT2";
			this.pinNameB_OUT2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_OUT2.Visible = false;
			// 
			// pinNameB_RI
			// 
			this.pinNameB_RI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_RI.Location = new System.Drawing.Point(450, 287);
			this.pinNameB_RI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_RI.Name = "pinNameB_RI";
			this.pinNameB_RI.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_RI.TabIndex = 91;
			this.pinNameB_RI.Text = "RI";
			this.pinNameB_RI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_RI.Visible = false;
			// 
			// pinNameB_CTS
			// 
			this.pinNameB_CTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_CTS.Location = new System.Drawing.Point(450, 270);
			this.pinNameB_CTS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_CTS.Name = "pinNameB_CTS";
			this.pinNameB_CTS.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_CTS.TabIndex = 90;
			this.pinNameB_CTS.Text = "CTS";
			this.pinNameB_CTS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_CTS.Visible = false;
			// 
			// pinNameB_RTS
			// 
			this.pinNameB_RTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_RTS.Location = new System.Drawing.Point(450, 254);
			this.pinNameB_RTS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_RTS.Name = "pinNameB_RTS";
			this.pinNameB_RTS.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_RTS.TabIndex = 89;
			this.pinNameB_RTS.Text = "RTS";
			this.pinNameB_RTS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_RTS.Visible = false;
			// 
			// pinNameB_DCD
			// 
			this.pinNameB_DCD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_DCD.Location = new System.Drawing.Point(450, 238);
			this.pinNameB_DCD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_DCD.Name = "pinNameB_DCD";
			this.pinNameB_DCD.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_DCD.TabIndex = 88;
			this.pinNameB_DCD.Text = "DCD";
			this.pinNameB_DCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_DCD.Visible = false;
			// 
			// pinNameB_DSR
			// 
			this.pinNameB_DSR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_DSR.Location = new System.Drawing.Point(450, 222);
			this.pinNameB_DSR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_DSR.Name = "pinNameB_DSR";
			this.pinNameB_DSR.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_DSR.TabIndex = 87;
			this.pinNameB_DSR.Text = "DSR";
			this.pinNameB_DSR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_DSR.Visible = false;
			// 
			// pinNameB_TX
			// 
			this.pinNameB_TX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_TX.Location = new System.Drawing.Point(450, 189);
			this.pinNameB_TX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_TX.Name = "pinNameB_TX";
			this.pinNameB_TX.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_TX.TabIndex = 86;
			this.pinNameB_TX.Text = "TX";
			this.pinNameB_TX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_TX.Visible = false;
			// 
			// pinNameB_DTR
			// 
			this.pinNameB_DTR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_DTR.Location = new System.Drawing.Point(450, 205);
			this.pinNameB_DTR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_DTR.Name = "pinNameB_DTR";
			this.pinNameB_DTR.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_DTR.TabIndex = 85;
			this.pinNameB_DTR.Text = "DTR";
			this.pinNameB_DTR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_DTR.Visible = false;
			// 
			// pinNameB_RX
			// 
			this.pinNameB_RX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameB_RX.Location = new System.Drawing.Point(450, 173);
			this.pinNameB_RX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameB_RX.Name = "pinNameB_RX";
			this.pinNameB_RX.Size = new System.Drawing.Size(38, 16);
			this.pinNameB_RX.TabIndex = 84;
			this.pinNameB_RX.Text = "RX";
			this.pinNameB_RX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pinNameB_RX.Visible = false;
			// 
			// pinNameA_OPEN
			// 
			this.pinNameA_OPEN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_OPEN.Location = new System.Drawing.Point(225, 335);
			this.pinNameA_OPEN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_OPEN.Name = "pinNameA_OPEN";
			this.pinNameA_OPEN.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_OPEN.TabIndex = 83;
			this.pinNameA_OPEN.Text = "OPEN";
			this.pinNameA_OPEN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_OPEN.Visible = false;
			// 
			// pinNameA_OUT1
			// 
			this.pinNameA_OUT1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_OUT1.Location = new System.Drawing.Point(225, 303);
			this.pinNameA_OUT1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_OUT1.Name = "pinNameA_OUT1";
			this.pinNameA_OUT1.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_OUT1.TabIndex = 81;
			this.pinNameA_OUT1.Text = "OUT1";
			this.pinNameA_OUT1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_OUT1.Visible = false;
			// 
			// pinNameA_OUT2
			// 
			this.pinNameA_OUT2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_OUT2.Location = new System.Drawing.Point(225, 319);
			this.pinNameA_OUT2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_OUT2.Name = "pinNameA_OUT2";
			this.pinNameA_OUT2.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_OUT2.TabIndex = 82;
			this.pinNameA_OUT2.Text = "OUT2";
			this.pinNameA_OUT2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_OUT2.Visible = false;
			// 
			// pinNameA_RI
			// 
			this.pinNameA_RI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_RI.Location = new System.Drawing.Point(225, 287);
			this.pinNameA_RI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_RI.Name = "pinNameA_RI";
			this.pinNameA_RI.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_RI.TabIndex = 80;
			this.pinNameA_RI.Text = "RI";
			this.pinNameA_RI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_RI.Visible = false;
			// 
			// pinNameA_CTS
			// 
			this.pinNameA_CTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_CTS.Location = new System.Drawing.Point(225, 270);
			this.pinNameA_CTS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_CTS.Name = "pinNameA_CTS";
			this.pinNameA_CTS.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_CTS.TabIndex = 79;
			this.pinNameA_CTS.Text = "CTS";
			this.pinNameA_CTS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_CTS.Visible = false;
			// 
			// pinNameA_RTS
			// 
			this.pinNameA_RTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_RTS.Location = new System.Drawing.Point(225, 254);
			this.pinNameA_RTS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_RTS.Name = "pinNameA_RTS";
			this.pinNameA_RTS.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_RTS.TabIndex = 78;
			this.pinNameA_RTS.Text = "RTS";
			this.pinNameA_RTS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_RTS.Visible = false;
			// 
			// pinNameA_DCD
			// 
			this.pinNameA_DCD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_DCD.Location = new System.Drawing.Point(225, 238);
			this.pinNameA_DCD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_DCD.Name = "pinNameA_DCD";
			this.pinNameA_DCD.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_DCD.TabIndex = 77;
			this.pinNameA_DCD.Text = "DCD";
			this.pinNameA_DCD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_DCD.Visible = false;
			// 
			// pinNameA_DSR
			// 
			this.pinNameA_DSR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_DSR.Location = new System.Drawing.Point(225, 222);
			this.pinNameA_DSR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_DSR.Name = "pinNameA_DSR";
			this.pinNameA_DSR.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_DSR.TabIndex = 76;
			this.pinNameA_DSR.Text = "DSR";
			this.pinNameA_DSR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_DSR.Visible = false;
			// 
			// pinNameA_TX
			// 
			this.pinNameA_TX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_TX.Location = new System.Drawing.Point(225, 189);
			this.pinNameA_TX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_TX.Name = "pinNameA_TX";
			this.pinNameA_TX.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_TX.TabIndex = 75;
			this.pinNameA_TX.Text = "TX";
			this.pinNameA_TX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_TX.Visible = false;
			// 
			// pinNameA_DTR
			// 
			this.pinNameA_DTR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_DTR.Location = new System.Drawing.Point(225, 205);
			this.pinNameA_DTR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_DTR.Name = "pinNameA_DTR";
			this.pinNameA_DTR.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_DTR.TabIndex = 74;
			this.pinNameA_DTR.Text = "DTR";
			this.pinNameA_DTR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_DTR.Visible = false;
			// 
			// pinNameA_RX
			// 
			this.pinNameA_RX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameA_RX.Location = new System.Drawing.Point(225, 173);
			this.pinNameA_RX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameA_RX.Name = "pinNameA_RX";
			this.pinNameA_RX.Size = new System.Drawing.Size(38, 16);
			this.pinNameA_RX.TabIndex = 73;
			this.pinNameA_RX.Text = "RX";
			this.pinNameA_RX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pinNameA_RX.Visible = false;
			// 
			// ExclusiveModeA
			// 
			this.ExclusiveModeA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ExclusiveModeA.Location = new System.Drawing.Point(220, 134);
			this.ExclusiveModeA.Margin = new System.Windows.Forms.Padding(2);
			this.ExclusiveModeA.Name = "ExclusiveModeA";
			this.ExclusiveModeA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ExclusiveModeA.Size = new System.Drawing.Size(135, 17);
			this.ExclusiveModeA.TabIndex = 72;
			this.ExclusiveModeA.Text = "enable exclusive mode";
			this.ExclusiveModeA.UseVisualStyleBackColor = true;
			this.ExclusiveModeA.CheckedChanged += new System.EventHandler(this.ExclusiveModeA_CheckedChanged);
			// 
			// PlugInModeA
			// 
			this.PlugInModeA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.PlugInModeA.Location = new System.Drawing.Point(220, 119);
			this.PlugInModeA.Margin = new System.Windows.Forms.Padding(2);
			this.PlugInModeA.Name = "PlugInModeA";
			this.PlugInModeA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.PlugInModeA.Size = new System.Drawing.Size(135, 17);
			this.PlugInModeA.TabIndex = 71;
			this.PlugInModeA.Text = "enable plug-in mode";
			this.PlugInModeA.UseVisualStyleBackColor = true;
			this.PlugInModeA.CheckedChanged += new System.EventHandler(this.PlugInModeA_CheckedChanged);
			// 
			// EmuOverrunA
			// 
			this.EmuOverrunA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.EmuOverrunA.Location = new System.Drawing.Point(220, 103);
			this.EmuOverrunA.Margin = new System.Windows.Forms.Padding(2);
			this.EmuOverrunA.Name = "EmuOverrunA";
			this.EmuOverrunA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.EmuOverrunA.Size = new System.Drawing.Size(135, 17);
			this.EmuOverrunA.TabIndex = 70;
			this.EmuOverrunA.Text = "enable buffer overrun";
			this.EmuOverrunA.UseVisualStyleBackColor = true;
			this.EmuOverrunA.CheckedChanged += new System.EventHandler(this.EmuOverrunA_CheckedChanged);
			// 
			// EmuBrA
			// 
			this.EmuBrA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.EmuBrA.Location = new System.Drawing.Point(220, 87);
			this.EmuBrA.Margin = new System.Windows.Forms.Padding(2);
			this.EmuBrA.Name = "EmuBrA";
			this.EmuBrA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.EmuBrA.Size = new System.Drawing.Size(135, 17);
			this.EmuBrA.TabIndex = 69;
			this.EmuBrA.Text = "emulate baud rate";
			this.EmuBrA.UseVisualStyleBackColor = true;
			this.EmuBrA.CheckedChanged += new System.EventHandler(this.EmuBrA_CheckedChanged);
			// 
			// ExclusiveModeB
			// 
			this.ExclusiveModeB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ExclusiveModeB.Location = new System.Drawing.Point(359, 134);
			this.ExclusiveModeB.Margin = new System.Windows.Forms.Padding(2);
			this.ExclusiveModeB.Name = "ExclusiveModeB";
			this.ExclusiveModeB.Size = new System.Drawing.Size(135, 17);
			this.ExclusiveModeB.TabIndex = 68;
			this.ExclusiveModeB.Text = "enable exclusive mode";
			this.ExclusiveModeB.UseVisualStyleBackColor = true;
			this.ExclusiveModeB.CheckedChanged += new System.EventHandler(this.ExclusiveModeB_CheckedChanged);
			// 
			// PlugInModeB
			// 
			this.PlugInModeB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.PlugInModeB.Location = new System.Drawing.Point(359, 119);
			this.PlugInModeB.Margin = new System.Windows.Forms.Padding(2);
			this.PlugInModeB.Name = "PlugInModeB";
			this.PlugInModeB.Size = new System.Drawing.Size(135, 17);
			this.PlugInModeB.TabIndex = 67;
			this.PlugInModeB.Text = "enable plug-in mode";
			this.PlugInModeB.UseVisualStyleBackColor = true;
			this.PlugInModeB.CheckedChanged += new System.EventHandler(this.PlugInModeB_CheckedChanged);
			// 
			// EmuOverrunB
			// 
			this.EmuOverrunB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.EmuOverrunB.Location = new System.Drawing.Point(359, 103);
			this.EmuOverrunB.Margin = new System.Windows.Forms.Padding(2);
			this.EmuOverrunB.Name = "EmuOverrunB";
			this.EmuOverrunB.Size = new System.Drawing.Size(135, 17);
			this.EmuOverrunB.TabIndex = 66;
			this.EmuOverrunB.Text = "enable buffer overrun";
			this.EmuOverrunB.UseVisualStyleBackColor = true;
			this.EmuOverrunB.CheckedChanged += new System.EventHandler(this.EmuOverrunB_CheckedChanged);
			// 
			// EmuBrB
			// 
			this.EmuBrB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.EmuBrB.Location = new System.Drawing.Point(359, 87);
			this.EmuBrB.Margin = new System.Windows.Forms.Padding(2);
			this.EmuBrB.Name = "EmuBrB";
			this.EmuBrB.Size = new System.Drawing.Size(135, 17);
			this.EmuBrB.TabIndex = 65;
			this.EmuBrB.Text = "emulate baud rate";
			this.EmuBrB.UseVisualStyleBackColor = true;
			this.EmuBrB.CheckedChanged += new System.EventHandler(this.EmuBrB_CheckedChanged);
			// 
			// pairList
			// 
			this.pairList.HideSelection = false;
			this.pairList.Location = new System.Drawing.Point(19, 50);
			this.pairList.Margin = new System.Windows.Forms.Padding(2);
			this.pairList.Name = "pairList";
			this.pairList.Size = new System.Drawing.Size(197, 318);
			this.pairList.TabIndex = 64;
			this.pairList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.pairList_AfterSelect);
			this.pairList.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.pairList_BeforeSelect);
			// 
			// PortNameB
			// 
			this.PortNameB.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.PortNameB.Location = new System.Drawing.Point(412, 52);
			this.PortNameB.Margin = new System.Windows.Forms.Padding(2);
			this.PortNameB.Name = "PortNameB";
			this.PortNameB.Size = new System.Drawing.Size(76, 20);
			this.PortNameB.TabIndex = 63;
			this.PortNameB.TextChanged += new System.EventHandler(this.PortNameB_TextChanged);
			// 
			// PortNameA
			// 
			this.PortNameA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.PortNameA.Location = new System.Drawing.Point(226, 52);
			this.PortNameA.Margin = new System.Windows.Forms.Padding(2);
			this.PortNameA.Name = "PortNameA";
			this.PortNameA.Size = new System.Drawing.Size(76, 20);
			this.PortNameA.TabIndex = 62;
			this.PortNameA.TextChanged += new System.EventHandler(this.PortNameA_TextChanged);
			// 
			// pinNameON
			// 
			this.pinNameON.Font = new System.Drawing.Font("Courier New", 10.2F);
			this.pinNameON.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pinNameON.Location = new System.Drawing.Point(263, 254);
			this.pinNameON.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pinNameON.Name = "pinNameON";
			this.pinNameON.Size = new System.Drawing.Size(188, 16);
			this.pinNameON.TabIndex = 61;
			this.pinNameON.Text = "ON";
			this.pinNameON.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.pinNameON.Visible = false;
			// 
			// picturePinMap
			// 
			this.picturePinMap.BackColor = System.Drawing.SystemColors.Control;
			this.picturePinMap.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picturePinMap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.picturePinMap.Location = new System.Drawing.Point(263, 173);
			this.picturePinMap.Margin = new System.Windows.Forms.Padding(2);
			this.picturePinMap.Name = "picturePinMap";
			this.picturePinMap.Size = new System.Drawing.Size(188, 63);
			this.picturePinMap.TabIndex = 60;
			this.picturePinMap.TabStop = false;
			this.picturePinMap.Visible = false;
			// 
			// button_com0comInstall_32_bit
			// 
			this.button_com0comInstall_32_bit.Location = new System.Drawing.Point(307, 345);
			this.button_com0comInstall_32_bit.Name = "button_com0comInstall_32_bit";
			this.button_com0comInstall_32_bit.Size = new System.Drawing.Size(75, 23);
			this.button_com0comInstall_32_bit.TabIndex = 21;
			this.button_com0comInstall_32_bit.Text = "Install 32 bit";
			this.button_com0comInstall_32_bit.UseVisualStyleBackColor = true;
			this.button_com0comInstall_32_bit.Visible = false;
			this.button_com0comInstall_32_bit.Click += new System.EventHandler(this.button_com0comInstall_32_bit_Click);
			// 
			// button_Reset
			// 
			this.button_Reset.Location = new System.Drawing.Point(233, 405);
			this.button_Reset.Name = "button_Reset";
			this.button_Reset.Size = new System.Drawing.Size(75, 23);
			this.button_Reset.TabIndex = 8;
			this.button_Reset.Text = "Reset";
			this.toolTip1.SetToolTip(this.button_Reset, "Reload the current parameters and redraw the form.");
			this.button_Reset.UseVisualStyleBackColor = true;
			this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
			// 
			// button_Apply
			// 
			this.button_Apply.Location = new System.Drawing.Point(473, 405);
			this.button_Apply.Name = "button_Apply";
			this.button_Apply.Size = new System.Drawing.Size(75, 23);
			this.button_Apply.TabIndex = 7;
			this.button_Apply.Text = "Apply";
			this.toolTip1.SetToolTip(this.button_Apply, "Apply the changed parameters (highlighted with blue color).");
			this.button_Apply.UseVisualStyleBackColor = true;
			this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
			// 
			// button_Remove
			// 
			this.button_Remove.Location = new System.Drawing.Point(141, 405);
			this.button_Remove.Name = "button_Remove";
			this.button_Remove.Size = new System.Drawing.Size(75, 23);
			this.button_Remove.TabIndex = 4;
			this.button_Remove.Text = "Remove";
			this.toolTip1.SetToolTip(this.button_Remove, "Remove the selected port pair.");
			this.button_Remove.UseVisualStyleBackColor = true;
			this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
			// 
			// button_AddPair
			// 
			this.button_AddPair.Location = new System.Drawing.Point(19, 405);
			this.button_AddPair.Name = "button_AddPair";
			this.button_AddPair.Size = new System.Drawing.Size(75, 23);
			this.button_AddPair.TabIndex = 3;
			this.button_AddPair.Text = "Add Pair";
			this.toolTip1.SetToolTip(this.button_AddPair, "Add a new port pair with default parameters.");
			this.button_AddPair.UseVisualStyleBackColor = true;
			this.button_AddPair.Click += new System.EventHandler(this.button_AddPair_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(304, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "USB side Serial Port";
			// 
			// comboBox_SerialPort
			// 
			this.comboBox_SerialPort.FormattingEnabled = true;
			this.comboBox_SerialPort.Location = new System.Drawing.Point(412, 12);
			this.comboBox_SerialPort.Name = "comboBox_SerialPort";
			this.comboBox_SerialPort.Size = new System.Drawing.Size(76, 21);
			this.comboBox_SerialPort.TabIndex = 1;
			this.toolTip1.SetToolTip(this.comboBox_SerialPort, "This is the port the USB device uses, and the data will appear on the paired port.");
			this.comboBox_SerialPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerialPort_SelectedIndexChanged);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripProgressBar,
			this.toolStripStatus_USB,
			this.toolStripStatus_Serial});
			this.statusStrip.Location = new System.Drawing.Point(0, 524);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(594, 22);
			this.statusStrip.TabIndex = 11;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStripProgressBar
			// 
			this.toolStripProgressBar.BackColor = System.Drawing.Color.Yellow;
			this.toolStripProgressBar.MarqueeAnimationSpeed = 1000;
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			this.toolStripProgressBar.Size = new System.Drawing.Size(16, 16);
			this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.toolStripProgressBar.Value = 100;
			// 
			// toolStripStatus_USB
			// 
			this.toolStripStatus_USB.Name = "toolStripStatus_USB";
			this.toolStripStatus_USB.Size = new System.Drawing.Size(130, 17);
			this.toolStripStatus_USB.Text = "USB Status : Connected";
			// 
			// toolStripStatus_Serial
			// 
			this.toolStripStatus_Serial.Name = "toolStripStatus_Serial";
			this.toolStripStatus_Serial.Size = new System.Drawing.Size(143, 17);
			this.toolStripStatus_Serial.Text = "| Serial Status : Connected";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 546);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.tabControl_Main);
			this.Controls.Add(this.button_Configuration);
			this.Controls.Add(this.button_ClearLog);
			this.Controls.Add(this.button_STOP);
			this.Controls.Add(this.button_RUN);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(610, 560);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dratato Gateway Manager Service GUI";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.tabControl_Main.ResumeLayout(false);
			this.MonitorTabPage.ResumeLayout(false);
			this.MonitorTabPage.PerformLayout();
			this.SerialTabPage.ResumeLayout(false);
			this.SerialTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picturePinMap)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button button_RUN;
		private System.Windows.Forms.Button button_STOP;
		private System.Windows.Forms.TextBox textBox_Log;
		private System.Windows.Forms.Button button_ClearLog;
		private System.Windows.Forms.Button button_Configuration;
		private System.Windows.Forms.TabControl tabControl_Main;
		private System.Windows.Forms.TabPage MonitorTabPage;
		private System.Windows.Forms.TabPage SerialTabPage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox_SerialPort;
		private System.Windows.Forms.Button button_Remove;
		private System.Windows.Forms.Button button_AddPair;
		private System.Windows.Forms.Button button_Reset;
		private System.Windows.Forms.Button button_Apply;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_USB;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Serial;
		private System.Windows.Forms.Button button_com0comInstall_32_bit;
		private System.Windows.Forms.CheckBox UsePortsClassA;
		private System.Windows.Forms.CheckBox UsePortsClassB;
		private System.Windows.Forms.CheckBox HiddenModeA;
		private System.Windows.Forms.CheckBox HiddenModeB;
		private System.Windows.Forms.Label pinNameB_OPEN;
		private System.Windows.Forms.Label pinNameB_OUT1;
		private System.Windows.Forms.Label pinNameB_OUT2;
		private System.Windows.Forms.Label pinNameB_RI;
		private System.Windows.Forms.Label pinNameB_CTS;
		private System.Windows.Forms.Label pinNameB_RTS;
		private System.Windows.Forms.Label pinNameB_DCD;
		private System.Windows.Forms.Label pinNameB_DSR;
		private System.Windows.Forms.Label pinNameB_TX;
		private System.Windows.Forms.Label pinNameB_DTR;
		private System.Windows.Forms.Label pinNameB_RX;
		private System.Windows.Forms.Label pinNameA_OPEN;
		private System.Windows.Forms.Label pinNameA_OUT1;
		private System.Windows.Forms.Label pinNameA_OUT2;
		private System.Windows.Forms.Label pinNameA_RI;
		private System.Windows.Forms.Label pinNameA_CTS;
		private System.Windows.Forms.Label pinNameA_RTS;
		private System.Windows.Forms.Label pinNameA_DCD;
		private System.Windows.Forms.Label pinNameA_DSR;
		private System.Windows.Forms.Label pinNameA_TX;
		private System.Windows.Forms.Label pinNameA_DTR;
		private System.Windows.Forms.Label pinNameA_RX;
		private System.Windows.Forms.CheckBox ExclusiveModeA;
		private System.Windows.Forms.CheckBox PlugInModeA;
		private System.Windows.Forms.CheckBox EmuOverrunA;
		private System.Windows.Forms.CheckBox EmuBrA;
		private System.Windows.Forms.CheckBox ExclusiveModeB;
		private System.Windows.Forms.CheckBox PlugInModeB;
		private System.Windows.Forms.CheckBox EmuOverrunB;
		private System.Windows.Forms.CheckBox EmuBrB;
		private System.Windows.Forms.TreeView pairList;
		private System.Windows.Forms.TextBox PortNameB;
		private System.Windows.Forms.TextBox PortNameA;
		private System.Windows.Forms.Label pinNameON;
		private System.Windows.Forms.PictureBox picturePinMap;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button button_com0comInstall_64_bit;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox_USBSideBitRate;
		public System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
	}
}
