/*
 * Adapts the generic subscription manager to MagoWeb. On construction it starts the
 * micro-database-management Windows service in the background and points the configuration's MDM
 * URL at localhost, on the port taken from the MagoWeb parameters. On closing it stops that
 * service again. Start and stop run on thread-pool tasks that wait up to 30 seconds for the target
 * status and write progress or exceptions to the workspace log instead of throwing. Database
 * creation is handed to a modal ConfigureDatabaseMagoWeb dialog, after which the subscriptions are
 * reloaded and the buttons reapplied.
 */
using GitElteraLibrary.Forms;
using MagoWebLibrary.Properties;
using ElteraBase.Database;
using ElteraBase.Managers;
using ElteraBase.Models;
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MagoWebLibrary.Forms
{
    public partial class ManageSubscriptionsWeb : ManageSubscriptions
    {
        private const string magowebServicePrefix = "magoweb_";
        private const string mdmServiceName = "micro-database-management";

        /// <summary>
        /// Field initializers run before constructor bodies, so the controller exists before
        /// StartMdmService uses it; GetServiceName is static because an initializer cannot call
        /// instance members.
        /// </summary>
        private ServiceController service = new ServiceController(GetServiceName());

        /// <summary>
        /// Don't use it
        /// </summary>
        public ManageSubscriptionsWeb() : base(string.Empty)
        {
        }

        public ManageSubscriptionsWeb(MagoWebParametersModel magoWebParameters, string workspaceFolder) : base(workspaceFolder)
        {
            // Only queues the start and returns at once, so the URL below is set before the
            // constructor returns even if the service is still starting.
            StartMdmService();
            ChangeMdmUrl(magoWebParameters);
            CreateSubscriptionVisible = false;
        }

        private void ChangeMdmUrl(MagoWebParametersModel magoWebParameters)
        {
            MagoWebParameter mdmPort = magoWebParameters.MagoWebParameters.Find(m => string.Compare(m.Name, MagoWebConsts.mdmPort, StringComparison.InvariantCulture) == 0);
            string url = $"http://localhost:{mdmPort.Value}";
            ConfigManager.ConfigInstance.MdmUrl = url;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Runs after the base handler; the stop is fire-and-forget, so the form closes without
            // waiting up to 30 seconds.
            StopMdmService();
        }

        public override void LoadInstanceInfo()
        {
            _instanceInfo = MagoWebUtils.GetInstanceInfo();
        }

        private static string GetServiceName()
        {
            return magowebServicePrefix + mdmServiceName;
        }

        private void StartMdmService()
        {
            // Start the task
            Task.Run(() =>
            {
                try
                {
                    // Any exception, from Start or from the wait timing out, is caught here and
                    // logged, so it never reaches the constructor.
                    StartAndWaitForService();
                }
                catch (Exception ex)
                {
                    LogManager.LogMessage(string.Format(MagoWebLibraryResources.ExceptionDurungMicroDatabaseManagementStart, ex.Message), _workspaceFolder, LogMessageType.Error, nameof(ManageSubscriptions));
                }
            });

        }

        private void StartAndWaitForService()
        {
            // An already running service returns early without touching _isLoading or calling
            // SetButtons.
            if (service.Status.Equals(ServiceControllerStatus.Running))
                return;

            // Set before the start; the finally block resets it and refreshes the buttons even
            // when the start or wait throws.
            _isLoading = true;
            try
            {
                // Start logging
                LogManager.LogMessage(MagoWebLibraryResources.StartingMicroDatabaseManagementService, _workspaceFolder, LogMessageType.Information, nameof(ManageSubscriptions));

                // Start the service
                service.Start();

                // Throws System.ServiceProcess.TimeoutException if Running is not reached within
                // 30 seconds; the finally still runs and the task's catch logs it.
                service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));

                // Final log
                LogManager.LogMessage(MagoWebLibraryResources.MicroDatabaseManagementServiceStartedSuccessfully, _workspaceFolder, LogMessageType.Complete, nameof(ManageSubscriptions));

            }
            finally
            {
                _isLoading = false;
                SetButtons();
            }
        }

        private void StopAndWaitForService()
        {
            // An already stopped service is left alone and nothing is logged.
            if (service.Status.Equals(ServiceControllerStatus.Stopped))
                return;

            // Start logging
            LogManager.LogMessage(MagoWebLibraryResources.StoppingMicroDatabaseManagementService, _workspaceFolder, LogMessageType.Information, string.Empty);

            // Stop the service
            service.Stop();

            service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));

            // Final log
            LogManager.LogMessage(MagoWebLibraryResources.MicroDatabaseManagementServiceStoppedSuccessfully, _workspaceFolder, LogMessageType.Complete, string.Empty);
        }

        private void StopMdmService()
        {
            // Start the task
            Task.Run(() =>
            {
                try
                {
                    // Stop and wait for service stop
                    StopAndWaitForService();
                }
                catch (Exception ex)
                {
                    LogManager.LogMessage(string.Format(MagoWebLibraryResources.ExceptionDurungMicroDatabaseManagementStop, ex.Message), _workspaceFolder, LogMessageType.Error, string.Empty);
                }
            });

        }

        public override void SetButtons()
        {
            base.SetButtons();

            // The overrides are queued to the UI thread after base.SetButtons, so they win over
            // the base settings and can be requested from the start task's thread.
            BeginInvoke((MethodInvoker)(() =>
            {
                DeleteEntireSubscriptionVisible = false;
                ActivatedModuleVisibile = false;
                ChangeConnInfoVisible = true;
                // Visible only when a subscription database object exists but has no name; a
                // Dbname of "" gives true, and a null object gives false.
                CreateSubscriptionVisible = _subscriptionDatabase != null && string.IsNullOrEmpty(_subscriptionDatabase.Dbname);
                CreateSubscriptionText = MagoWebLibraryResources.CreateDatabaseForSubscription;
            }));

        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and the using declaration disposes it when
        /// the try block ends; any exception from the dialog or the reload yields false instead of
        /// being rethrown.
        /// </summary>
        protected override async Task<bool> ConfigureDatabase()
        {
            try
            {
                SubscriptionInfo subscription = GetCurrentSubscriptionInfo();
                using ConfigureDatabaseMagoWeb creator = new ConfigureDatabaseMagoWeb(_mdmWrapper, _provisioningManager, _instanceInfo, _workspaceFolder, subscription);
                creator.ShowDialog(this);
                await ReloadSubscriptions();
                SetButtons();
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
