using ElteraBase.Models;
using System;
using System.Windows.Forms;

namespace MagoWebLibrary.UserControls
{
    public class MagoWebServiceStatusControl : UserControl
    {
        public event EventHandler<ServiceControllerEventArgs> StartService;
        public event EventHandler<ServiceControllerEventArgs> StopService;
        public event EventHandler<ServiceControllerEventArgs> RestartService;

        public string ServiceName { get; set; }
        public string ServiceStatus { get; set; }
    }
}
