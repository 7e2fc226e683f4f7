// Stand-in for the maker's service manager.
using ElteraBase.Models;
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Threading.Tasks;

namespace ElteraBase.Managers
{
    public class ServiceControllerManager
    {
        public static ServiceControllerManager ServiceControllerManagerInstance { get; } = new ServiceControllerManager();

        public event EventHandler<ServiceControllerEventArgs> ServiceControllerChanged;

        public static List<ServiceController> GetAllMagoWebServices() => throw new NotImplementedException();
        public Task StartService(ServiceController service) => throw new NotImplementedException();
        public Task StopService(ServiceController service) => throw new NotImplementedException();
        public Task StartServiceDependencies(ServiceController service) => throw new NotImplementedException();
        public Task StopServiceDependencies(ServiceController service) => throw new NotImplementedException();
        public Task StartAllServices() => throw new NotImplementedException();
        public Task StopAllServices() => throw new NotImplementedException();
    }
}
