/*
 * Shows a dialog that lists each MagoWeb Windows service as a status row in a scrolling panel and
 * lets the user stop, start or restart one service or all of them. Rows are built once in OnLoad
 * from ServiceControllerManager.GetAllMagoWebServices. Their status text is updated in two ways:
 * from the manager's ServiceControllerChanged event, matched to rows by service name and moved
 * onto the UI thread, or from a fresh snapshot on refresh. The _working flag is set around each
 * awaited service operation; while it is set, the buttons and panel are disabled, the spinner
 * shows and closing is blocked. _anyRunning decides whether the bulk toggle button stops or starts
 * the services.
 */
using GitElteraLibrary.UserControls;
using MagoWebLibrary.Properties;
using MagoWebLibrary.UserControls;
using ElteraBase.Managers;
using ElteraBase.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace MagoWebLibrary.Forms
{
    public partial class MagoWebServicesStatus : MaterialFormBase
    {
        /// <summary>
        /// Latest snapshot of the services, replaced on load, on refresh and after the bulk toggle.
        /// </summary>
        private List<ServiceController> _magoWebServices;
        /// <summary>
        /// True when at least one service in the latest snapshot was Running; it drives both the
        /// toggle label and the toggle action.
        /// </summary>
        private bool _anyRunning;
        /// <summary>
        /// True while a service operation is in progress; FormClosing cancels the close while it is
        /// set.
        /// </summary>
        private bool _working;

        public MagoWebServicesStatus()
        {
            InitializeComponent();
            flpServices.SizeChanged += FlpServices_SizeChanged;
            FormClosing += MagoWebServicesStatus_FormClosing;
            // Subscribes to the shared manager's event; FormClosing detaches it again, so the
            // subscription lasts only while the form is open.
            ServiceControllerManager.ServiceControllerManagerInstance.ServiceControllerChanged += MagoWebServicesStatus_ServiceControllerChanged;
            // Placeholder label; OnLoad replaces it through UpdateButton once the real running
            // state is known.
            BtnStopStartAllServices.Text = MagoWebLibraryResources.StopServices;
        }

        private void MagoWebServicesStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close request while an operation runs, including from the Close button, is
            // cancelled so the awaited work can finish and reset the UI.
            if(_working)
            {
                e.Cancel = true;
                return;
            }

            // Detaching lets the shared manager drop its reference to this form, so no status
            // updates are queued on a closed form.
            ServiceControllerManager.ServiceControllerManagerInstance.ServiceControllerChanged -= MagoWebServicesStatus_ServiceControllerChanged;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Rows are sized once the form is shown and the panel has its final width.
            ResizePanel();
        }

        private void FlpServices_SizeChanged(object sender, EventArgs e)
        {
            ResizePanel();
        }

        private void ResizePanel()
        {
            foreach (var c in flpServices.Controls)
            {
                if(c is MagoWebServiceStatusControl control)
                    control.Size = new System.Drawing.Size(flpServices.Width - 30, control.Height);
            }
        }

        /// <summary>
        /// Single switch for the busy state: it mirrors _working and toggles the spinner and every
        /// interactive control together.
        /// </summary>
        private void SetLoading(bool loading)
        {
            _working = loading;
            loadingPicture.Visible = loading;
            bntRestartAllService.Enabled = !loading;
            BtnStopStartAllServices.Enabled = !loading;
            flpServices.Enabled = !loading;
            btnRefresh.Enabled = !loading;
        }

        private void MagoWebServicesStatus_ServiceControllerChanged(object sender, ServiceControllerEventArgs e)
        {
            ServiceControllerChangedManagement(e);
        }

        private void ServiceControllerChangedManagement(ServiceControllerEventArgs e)
        {
            // Runs on whichever thread raised the event; only the row update below is moved to the
            // UI thread.
            Console.WriteLine($"{e.Service.ServiceName} status : {e.Service.Status}");
            // BeginInvoke queues the update on the UI thread and returns without waiting. The name
            // match is exact and case-sensitive, and _anyRunning is not updated here, so the
            // toggle label changes only on the next snapshot.
            BeginInvoke((MethodInvoker)(() =>
            {
                foreach (var c in flpServices.Controls)
                {
                    if (c is MagoWebServiceStatusControl msc)
                    {
                        if (msc.ServiceName ==  e.Service.ServiceName)
                        {
                            msc.ServiceStatus = e.Service.Status.ToString();
                        }
                    }
                }

            }));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _magoWebServices = ServiceControllerManager.GetAllMagoWebServices();

            // One row per service; its stop, start and restart events are wired before the row is
            // added, and its initial status comes from the snapshot.
            foreach (var s in _magoWebServices)
            {
                var mwsc = new MagoWebServiceStatusControl();
                mwsc.StopService += MagoWebServiceStatusControl_StopService;
                mwsc.StartService += MagoWebServiceStatusControl_StartService;
                mwsc.RestartService += MagoWebServiceStatusControl_RestartService;
                mwsc.ServiceName = s.ServiceName;
                mwsc.ServiceStatus = s.Status.ToString();
                flpServices.Controls.Add(mwsc);
            }

            _anyRunning = _magoWebServices.Any(s => s.Status == ServiceControllerStatus.Running);
            UpdateButton();
        }

        private async void MagoWebServiceStatusControl_RestartService(object sender, ServiceControllerEventArgs e)
        {
            FindControlAndSetLoading(e, true);
            // Order matters: dependent services are stopped before the service itself and started
            // again only after it runs, since Windows will not stop a service while services
            // depending on it are running.
            await ServiceControllerManager.ServiceControllerManagerInstance.StopServiceDependencies(e.Service);
            await ServiceControllerManager.ServiceControllerManagerInstance.StopService(e.Service);
            await ServiceControllerManager.ServiceControllerManagerInstance.StartService(e.Service);
            await ServiceControllerManager.ServiceControllerManagerInstance.StartServiceDependencies(e.Service);
            FindControlAndSetLoading(e, false);
        }

        private async void MagoWebServiceStatusControl_StartService(object sender, ServiceControllerEventArgs e)
        {
            FindControlAndSetLoading(e, true);
            await ServiceControllerManager.ServiceControllerManagerInstance.StartService(e.Service);
            await ServiceControllerManager.ServiceControllerManagerInstance.StartServiceDependencies(e.Service);
            FindControlAndSetLoading(e, false);
        }

        private async void MagoWebServiceStatusControl_StopService(object sender, ServiceControllerEventArgs e)
        {
            // A confirmation listing the dependents' display names, one per line, appears only
            // when dependents exist; answering No returns before any busy state is set.
            if(e.Service.DependentServices.Count() > 0)
            {
                string services = string.Empty;
                foreach (var s in e.Service.DependentServices.Select(s => s.DisplayName).ToArray())
                {
                    services += s + Environment.NewLine;
                }

                if (MessageBox.Show(string.Format(MagoWebLibraryResources.DoYouWantToStopServiceWithDependencies, e.Service.DisplayName, services), GitElteraLibrary.Properties.ElteraLibraryResources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }

            FindControlAndSetLoading(e, true);
            await ServiceControllerManager.ServiceControllerManagerInstance.StopService(e.Service);
            FindControlAndSetLoading(e, false);
            // Reloads the snapshot so every row and the toggle label show the state after the
            // stop.
            RefreshServiceStatus();
        }

        private void FindControlAndSetLoading(ServiceControllerEventArgs e, bool isWorking)
        {
            // Sets the shared flag; the matching row is disabled below, and SetLoading then
            // disables the whole panel and buttons as well.
            _working = isWorking;

            foreach (var c in flpServices.Controls)
            {
                if (c is MagoWebServiceStatusControl msc)
                {
                    if (msc.ServiceName == e.Service.ServiceName)
                    {
                        msc.Enabled = !isWorking;
                    }
                }
            }

            SetLoading(_working);
            // Reapplies the label from the current _anyRunning, which this method does not
            // recompute.
            UpdateButton();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private async void BntRestartAllService_Click(object sender, EventArgs e)
        {
            // Stops everything, then starts everything; row updates arrive through the manager's
            // event, and _anyRunning is left as it was.
            SetLoading(true);
            await ServiceControllerManager.ServiceControllerManagerInstance.StopAllServices();
            await ServiceControllerManager.ServiceControllerManagerInstance.StartAllServices();
            SetLoading(false);
        }

        private async void BtnStopStartAllServices_Click(object sender, EventArgs e)
        {
            SetLoading(true);
            // The choice uses the last snapshot: if one of three services was Running, the click
            // stops all of them.
            if (_anyRunning)
                await ServiceControllerManager.ServiceControllerManagerInstance.StopAllServices();
            else
                await ServiceControllerManager.ServiceControllerManagerInstance.StartAllServices();

            // Recomputed from a new snapshot after the bulk action so the button label follows the
            // outcome: a controller keeps the state it read before.
            _magoWebServices = ServiceControllerManager.GetAllMagoWebServices();
            _anyRunning = _magoWebServices.Any(s => s.Status == ServiceControllerStatus.Running);
            UpdateButton();
            SetLoading(false);
        }

        private void UpdateButton()
        {
            BtnStopStartAllServices.Text = _anyRunning ? MagoWebLibraryResources.StopServices : MagoWebLibraryResources.StartServices;
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            RefreshServiceStatus();
        }

        private void RefreshServiceStatus()
        {
            _magoWebServices = ServiceControllerManager.GetAllMagoWebServices();
            foreach(var c in flpServices.Controls)
            {
                if(c is MagoWebServiceStatusControl msc)
                {
                    // Unlike the event path, names are matched case-insensitively; a row whose
                    // service is missing from the new snapshot keeps its old status text.
                    ServiceController found = _magoWebServices.Find(f => string.Compare(f.ServiceName, msc.ServiceName, StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (found != null)
                        msc.ServiceStatus = found.Status.ToString();
                }
            }

            _anyRunning = _magoWebServices.Any(s => s.Status == ServiceControllerStatus.Running);
            UpdateButton();
        }

        protected override void LocalizeText()
        {
            base.LocalizeText();
            bntRestartAllService.Text = MagoWebLibraryResources.RestartAllServices;
            // This combined text lasts only until UpdateButton sets Stop or Start from
            // _anyRunning.
            BtnStopStartAllServices.Text = MagoWebLibraryResources.StopStartAllServices;
            btnOk.Text = MagoWebLibraryResources.Close;
            label1.Text = MagoWebLibraryResources.StatusForAllServices;
            Text = MagoWebLibraryResources.MagoWebServicesStatus;
        }
    }
}
