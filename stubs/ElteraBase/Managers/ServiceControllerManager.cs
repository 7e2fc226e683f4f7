// Stand-in for the maker's service manager: starts and stops the product's services (those named
// magoweb_...) through System.ServiceProcess, off the caller's thread, and tells its listeners which
// services changed state.
using ElteraBase.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;

namespace ElteraBase.Managers
{
    public class ServiceControllerManager
    {
        private const string magowebServicePrefix = "magoweb_";
        private static readonly TimeSpan timeout = TimeSpan.FromSeconds(30);

        public static ServiceControllerManager ServiceControllerManagerInstance { get; } = new ServiceControllerManager();

        /// <summary>Raised, on a worker thread, for each service whose state an operation changed.</summary>
        public event EventHandler<ServiceControllerEventArgs> ServiceControllerChanged;

        public static List<ServiceController> GetAllMagoWebServices()
        {
            return ServiceController.GetServices().Where(s => s.ServiceName.StartsWith(magowebServicePrefix, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public Task StartService(ServiceController service) => Change(() => Start(service));

        public Task StopService(ServiceController service) => Change(() => Stop(service));

        /// <summary>Starts the services that depend on this one.</summary>
        public Task StartServiceDependencies(ServiceController service) => Change(() => Enumerable.Reverse(service.DependentServices).ToList().ForEach(Start));

        /// <summary>Stops the services that depend on this one.</summary>
        public Task StopServiceDependencies(ServiceController service) => Change(() => service.DependentServices.ToList().ForEach(Stop));

        public Task StartAllServices() => Change(() => GetAllMagoWebServices().ForEach(Start));

        public Task StopAllServices() => Change(() => GetAllMagoWebServices().ForEach(Stop));

        private static void Start(ServiceController service)
        {
            if (service.Status != ServiceControllerStatus.Running)
            {
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
        }

        private static void Stop(ServiceController service)
        {
            if (service.Status != ServiceControllerStatus.Stopped)
            {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
        }

        /// <summary>
        /// Runs the change on a worker thread, then raises ServiceControllerChanged for each service
        /// whose state differs from before (dependencies and dependents that moved with it included).
        /// </summary>
        private Task Change(Action change)
        {
            return Task.Run(() =>
            {
                Dictionary<string, ServiceControllerStatus> before = ServiceController.GetServices().ToDictionary(s => s.ServiceName, s => s.Status);
                change();
                foreach (ServiceController service in ServiceController.GetServices())
                {
                    if (!before.TryGetValue(service.ServiceName, out ServiceControllerStatus status) || status != service.Status)
                    {
                        ServiceControllerChanged?.Invoke(this, new ServiceControllerEventArgs(service));
                    }
                }
            });
        }
    }
}
