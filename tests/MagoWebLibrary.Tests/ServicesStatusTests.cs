/*
 * Tests the services window and the ServiceControllerManager singleton against a services file
 * named by SERVICES_FILE, whose lines read name;display;state;dependency. Each instance writes
 * four lines: db with no dependency, gw depending on db, a stopped web depending on gw, and an
 * unrelated "other". States() reads the third field of every line, so the assertions see what the
 * manager wrote, while Shown() reads the status each row control displays. Click presses a button,
 * pumps until the form's private _working flag clears, then pumps briefly more so the refreshed
 * rows appear. The window shows only the three magoweb_ services, in file order, and leaves out
 * "other".
 */
using ElteraBase.Managers;
using ElteraBase.Models;
using MagoWebLibrary.Forms;
using MagoWebLibrary.UserControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Xunit;

namespace MagoWebLibrary.Tests
{
    /// <summary>The services window on a services file where web needs gw, which needs db.</summary>
    public class ServicesStatusTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file; the constructor then fills it with the four
        /// service lines.
        /// </summary>
        private readonly string _file = Path.GetTempFileName();

        public ServicesStatusTests()
        {
            File.WriteAllLines(_file, new[] { "magoweb_db;Db;Running;", "magoweb_gw;Gw;Running;magoweb_db", "magoweb_web;Web;Stopped;magoweb_gw", "other;Other;Running;" });
            Environment.SetEnvironmentVariable("SERVICES_FILE", _file);
        }

        public void Dispose()
        {
            // The variable is cleared rather than restored to any earlier value.
            Environment.SetEnvironmentVariable("SERVICES_FILE", null);
            File.Delete(_file);
        }

        /// <summary>The states in the file, in its order: db gw web other.</summary>
        private string States() => string.Join(" ", File.ReadAllLines(_file).Select(l => l.Split(';')[2]));

        /// <summary>
        /// The form is always closed and disposed, even when an assertion inside job throws.
        /// </summary>
        private static void Show(Action<MagoWebServicesStatus> job)
        {
            var form = Ui.Show(new MagoWebServicesStatus());
            try { job(form); }
            finally { form.Close(); form.Dispose(); }
        }

        /// <summary>
        /// Only the row controls, in the order the panel holds them.
        /// </summary>
        private static List<MagoWebServiceStatusControl> Rows(Form form) => Ui.Get<FlowLayoutPanel>(form, "flpServices").Controls.OfType<MagoWebServiceStatusControl>().ToList();

        private static void Click(Form form, Control owner, string button)
        {
            Ui.Get<Button>(owner, button).PerformClick();
            // The private _working flag is read through reflection; the click is over once it is
            // false.
            Ui.PumpUntil(() => !Ui.Get<bool>(form, "_working"));
            Ui.Pump(100);
        }

        private static string Shown(Form form) => string.Join(" ", Rows(form).Select(r => r.ServiceStatus));

        [Fact]
        public void ListsTheServicesAndTheRowButtonsChangeThem()
        {
            Show(form =>
            {
                Assert.Equal(new[] { "magoweb_db", "magoweb_gw", "magoweb_web" }, Rows(form).Select(r => r.ServiceName));
                Assert.Equal("Running Running Stopped", Shown(form));

                // Restarting gw also brings web, which depends on it, from Stopped to Running.
                Click(form, Rows(form)[1], "_btnRestart");
                Assert.Equal("Running Running Running Running", States());
                Assert.Equal("Running Running Running", Shown(form));

                // Stopping web changes only web, since nothing depends on it.
                Click(form, Rows(form)[2], "_btnStop");
                Assert.Equal("Running Running Stopped Running", States());
                Assert.Equal("Running Running Stopped", Shown(form));

                // Starting gw, which is already running, starts its stopped dependent web as well.
                Click(form, Rows(form)[1], "_btnStart");
                Assert.Equal("Running Running Running Running", States());
                Assert.Equal("Running Running Running", Shown(form));
            });
        }

        [Fact]
        public void ManagerMovesDependenciesAndDependentsAndReportsEachChange()
        {
            // The singleton is shared by every test, so the handler is removed in finally.
            var manager = ServiceControllerManager.ServiceControllerManagerInstance;
            var changed = new List<string>();
            // The list is locked because the handler may run on a thread other than the test's.
            EventHandler<ServiceControllerEventArgs> handler = (s, e) => { lock (changed) changed.Add(e.Service.ServiceName); };
            manager.ServiceControllerChanged += handler;
            try
            {
                // Stopping db also stops gw, which depends on it; web was already stopped, so only
                // two changes are reported, db first.
                manager.StopService(new ServiceController("magoweb_db")).Wait();
                Assert.Equal("Stopped Stopped Stopped Running", States());
                Assert.Equal(new[] { "magoweb_db", "magoweb_gw" }, changed);

                changed.Clear();
                // Starting web first starts gw and db, which it depends on, giving three reported
                // changes.
                manager.StartService(new ServiceController("magoweb_web")).Wait();
                Assert.Equal("Running Running Running Running", States());
                Assert.Equal(3, changed.Count);

                // Only the services that depend on db are stopped; db itself keeps running.
                manager.StopServiceDependencies(new ServiceController("magoweb_db")).Wait();
                Assert.Equal("Running Stopped Stopped Running", States());
                // Starts again the services that depend on db.
                manager.StartServiceDependencies(new ServiceController("magoweb_db")).Wait();
                Assert.Equal("Running Running Running Running", States());
            }
            finally
            {
                manager.ServiceControllerChanged -= handler;
            }
        }

        [Fact]
        public void SharedButtonTextFollowsTheOutcomeAndRefreshRereads()
        {
            Show(form =>
            {
                var button = Ui.Get<Button>(form, "BtnStopStartAllServices");
                Assert.Equal("Ferma servizi", button.Text);

                // Stops the three magoweb_ services; "other" keeps running.
                Click(form, form, "BtnStopStartAllServices");
                Assert.Equal("Stopped Stopped Stopped Running", States());
                Assert.Equal("Avvia servizi", button.Text);

                Click(form, form, "BtnStopStartAllServices");
                Assert.Equal("Running Running Running Running", States());
                Assert.Equal("Ferma servizi", button.Text);

                // Every state becomes Stopped and web then StartPending, written straight to the
                // file.
                File.WriteAllText(_file, File.ReadAllText(_file).Replace("Running", "Stopped").Replace("Web;Stopped", "Web;StartPending"));
                Click(form, form, "btnRefresh");
                // A pending state is displayed as it stands, and with nothing running the button
                // shows the same text as after stopping everything.
                Assert.Equal("Stopped Stopped StartPending", Shown(form));
                Assert.Equal("Avvia servizi", button.Text);
            });
        }
    }
}
