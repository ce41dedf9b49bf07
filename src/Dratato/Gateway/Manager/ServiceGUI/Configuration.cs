/*
 * Keeps string settings in a hashtable loaded from the appSettings section of an XML config file
 * and written back by Save; each public property reads or writes one key through Get and Set. The
 * default constructor uses the assembly's file name plus ".config" in the assembly's folder, and
 * both constructors call Load at once, leaving FileLoaded false and the table empty when the file
 * is missing. Set and Load refresh the logging and tracing flags, and Log appends text only while
 * logging is on.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Security;
using System.Xml;

using System.Net.NetworkInformation;

namespace Dratato.Gateway.Manager.ServiceGUI
{
    public class Configuration
    {
        /// <summary>
        /// Set from the LOGGING value by bool.TryParse, so only "true" in any letter case enables
        /// logging; anything else, or a missing key, leaves it false.
        /// </summary>
        private bool _loggingEnabled;
        private bool _tracingEnabled;
        private bool _configFileLoaded;

        public bool FileLoaded { get { return _configFileLoaded; } }

        public string SERVICENAME { get { return this.Get("SERVICENAME"); } set { this.Set("SERVICENAME", value); } }
        public string SERVICE_ACCOUNT { get { return this.Get("SERVICE_ACCOUNT"); } set { this.Set("SERVICE_ACCOUNT", value); } }
        public string SERVICESTARTMODE { get { return this.Get("SERVICESTARTMODE"); } set { this.Set("SERVICESTARTMODE", value); } }

        public string SERIALPORTNAME { get { return this.Get("SERIALPORTNAME"); } set { this.Set("SERIALPORTNAME", value); } }
        public string SERIALPORTBITRATE { get { return this.Get("SERIALPORTBITRATE"); } set { this.Set("SERIALPORTBITRATE", value); } }
        public string SERIALINTERCHARACTERTIMEOUTMS { get { return this.Get("SERIALINTERCHARACTERTIMEOUTMS"); } set { this.Set("SERIALINTERCHARACTERTIMEOUTMS", value); } }

        public string SERIALMONITORCTS { get { return this.Get("SERIALMONITORCTS"); } set { this.Set("SERIALMONITORCTS", value); } }

        public string USBOPENRETRYTIMEOUTSEC { get { return this.Get("USBOPENRETRYTIMEOUTSEC"); } set { this.Set("USBOPENRETRYTIMEOUTSEC", value); } }
        public string USBBUFFERSIZE { get { return this.Get("USBBUFFERSIZE"); } set { this.Set("USBBUFFERSIZE", value); } }

        public string LogEnabled { get { return this.Get("LOGGING"); } set { this.Set("LOGGING", value); } }
        public string LogFilePath { get { return this.Get("LOGFILEPATH"); } set { this.Set("LOGFILEPATH", value); } }
        public string LogFileName { get { return this.Get("LOGFILENAME"); } set { this.Set("LOGFILENAME", value); } }

		public string TRACING { get { return this.Get("TRACING"); } set { this.Set("TRACING", value); } }
        public string TRACEPORT { get { return this.Get("TRACEPORT"); } set { this.Set("TRACEPORT", value); } }

        public string COMMANDPORT { get { return this.Get("COMMANDPORT"); } set { this.Set("COMMANDPORT", value); } }
        public string PCEFTPOSPORTNAME { get { return this.Get("PCEFTPOSPORTNAME"); } set { this.Set("PCEFTPOSPORTNAME", value); } }

        /// <summary>
        /// Keys and values are both strings; keys compare case-sensitively, so "logging" and
        /// "LOGGING" are separate settings.
        /// </summary>
        private Hashtable htSettings = new Hashtable();
        private string _configfilepath = string.Empty;
        private string _configfilename = string.Empty;

        public Configuration()
        {
            _configfilepath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            _configfilename = Path.GetFileName(Assembly.GetExecutingAssembly().Location) + ".config";
            _configFileLoaded = Load();
        }

        public Configuration(string filename)
        {

            // GetFullPath resolves a bare name against the current working directory, not the
            // assembly folder.
            _configfilepath = Path.GetDirectoryName(Path.GetFullPath(filename));
            if (String.IsNullOrEmpty(_configfilepath))
            {
                // use if filename has no path, then use dll location
                _configfilepath = Assembly.GetExecutingAssembly().Location;
            }
            _configfilename = Path.GetFileName(filename);
            _configFileLoaded = Load();
        }

        public void Save()
        {
            StringBuilder cfgFile = new StringBuilder();
            cfgFile.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8"" ?>");
            cfgFile.AppendLine(@"<configuration>");
            cfgFile.AppendLine(@"	<appSettings>");

            foreach (var iKey in htSettings.Keys)
            {
                // Hashtable order is unspecified, so keys come out in no fixed order, and comments
                // in the loaded file are not kept; SecurityElement.Escape turns characters such as
                // < and & into entities so values stay valid XML.
                cfgFile.AppendFormat("\t\t<add key=\"{0}\" value=\"{1}\"/>\r\n", SecurityElement.Escape((string)iKey), SecurityElement.Escape((string)htSettings[iKey]));
            }
            cfgFile.AppendLine(@"	</appSettings>");
            cfgFile.AppendLine(@"</configuration>");

            File.WriteAllText(Path.Combine(_configfilepath,_configfilename), cfgFile.ToString());
        }

        public void Log(string data)
        {
            if (_loggingEnabled == true)
            {
                // if there are parameters in the filename then parse them
                try
                {
                    // parse filename paramaters
                    string file = Get("LOGFILENAME");
                    // Placeholders are replaced on every call, so a name with {D} rolls over to a
                    // new file each day.
                    if (file.Contains('{'))
                        file = ParseFileName(file);
                    // An empty LOGFILEPATH leaves the name relative to the current directory; text
                    // is appended unchanged, so callers supply their own line breaks, and any
                    // write error is swallowed.
                    File.AppendAllText(Path.Combine(Get("LOGFILEPATH"), file), data);
                }
                catch { }
            }
        }

        private string ParseFileName(string filename)
        {
            // Uses local time: for example "gw_{y}{m}.log" becomes "gw_" plus a four-digit year
            // and two-digit month; other braces are left as they are.
            filename = filename.Replace("{D}", DateTime.Now.ToString("yyyy-MM-dd"));
            filename = filename.Replace("{y}", DateTime.Now.ToString("yyyy"));
            filename = filename.Replace("{m}", DateTime.Now.ToString("MM"));
            filename = filename.Replace("{d}", DateTime.Now.ToString("dd"));

            return filename;
        }

        private bool Load()
        {
            bool configFileLoaded = false;
            // first load the config file is exists
            if (File.Exists(System.IO.Path.Combine(_configfilepath, _configfilename)))
            {
                // the config file is XML, so read it
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(Path.Combine(_configfilepath, _configfilename));
                // A root element other than configuration makes this indexer return null and the
                // call throws; that exception, like an XML parse error, reaches the constructor's
                // caller.
                var node = doc["configuration"].SelectSingleNode("appSettings");
                // now add the config data to the key/value pair collection
                // first the file config data; a file without appSettings reads as empty settings
                if (node != null)
                {
                    foreach (XmlNode item in node)
                    {
                        if (item.NodeType != XmlNodeType.Comment)
                        {
                            // When a key appears twice the first value wins; an entry lacking a
                            // key or value attribute throws.
                            if (!htSettings.ContainsKey(item.Attributes["key"].Value))
                                htSettings[item.Attributes["key"].Value] = item.Attributes["value"].Value;
                        }
                    }
                }

                // Runs only after a file loads; without one both flags keep their default false.
                bool.TryParse(Get("LOGGING"), out _loggingEnabled);
                bool.TryParse(Get("TRACING"), out _tracingEnabled);

                configFileLoaded = true;
            }

            return configFileLoaded;
        }

        private string Get(string key)
        {
            // Missing keys read as an empty string rather than null.
            if (htSettings.ContainsKey(key)) return (string)htSettings[key];
            return String.Empty;
        }

        private void Set(string key, string value)
        {
            htSettings[key] = value;

            if (key == "LOGGING")
                bool.TryParse(value, out _loggingEnabled);

            if (key == "TRACING")
                bool.TryParse(value, out _tracingEnabled);
        }
    }
}
