// Stand-in for the maker's service event model.
using System;
using System.ServiceProcess;

namespace ElteraBase.Models
{
    public class ServiceControllerEventArgs : EventArgs
    {
        public ServiceControllerEventArgs(ServiceController service)
        {
            Service = service;
        }

        public ServiceController Service { get; }
    }
}
