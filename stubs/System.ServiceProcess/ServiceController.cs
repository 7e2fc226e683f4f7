// Plain stand-in for the Windows service manager.
using System;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        public ServiceController(string name) { ServiceName = name; }
        public static ServiceController[] GetServices() => throw new NotImplementedException();
        public string ServiceName { get; }
        public string DisplayName => throw new NotImplementedException();
        public ServiceControllerStatus Status => throw new NotImplementedException();
        public ServiceController[] DependentServices => throw new NotImplementedException();
        public void Start() => throw new NotImplementedException();
        public void Stop() => throw new NotImplementedException();
        public void WaitForStatus(ServiceControllerStatus status, TimeSpan timeout) => throw new NotImplementedException();
    }
}
