using ElteraBase.Models;
using System;
using System.Collections.Generic;

namespace MagoWebLibrary
{
    public static class MagoWebUtils
    {
        public static List<MagoWebParameter> CheckPorts(List<MagoWebParameter> parameters)
        {
            throw new NotImplementedException();
        }

        /// <summary>This installation is known to the database-management service by its machine's name.</summary>
        public static InstanceInfo GetInstanceInfo()
        {
            return new InstanceInfo { InstanceKey = Environment.MachineName };
        }
    }
}
