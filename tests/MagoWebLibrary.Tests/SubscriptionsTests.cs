/*
 * Mdm runs a separate MdmServer process under mono on a free localhost port, serving the
 * subscriptions JSON it was given from its own folder. It also writes a services file in which the
 * database-management service is stopped. The subscriptions dialog, opened with a model holding
 * only the mdm port, starts that service when it opens and stops it when it closes; the tests
 * watch this through the services file, and Close waits for the stopped state. With start set to
 * false no process runs, which gives the unreachable-server case. Dispose kills the process if
 * there is one, clears SERVICES_FILE and deletes the folder.
 */
using ElteraBase.Managers;
using MagoWebLibrary.Forms;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace MagoWebLibrary.Tests
{
    /// <summary>
    /// The MdmServer stand-in as a process on a free localhost port, with the given subscriptions, and a
    /// services file holding the stopped database-management service. Dispose stops it and deletes all.
    /// </summary>
    sealed class Mdm : IDisposable
    {
        /// <summary>
        /// Two subscriptions, one with a database name and one whose database is null.
        /// </summary>
        public const string Two = "[{\"key\":\"ACME\",\"description\":\"Acme\",\"database\":{\"dbname\":\"acme\"}},{\"key\":\"KEY\",\"description\":\"Beta\",\"database\":null}]";
        /// <summary>
        /// Each instance gets its own folder for the services file and the subscriptions JSON.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly int Port;
        private readonly Process process;
        private readonly string services;

        public Mdm(string subscriptions, bool start = true)
        {
            Directory.CreateDirectory(Folder);
            services = Path.Combine(Folder, "services.txt");
            // A single stopped service; the dialog is expected to switch it to Running.
            File.WriteAllText(services, "magoweb_micro-database-management;MDM;Stopped;\n");
            Environment.SetEnvironmentVariable("SERVICES_FILE", services);
            File.WriteAllText(Path.Combine(Folder, "subs.json"), subscriptions);
            // Port 0 on the first address localhost resolves to picks an unused port, and the
            // listener is stopped at once so the server can bind it.
            var free = new TcpListener(Dns.GetHostAddresses("localhost")[0], 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            if (!start) return;
            // The server's build output, found five levels above the test output folder.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/MdmServer/bin/Debug/net48/MdmServer.exe");
            // The server receives the port and the path of the subscriptions file; its output is
            // redirected so it can be read below.
            process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {Port} \"{Path.Combine(Folder, "subs.json")}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the first line the server writes before the dialog is opened.
            process.StandardOutput.ReadLine();
        }

        public string Service => File.ReadAllText(services);

        public ManageSubscriptionsWeb Open()
        {
            var model = new MagoWebParametersModel();
            // The dialog needs only the mdm port; from it the test later expects the MdmUrl.
            model.MagoWebParameters.Add(new MagoWebParameter { Name = MagoWebConsts.mdmPort, Value = Port.ToString() });
            return Ui.Show(new ManageSubscriptionsWeb(model, Folder));
        }

        public void Close(Form form)
        {
            form.Close();
            // Returns once the dialog has set the service back to Stopped.
            Ui.PumpUntil(() => Service.Contains(";Stopped;"));
        }

        public void Dispose()
        {
            if (process != null)
            {
                // Waits for the process to exit after killing it, before the folder is deleted.
                process.Kill();
                process.WaitForExit();
            }
            Environment.SetEnvironmentVariable("SERVICES_FILE", null);
            Directory.Delete(Folder, true);
        }
    }

    public class SubscriptionsTests
    {
        [Fact]
        public void OpeningStartsTheServiceListsTheSubscriptionsAndClosingStopsIt()
        {
            using (var mdm = new Mdm(Mdm.Two))
            {
                ManageSubscriptionsWeb form = mdm.Open();
                ListView list = Ui.Get<ListView>(form, "lvSubscriptions");
                // Loading and the service start happen asynchronously, so both are awaited
                // together.
                Ui.PumpUntil(() => list.Items.Count == 2 && mdm.Service.Contains(";Running;"));
                Assert.Equal("http://localhost:" + mdm.Port, ConfigManager.ConfigInstance.MdmUrl);
                // Subitem 1 shows the description and subitem 2 the database name.
                Assert.Equal("Beta", list.Items[1].SubItems[1].Text);
                Assert.Equal("acme", list.Items[0].SubItems[2].Text);

                // The create button shows only while the selected subscription has no database.
                list.Items[1].Selected = true;
                Ui.PumpUntil(() => form.CreateSubscriptionVisible && Ui.Get<Button>(form, "btnCreateSubscription").Visible);
                Assert.True(form.ChangeConnInfoVisible);
                list.Items[0].Selected = true;
                // Selecting the subscription that has a database hides the create button again.
                Ui.PumpUntil(() => !form.CreateSubscriptionVisible);

                mdm.Close(form);
            }
        }

        [Fact]
        public void UnreachableServerShowsTheReasonAndOffersNoCreateButton()
        {
            using (var mdm = new Mdm(Mdm.Two, start: false))
            {
                ManageSubscriptionsWeb form = mdm.Open();
                Label database = Ui.Get<Label>(form, "lblDatabase");
                // Even with no server the dialog starts the service and writes a reason into
                // lblDatabase; the extra pump lets any late update land.
                Ui.PumpUntil(() => database.Text.Length > 0 && mdm.Service.Contains(";Running;"));
                Ui.Pump(300);
                Assert.Empty(Ui.Get<ListView>(form, "lvSubscriptions").Items);
                Assert.False(form.CreateSubscriptionVisible);
                // With no subscription loaded, changing connection info is disabled.
                Assert.False(Ui.Get<Button>(form, "btnChangeConnInfo").Enabled);
                mdm.Close(form);
            }
        }
    }
}
