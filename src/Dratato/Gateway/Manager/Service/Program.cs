using System.ServiceProcess;

namespace Dratato.Gateway.Manager.Service
{
    static class Program
    {
        /// <summary>
        /// The service host (the Service Control Manager, or mono-service) calls OnStart and OnStop.
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new UsbService() });
        }
    }
}
