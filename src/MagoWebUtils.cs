using ElteraBase.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace MagoWebLibrary
{
    public static class MagoWebUtils
    {
        /// <summary>
        /// The parameters whose port some process on this machine already listens on, on any
        /// address. Nulls and values that are no number are skipped.
        /// </summary>
        public static List<MagoWebParameter> CheckPorts(List<MagoWebParameter> parameters)
        {
            var listeningPorts = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Select(endPoint => endPoint.Port).ToList();
            return parameters.Where(p => p != null && int.TryParse(p.Value, out int port) && listeningPorts.Contains(port)).ToList();
        }

        /// <summary>This installation is known to the database-management service by its machine's name.</summary>
        public static InstanceInfo GetInstanceInfo()
        {
            return new InstanceInfo { InstanceKey = Environment.MachineName };
        }
    }
}
