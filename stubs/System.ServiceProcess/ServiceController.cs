// Plain stand-in for the Windows service manager (System.ServiceProcess), which Mono does not implement.
// The services live in one plain text file named by the SERVICES_FILE environment variable, one line a
// service: name;display name;Running|Stopped;names of the services it depends on, comma separated.
// Lines starting with # are comments. The file is read on every call, so other programs may edit it; as on
// Windows, a controller keeps the state it first read, and only WaitForStatus reads it again.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4
    }

    public class ServiceController
    {
        private static readonly object fileLock = new object();
        private ServiceControllerStatus? status;

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        public string DisplayName => Find(ServiceName)[1];

        public ServiceControllerStatus Status => status ??= (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), Find(ServiceName)[2], true);

        /// <summary>
        /// The services that depend on this one, directly or through others, in the order to stop them
        /// (the deepest first), as Windows gives them.
        /// </summary>
        public ServiceController[] DependentServices
        {
            get
            {
                Find(ServiceName);
                var dependents = new List<string>();
                AddDependents(Read(), ServiceName, dependents);
                return dependents.Select(name => new ServiceController(name)).ToArray();
            }
        }

        public static ServiceController[] GetServices()
        {
            return Read().Select(s => new ServiceController(s[0])).ToArray();
        }

        /// <summary>Starts what the service depends on first, as Windows does.</summary>
        public void Start()
        {
            foreach (string dependency in Dependencies(Find(ServiceName)))
            {
                var controller = new ServiceController(dependency);
                if (controller.Status != ServiceControllerStatus.Running)
                {
                    controller.Start();
                }
            }
            SetStatus(ServiceControllerStatus.Running);
        }

        /// <summary>Stops the services that depend on this one first, as Windows does.</summary>
        public void Stop()
        {
            foreach (ServiceController dependent in DependentServices)
            {
                if (dependent.Status != ServiceControllerStatus.Stopped)
                {
                    dependent.Stop();
                }
            }
            SetStatus(ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            status = null;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException($"{ServiceName} did not reach {desiredStatus} in time.");
                }
                Thread.Sleep(100);
                status = null;
            }
        }

        private static string FilePath => Environment.GetEnvironmentVariable("SERVICES_FILE");

        private static List<string[]> Read()
        {
            lock (fileLock)
            {
                if (string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath))
                {
                    return new List<string[]>();
                }
                return File.ReadAllLines(FilePath)
                    .Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#"))
                    .Select(l => l.Split(';').Select(p => p.Trim()).Concat(new[] { "", "", "", "" }).Take(4).ToArray())
                    .ToList();
            }
        }

        private static string[] Dependencies(string[] service)
        {
            return service[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(d => d.Trim()).ToArray();
        }

        private static void AddDependents(List<string[]> services, string name, List<string> dependents)
        {
            foreach (string[] service in services.Where(s => Dependencies(s).Contains(name, StringComparer.OrdinalIgnoreCase)))
            {
                AddDependents(services, service[0], dependents);
                if (!dependents.Contains(service[0], StringComparer.OrdinalIgnoreCase))
                {
                    dependents.Add(service[0]);
                }
            }
        }

        private static string[] Find(string name)
        {
            string[] service = Read().FirstOrDefault(s => string.Equals(s[0], name, StringComparison.OrdinalIgnoreCase));
            if (service == null)
            {
                throw new InvalidOperationException($"Service {name} was not found on this computer.");
            }
            return service;
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            lock (fileLock)
            {
                Find(ServiceName);
                string[] lines = File.ReadAllLines(FilePath);
                for (int i = 0; i < lines.Length; i++)
                {
                    string[] parts = lines[i].Split(';');
                    if (parts.Length > 2 && string.Equals(parts[0].Trim(), ServiceName, StringComparison.OrdinalIgnoreCase))
                    {
                        parts[2] = status.ToString();
                        lines[i] = string.Join(";", parts);
                    }
                }
                File.WriteAllLines(FilePath, lines);
            }
        }
    }
}
