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

        public static InstanceInfo GetInstanceInfo()
        {
            throw new NotImplementedException();
        }
    }
}
