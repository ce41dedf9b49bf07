namespace Dratato.Gateway.Manager.ServiceGUI
{
	partial class ConfigForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.checkBox_LogToFile = new System.Windows.Forms.CheckBox();
			this.checkBox_Tracing = new System.Windows.Forms.CheckBox();
			this.label_LogPath = new System.Windows.Forms.Label();
			this.textBox_LogPath = new System.Windows.Forms.TextBox();
			this.label_LogFileName = new System.Windows.Forms.Label();
			this.textBox_LogFileName = new System.Windows.Forms.TextBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkBox_LogToFile
			// 
			this.checkBox_LogToFile.AutoSize = true;
			this.checkBox_LogToFile.Location = new System.Drawing.Point(12, 12);
			this.checkBox_LogToFile.Name = "checkBox_LogToFile";
			this.checkBox_LogToFile.TabIndex = 0;
			this.checkBox_LogToFile.Text = "Log to file";
			// 
			// checkBox_Tracing
			// 
			this.checkBox_Tracing.AutoSize = true;
			this.checkBox_Tracing.Location = new System.Drawing.Point(12, 35);
			this.checkBox_Tracing.Name = "checkBox_Tracing";
			this.checkBox_Tracing.TabIndex = 1;
			this.checkBox_Tracing.Text = "Tracing";
			// 
			// label_LogPath
			// 
			this.label_LogPath.AutoSize = true;
			this.label_LogPath.Location = new System.Drawing.Point(12, 64);
			this.label_LogPath.Name = "label_LogPath";
			this.label_LogPath.Text = "Log folder";
			// 
			// textBox_LogPath
			// 
			this.textBox_LogPath.Location = new System.Drawing.Point(100, 61);
			this.textBox_LogPath.Name = "textBox_LogPath";
			this.textBox_LogPath.Size = new System.Drawing.Size(260, 20);
			this.textBox_LogPath.TabIndex = 2;
			// 
			// label_LogFileName
			// 
			this.label_LogFileName.AutoSize = true;
			this.label_LogFileName.Location = new System.Drawing.Point(12, 90);
			this.label_LogFileName.Name = "label_LogFileName";
			this.label_LogFileName.Text = "Log file name";
			// 
			// textBox_LogFileName
			// 
			this.textBox_LogFileName.Location = new System.Drawing.Point(100, 87);
			this.textBox_LogFileName.Name = "textBox_LogFileName";
			this.textBox_LogFileName.Size = new System.Drawing.Size(260, 20);
			this.textBox_LogFileName.TabIndex = 3;
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(204, 120);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 4;
			this.button_OK.Text = "OK";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(285, 120);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 5;
			this.button_Cancel.Text = "Cancel";
			// 
			// ConfigForm
			// 
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(372, 155);
			this.Controls.Add(this.checkBox_LogToFile);
			this.Controls.Add(this.checkBox_Tracing);
			this.Controls.Add(this.label_LogPath);
			this.Controls.Add(this.textBox_LogPath);
			this.Controls.Add(this.label_LogFileName);
			this.Controls.Add(this.textBox_LogFileName);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Config Log";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.CheckBox checkBox_LogToFile;
		private System.Windows.Forms.CheckBox checkBox_Tracing;
		private System.Windows.Forms.Label label_LogPath;
		private System.Windows.Forms.TextBox textBox_LogPath;
		private System.Windows.Forms.Label label_LogFileName;
		private System.Windows.Forms.TextBox textBox_LogFileName;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
	}
}
