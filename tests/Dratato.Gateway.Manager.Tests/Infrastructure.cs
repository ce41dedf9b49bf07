using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Dratato.Gateway.Manager.ServiceGUI;
using Mono.Unix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dratato.Gateway.Manager.Tests
{
    /// <summary>
    /// The test output folder is the programs' folder: both exes, their configs and the
    /// stand-ins. Each test starts there and gets both configs back as they were.
    /// </summary>
    public abstract class ProgramFolder : IDisposable
    {
        public const string ServiceExe = "Dratato.Gateway.Manager.Service.exe";
        public const string GuiExe = "Dratato.Gateway.Manager.ServiceGUI.exe";
        public const string ServiceName = "DratatoGatewayManager";
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string LogFolder = Path.Combine(Folder, "logs");
        public static readonly string LogFile = Path.Combine(LogFolder, string.Format("svc_{0}.log", DateTime.Now.ToString("yyyy-MM-dd")));

        private readonly string _serviceConfig = File.ReadAllText(Path.Combine(Folder, ServiceExe + ".config"));
        private readonly string _guiConfig = File.ReadAllText(Path.Combine(Folder, GuiExe + ".config"));

        protected ProgramFolder()
        {
            Environment.CurrentDirectory = Folder;
            Directory.CreateDirectory(LogFolder);
            SetConfig(ServiceExe, "LOGFILEPATH", LogFolder);
            SetConfig(ServiceExe, "LOGFILENAME", "svc_{D}.log");
        }

        public virtual void Dispose()
        {
            Environment.CurrentDirectory = Folder;
            File.WriteAllText(Path.Combine(Folder, ServiceExe + ".config"), _serviceConfig);
            File.WriteAllText(Path.Combine(Folder, GuiExe + ".config"), _guiConfig);
            Directory.Delete(LogFolder, true);
        }

        /// <summary>
        /// Sets an appSettings key of a program's config; null removes it.
        /// </summary>
        public static void SetConfig(string exe, string key, string value)
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(Path.Combine(Folder, exe));
            config.AppSettings.Settings.Remove(key);
            if (value != null)
                config.AppSettings.Settings.Add(key, value);
            config.Save();
        }

        public static string GetConfig(string exe, string key)
        {
            return ConfigurationManager.OpenExeConfiguration(Path.Combine(Folder, exe)).AppSettings.Settings[key].Value;
        }

        public static string Log()
        {
            return File.Exists(LogFile) ? File.ReadAllText(LogFile) : string.Empty;
        }

        public static void Until(Func<bool> condition, string what, int timeoutMilliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException(what);
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// Plays the USB device: listens on the Unix socket that the UsbLib stand-in connects to.
    /// </summary>
    public class Device : IDisposable
    {
        public const string SocketPath = "UsbLib.sock";
        private readonly Socket _listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);

        public Device()
        {
            File.Delete(SocketPath);
            _listener.Bind(new UnixEndPoint(SocketPath));
            _listener.Listen(5);
        }

        public Socket Accept()
        {
            if (!_listener.Poll(15000000, SelectMode.SelectRead))
                throw new TimeoutException("no connection from the service");
            Socket connection = _listener.Accept();
            connection.ReceiveTimeout = 15000;
            return connection;
        }

        public void Dispose()
        {
            _listener.Close();
            File.Delete(SocketPath);
        }
    }

    /// <summary>
    /// Runs the GUI as it runs as a program: its Main, in an application domain of its own whose
    /// config is the GUI's, on an STA thread. Form reaches the running MainForm.
    /// </summary>
    public class GuiSession : IDisposable
    {
        private readonly AppDomain _domain;
        private readonly Thread _thread;
        public readonly FormAgent Form;

        public GuiSession(params string[] args)
        {
            string folder = ProgramFolder.Folder;
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, ProgramFolder.GuiExe + ".config") };
            _domain = AppDomain.CreateDomain("ServiceGUI", null, setup);
            _thread = new Thread(() => _domain.ExecuteAssembly(Path.Combine(folder, ProgramFolder.GuiExe), args));
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            Form = (FormAgent)_domain.CreateInstanceAndUnwrap(typeof(FormAgent).Assembly.FullName, typeof(FormAgent).FullName);
            ProgramFolder.Until(Form.IsOpen, "MainForm did not open");
        }

        public void Dispose()
        {
            Form.Close();
            _thread.Join(15000);
        }
    }

    /// <summary>
    /// Lives in the GUI's application domain and works on the MainForm there, on its UI thread.
    /// A path such as "button_STOP.Enabled" starts at a MainForm field.
    /// </summary>
    public class FormAgent : MarshalByRefObject
    {
        private const System.Reflection.BindingFlags Members = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;

        private IAsyncResult _pending;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        private static MainForm Main
        {
            get { return Application.OpenForms.OfType<MainForm>().FirstOrDefault(); }
        }

        public bool IsOpen()
        {
            return Main != null && Main.IsHandleCreated;
        }

        private static object OnUiThread(Func<object> action)
        {
            return Main.Invoke(action);
        }

        private static object Resolve(object target, string path)
        {
            foreach (string name in path.Split('.'))
            {
                System.Reflection.FieldInfo field = target.GetType().GetField(name, Members);
                target = field != null ? field.GetValue(target) : target.GetType().GetProperty(name, Members).GetValue(target);
            }
            return target;
        }

        public object Get(string path)
        {
            return OnUiThread(() => Resolve(Main, path));
        }

        public void Set(string path, object value)
        {
            int last = path.LastIndexOf('.');
            OnUiThread(() =>
            {
                object target = last < 0 ? Main : Resolve(Main, path.Substring(0, last));
                target.GetType().GetProperty(path.Substring(last + 1)).SetValue(target, value);
                return null;
            });
        }

        /// <summary>
        /// Calls a MainForm method; a handler gets (null, EventArgs.Empty). With wait false it
        /// returns at once, for a handler that opens a dialog.
        /// </summary>
        public object Call(string method, bool wait = true, params object[] args)
        {
            System.Reflection.MethodInfo info = typeof(MainForm).GetMethods(Members).Single(m => m.Name == method && (m.GetParameters().Length == args.Length || (args.Length == 0 && m.GetParameters().Length == 2)));
            object[] arguments = args.Length == info.GetParameters().Length ? args : new object[] { null, EventArgs.Empty };
            return Run(() => info.Invoke(Main, arguments), wait);
        }

        /// <summary>
        /// Runs an action on the UI thread; with wait false it returns null at once and
        /// WaitForCall waits for it.
        /// </summary>
        private object Run(Func<object> action, bool wait)
        {
            if (wait)
                return OnUiThread(action);
            _pending = Main.BeginInvoke(action);
            return null;
        }

        /// <summary>
        /// The pair tree: one "node|child|child" text a pair.
        /// </summary>
        public string[] Pairs()
        {
            return (string[])OnUiThread(() => ((TreeView)Resolve(Main, "pairList")).Nodes.Cast<TreeNode>()
                .Select(node => string.Join("|", new[] { node.Text }.Concat(node.Nodes.Cast<TreeNode>().Select(child => child.Text)))).ToArray());
        }

        /// <summary>
        /// Selects a pair in the tree as a click on it does; with wait false it returns at once,
        /// for a selection that asks about unsaved changes.
        /// </summary>
        public void SelectPair(string key, bool wait)
        {
            Run(() => ((TreeView)Resolve(Main, "pairList")).SelectedNode = ((TreeView)Resolve(Main, "pairList")).Nodes[key], wait);
        }

        private static Form Dialog
        {
            get { return Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is MainForm) && f.IsHandleCreated); }
        }

        private static Form WaitForDialog()
        {
            ProgramFolder.Until(() => Dialog != null, "no dialog opened");
            return Dialog;
        }

        /// <summary>
        /// Waits for the call made with wait false to return.
        /// </summary>
        public void WaitForCall()
        {
            Main.EndInvoke(_pending);
        }

        /// <summary>
        /// Closes the open message box with the given answer.
        /// </summary>
        public void Answer(DialogResult answer)
        {
            Form dialog = WaitForDialog();
            dialog.Invoke((Action)(() => dialog.DialogResult = answer));
        }

        /// <summary>
        /// Fills the open Config Log dialog and presses its OK or Cancel button.
        /// </summary>
        public void AnswerConfig(string logging, string tracing, string logPath, string logFileName, bool ok)
        {
            ConfigForm dialog = (ConfigForm)WaitForDialog();
            dialog.Invoke((Action)(() =>
            {
                dialog.LogToFileEnabled = logging;
                dialog.TracingEnabled = tracing;
                dialog.LogPath = logPath;
                dialog.LogFileName = logFileName;
                (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            }));
        }

        public void Close()
        {
            if (IsOpen())
                Main.Invoke((Action)Main.Close);
        }
    }
}
