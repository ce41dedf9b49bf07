/*
 * Registers the gateway manager as a Windows service when the assembly is run through the
 * installer tool, taking the service name, start mode and account from the assembly's own
 * appSettings file. The constructor builds a process installer and a service installer from those
 * settings and appends the assembly's major and minor version to the description. Before
 * installing, a service already registered under the configured name is uninstalled. Install then
 * copies optional port parameters into the configuration file before the base install runs. A
 * missing setting throws, including during construction.
 */
using System.Collections;
using System.ComponentModel;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Configuration;
using System;
using System.Reflection;
using System.Linq;


namespace Dratato.Gateway.Manager.Service
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        private ServiceProcessInstaller serviceProcessInstaller1;
        private ServiceInstaller serviceInstaller1;

        public ProjectInstaller()
        {
            InitializeComponent();

        }
        
        private ServiceInstaller GetServiceInstaller()
        {
            
            ServiceInstaller inst = new ServiceInstaller();

            inst.Description = "Dratato Gateway Manager Service";
            inst.DisplayName = GetConfigurationValue("SERVICENAME");
            inst.ServiceName = GetConfigurationValue("SERVICENAME");
            
            // Matching ignores case, so "manual" becomes Manual; any other value, such as "Auto",
            // falls through to Automatic. A missing key throws rather than defaulting.
            switch (GetConfigurationValue("SERVICESTARTMODE").ToUpper())
            {
                case "MANUAL":
                    inst.StartType = ServiceStartMode.Manual;
                    break;
                case "DISABLED":
                    inst.StartType = ServiceStartMode.Disabled;
                    break;
                default:
                    inst.StartType = ServiceStartMode.Automatic;
                    break;
            }         

            return inst;

        }

        private ServiceProcessInstaller GetServiceProcessInstaller()
        {
            ServiceProcessInstaller inst = new ServiceProcessInstaller();
            // An unrecognised value, for example "admin", selects the User account.
            switch (GetConfigurationValue("SERVICE_ACCOUNT").ToUpper())
            {
                case "LOCALSERVICE":
                    inst.Account = ServiceAccount.LocalService;
                    break;
                case "LOCALSYSTEM":
                    inst.Account = ServiceAccount.LocalSystem;
                    break;
                case "NETWORKSERVICE":
                    inst.Account = ServiceAccount.NetworkService;
                    break;
                default:
                    inst.Account = ServiceAccount.User;
                    break;
            }
            // With the User account and no credentials set here, the base installer prompts for
            // them at install time.
            inst.Password = null;
            inst.Username = null;

            return inst;

        }
        
        /// <summary>
        /// Each call reopens the configuration file of the assembly holding this class, so it reads
        /// the file as it stands at call time. An absent key raises IndexOutOfRangeException.
        /// </summary>
        private string GetConfigurationValue(string Key)
        {
            //Open the config file to read the settings
            Assembly exeAssembly = Assembly.GetAssembly(typeof(ProjectInstaller));
            Configuration config = ConfigurationManager.OpenExeConfiguration(exeAssembly.Location);

            //Verify that the setting exists and return it
            if (config.AppSettings.Settings[Key] != null)
                return config.AppSettings.Settings[Key].Value;
            else
                throw new IndexOutOfRangeException
                ("Settings collection does not contain requested key: "
                + Key);

        }

        /// <summary>
        /// Compares service names without regard to case; on a match, Uninstall(null) removes the
        /// services this installer describes, which share the configured name. Any exception is
        /// discarded, so installation proceeds.
        /// </summary>
        private void RemoveIfExists(string serviceName)
        {
            try
            {
                ServiceController[] scServices;
                scServices = ServiceController.GetServices();
                if (scServices.Any(s => s.ServiceName.ToLower() == serviceName.ToLower()))
                {
                    Uninstall(null);
                }
            }
            catch { }

        }
        
        /// <summary>
        /// Any failure here, from reading SERVICENAME or from the base call, is replaced by an
        /// exception with a fixed message, which stops the installation.
        /// </summary>
        protected override void OnBeforeInstall(IDictionary savedState)
        {
            try
            {
                RemoveIfExists(GetConfigurationValue("SERVICENAME"));                
                base.OnBeforeInstall(savedState);
            }
            catch
            {
                throw new Exception("Operation canceled by user");
            }
        }

        public override void Install(IDictionary stateSaver)
        {
            //Get SERIALPORTNAME and PCEFTPOSPORTNAME PARAMS
            try
            {
                Assembly exeAssembly = Assembly.GetAssembly(typeof(ProjectInstaller));
                Configuration config = ConfigurationManager.OpenExeConfiguration(exeAssembly.Location);
                bool save = false;
                // Parameters come from the installer's command line, for example
                // /SERIALPORTNAME=COM3.
                if (Context.Parameters.ContainsKey("SERIALPORTNAME"))
                {
                    // A key absent from the file is added. Any exception skips the save entirely,
                    // leaving the file unchanged even if one value was set.
                    config.AppSettings.Settings.Remove("SERIALPORTNAME");
                    // Removing first lets Add replace an existing value instead of appending to
                    // it.
                    config.AppSettings.Settings.Add("SERIALPORTNAME", Context.Parameters["SERIALPORTNAME"]);
                    save = true;
                }
                if (Context.Parameters.ContainsKey("PCEFTPOSPORTNAME"))
                {
                    config.AppSettings.Settings.Remove("PCEFTPOSPORTNAME");
                    config.AppSettings.Settings.Add("PCEFTPOSPORTNAME", Context.Parameters["PCEFTPOSPORTNAME"]);
                    save = true;
                }
                // The file is written only when at least one parameter was supplied.
                if (save)
                {
                    config.Save();
                }
            }
            catch { }
            // Runs even when updating the configuration failed, because that exception was
            // discarded above.
            base.Install(stateSaver);


        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.serviceProcessInstaller1 = this.GetServiceProcessInstaller();
            this.serviceInstaller1 = this.GetServiceInstaller();

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            this.serviceInstaller1.Description = string.Format("{0} V{1}.{2}", this.serviceInstaller1.Description.TrimEnd(new char[] { }), ver.Major, ver.Minor);
                       
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});

        }

        #endregion
    }
}
