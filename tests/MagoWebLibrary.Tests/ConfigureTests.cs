/*
 * Exercises the MagoWeb configuration dialog and two of its helpers: CheckPorts and
 * MagoWebConfigManager. The dialog builds one panel of parameter controls per category from a
 * model. It validates values as they are typed to enable or disable OK, and checks ports for use.
 * On OK it writes one config file per category under the workspace and saves the proxy choice to
 * the settings file. Each test builds a model whose port numbers come from freshly released
 * loopback ports, shows the dialog through Ui, types into each control's inner txtValue box and
 * reads the results back from the model and the written files. Every instance redirects
 * ELTERA_SETTINGS to its own temporary folder, and Dispose puts back the environment variable,
 * default web proxy and singleton proxy settings it captured before deleting that folder.
 */
using ElteraBase.Managers;
using MagoWebLibrary.Forms;
using MagoWebLibrary.UserControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace MagoWebLibrary.Tests
{
    /// <summary>
    /// xunit makes a new instance for each test and calls Dispose after it, so every test gets its
    /// own folder, listeners and restored settings.
    /// </summary>
    public class ConfigureTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the folder unique per instance; it holds the settings file, workspaces
        /// and certificates, and Dispose deletes it recursively.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "configure-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Listeners opened by HeldPort stay bound until Dispose, or until a test stops them, so
        /// their ports read as in use.
        /// </summary>
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        /// <summary>
        /// These initialisers run before the constructor body, so they capture the values in force
        /// before ELTERA_SETTINGS is redirected; Dispose writes each one back, because pressing OK
        /// changes the proxy settings.
        /// </summary>
        private readonly string _settingsFile = Environment.GetEnvironmentVariable("ELTERA_SETTINGS");
        private readonly IWebProxy _proxy = WebRequest.DefaultWebProxy;
        private readonly bool _useProxy = SettingsManager.SettingsManagerInstance.UseProxy;
        private readonly string _proxyUrl = SettingsManager.SettingsManagerInstance.ProxyUrl;

        public ConfigureTests()
        {
            // Created first so that the settings path set next lies in an existing folder.
            Directory.CreateDirectory(_temp);
            // The proxy settings go to a temporary file, never to the user's.
            Environment.SetEnvironmentVariable("ELTERA_SETTINGS", Path.Combine(_temp, "settings.txt"));
        }

        public void Dispose()
        {
            // Frees every port taken by HeldPort, including any a test has already stopped.
            _listeners.ForEach(l => l.Stop());
            Environment.SetEnvironmentVariable("ELTERA_SETTINGS", _settingsFile);
            WebRequest.DefaultWebProxy = _proxy;
            SettingsManager.SettingsManagerInstance.UseProxy = _useProxy;
            SettingsManager.SettingsManagerInstance.ProxyUrl = _proxyUrl;
            // Removes the settings file, workspaces and certificate files made by the test.
            Directory.Delete(_temp, true);
        }

        /// <summary>A port that a listener of this test holds until the test ends.</summary>
        private int HeldPort()
        {
            // Port 0 lets the system choose an unused port; this listener stays open and is added
            // to the list, so the port stays taken.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _listeners.Add(listener);
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// Same as HeldPort, but the listener is stopped at once, so the returned port was free
        /// when chosen and nothing of this test holds it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Builds a parameter whose title is the name plus " title". The type defaults to text and
        /// mandatory to true, and every parameter gets the *.pfx filter used by file choosers.
        /// </summary>
        private static MagoWebParameter P(string category, string name, string value, MagoWebParameterType type = MagoWebParameterType.Text, bool mandatory = true)
        {
            return new MagoWebParameter { Category = category, Name = name, Title = name + " title", Value = value, Type = type, Mandatory = mandatory, FilterExtensions = "*.pfx" };
        }

        /// <summary>
        /// Nine parameters covering the six categories, one for each panel the dialog shows. The
        /// HTTPS port, certificate and SMTP server are optional, and the MagoWebSecure text
        /// defaults to "False", so HTTPS and the certificate start disabled.
        /// </summary>
        private static MagoWebParametersModel Model(string secure = "False")
        {
            return new MagoWebParametersModel
            {
                MagoWebParameters = new List<MagoWebParameter>
                {
                    P(MagoWebConsts.categoryAppsettings, "InstanceName", "Demo"),
                    P(MagoWebConsts.categoryNetwork, MagoWebConsts.magoWebHttpPort, FreePort().ToString(), MagoWebParameterType.Number),
                    P(MagoWebConsts.categoryNetwork, MagoWebConsts.magoWebHttpsPort, FreePort().ToString(), MagoWebParameterType.Number, false),
                    P(MagoWebConsts.categoryNetwork, "CertificateFilePath", "", MagoWebParameterType.File, false),
                    P(MagoWebConsts.categoryNetwork, "MagoWebSecure", secure),
                    P(MagoWebConsts.categoryVariable, MagoWebConsts.mdmPort, FreePort().ToString(), MagoWebParameterType.Number),
                    P(MagoWebConsts.categoryRabbit, "RabbitHost", "localhost"),
                    P(MagoWebConsts.categoryPostgres, "PostgresHost", "localhost"),
                    P(MagoWebConsts.categorySmtp, "SmtpServer", "", mandatory: false),
                }
            };
        }

        /// <summary>
        /// Reads the panel field by name and casts every child to SingleGenericMagoParameter;
        /// Single requires exactly one child with the given key.
        /// </summary>
        private static SingleGenericMagoParameter Control(Form form, string panel, string key)
        {
            return Ui.Get<FlowLayoutPanel>(form, panel).Controls.Cast<SingleGenericMagoParameter>().Single(c => c.Key == key);
        }

        /// <summary>
        /// Setting Text on the inner box raises its TextChanged, so the dialog revalidates just as
        /// when a user types.
        /// </summary>
        private static void Type(Form form, string panel, string key, string text)
        {
            Ui.Get<TextBox>(Control(form, panel, key), "txtValue").Text = text;
        }

        [Fact]
        public void StartSavesProxyWritesConfigurationAndReturnsTheValues()
        {
            var model = Model();
            string workspace = Path.Combine(_temp, "ws");
            using (var form = Ui.Show(new ConfigureMagoWeb(model, workspace)))
            {
                // Each of the six panels received at least one control, as the model has a
                // parameter in every category.
                Assert.Equal(6, new[] { "panelAppSettings", "panelNetwork", "panelPorts", "panelRabbit", "panelPostgres", "panelSmtp" }.Count(p => Ui.Get<FlowLayoutPanel>(form, p).Controls.Count > 0));
                // The control class follows the parameter type: Number gives a number control and
                // File gives a file chooser.
                Assert.IsType<SingleMagoWebNumberParameter>(Control(form, "panelPorts", MagoWebConsts.mdmPort));
                Assert.IsType<SingleMagoWebFileChooseParameter>(Control(form, "panelNetwork", "CertificateFilePath"));
                Type(form, "panelAppSettings", "InstanceName", "Renamed");
                Ui.Get<CheckBox>(form, "chkUseProxy").Checked = true;
                Ui.Get<TextBox>(form, "txtProxyAddress").Text = "http://proxy.test:3128";
                // The click starts the save; PumpUntil runs queued continuations and messages
                // until the dialog sets OK, failing after ten seconds.
                Ui.Get<Button>(form, "btnOk").PerformClick();
                Ui.PumpUntil(() => form.DialogResult == DialogResult.OK);
            }

            // The dialog writes typed values back into the same model object it was given.
            Assert.Equal("Renamed", model.MagoWebParameters.Single(p => p.Name == "InstanceName").Value);
            // Each category goes to its own key=value file under config/release in the workspace;
            // the workspace folder did not exist before and is created by the save.
            Assert.Contains("InstanceName=Renamed", File.ReadAllLines(Path.Combine(workspace, "config", "release", "appsettings.config")));
            Assert.Contains("MagoWebSecure=False", File.ReadAllLines(Path.Combine(workspace, "config", "release", "network.config")));
            // The settings file holds two lines, the use-proxy flag and then the proxy address.
            Assert.Equal(new[] { "True", "http://proxy.test:3128" }, File.ReadAllLines(Path.Combine(_temp, "settings.txt")));

            // A new dialog on a fresh model reads the proxy choice back from the saved settings
            // file.
            using (var form = Ui.Show(new ConfigureMagoWeb(Model(), workspace)))
            {
                Assert.True(Ui.Get<CheckBox>(form, "chkUseProxy").Checked);
                Assert.Equal("http://proxy.test:3128", Ui.Get<TextBox>(form, "txtProxyAddress").Text);
                // Closed directly, since nothing is saved in this second dialog.
                form.Close();
            }
        }

        /// <summary>
        /// Covers validation: blank and non-numeric values disable OK. MagoWebSecure, once it reads
        /// true in any case, enables the HTTPS port and certificate and makes both mandatory. The
        /// certificate must name an existing file.
        /// </summary>
        [Fact]
        public void InvalidValuesAndMagoWebSecureDisableStartUntilMended()
        {
            // Only the existence of the file matters to validation, so its content is a single
            // character.
            string certificate = Path.Combine(_temp, "site.pfx");
            File.WriteAllText(certificate, "x");
            using (var form = Ui.Show(new ConfigureMagoWeb(Model(), _temp)))
            {
                var ok = Ui.Get<Button>(form, "btnOk");
                var https = Control(form, "panelNetwork", MagoWebConsts.magoWebHttpsPort);
                var file = Control(form, "panelNetwork", "CertificateFilePath");
                // With the default model everything mandatory is filled, and MagoWebSecure is
                // "False", so the two HTTPS controls start disabled.
                Assert.True(ok.Enabled);
                Assert.False(https.Enabled);
                Assert.False(file.Enabled);

                // Whitespace alone counts as empty for a mandatory field.
                Type(form, "panelAppSettings", "InstanceName", "  ");
                Assert.False(ok.Enabled);
                Type(form, "panelAppSettings", "InstanceName", "Demo");
                Assert.True(ok.Enabled);
                // A non-numeric value in a Number field disables OK.
                Type(form, "panelPorts", MagoWebConsts.mdmPort, "50a");
                Assert.False(ok.Enabled);
                Type(form, "panelPorts", MagoWebConsts.mdmPort, "5090");
                Assert.True(ok.Enabled);

                // A word half typed changes nothing; True makes both enabled and mandatory.
                Type(form, "panelNetwork", "MagoWebSecure", "Tr");
                Assert.False(file.Enabled);
                Type(form, "panelNetwork", "MagoWebSecure", "True");
                Assert.True(https.Enabled && https.Mandatory && file.Enabled && file.Mandatory);
                // The certificate path is still empty and now mandatory, so OK stays off.
                Assert.False(ok.Enabled);
                // A path to a file that does not exist is rejected just like an empty one.
                Type(form, "panelNetwork", "CertificateFilePath", Path.Combine(_temp, "missing.pfx"));
                Assert.False(ok.Enabled);
                Type(form, "panelNetwork", "CertificateFilePath", certificate);
                Assert.True(ok.Enabled);
                // Clearing the now mandatory HTTPS port disables OK again.
                Type(form, "panelNetwork", MagoWebConsts.magoWebHttpsPort, "");
                Assert.False(ok.Enabled);

                // False frees them again, so the empty HTTPS port no longer blocks Start.
                Type(form, "panelNetwork", "MagoWebSecure", "false");
                // Lower-case "false" is recognised too, so the comparison ignores case.
                Assert.False(https.Enabled || https.Mandatory || file.Enabled || file.Mandatory);
                Assert.True(ok.Enabled);
                form.Close();
            }
        }

        /// <summary>
        /// A mandatory port already bound by this test blocks OK: nothing is written, the row is
        /// marked in error and the port number is logged.
        /// </summary>
        [Fact]
        public void PortInUseIsLoggedMarkedAndStopsStart()
        {
            var model = Model();
            // The mdm port is replaced by one that a listener keeps bound until the test ends.
            string held = HeldPort().ToString();
            model.MagoWebParameters.Single(p => p.Name == MagoWebConsts.mdmPort).Value = held;
            string workspace = Path.Combine(_temp, "ws");
            using (var form = Ui.Show(new ConfigureMagoWeb(model, workspace)))
            {
                var mdm = Control(form, "panelPorts", MagoWebConsts.mdmPort);
                Ui.Get<Button>(form, "btnOk").PerformClick();
                // There is no state to wait for when Start is refused, so a fixed pump lets the
                // port check and its logging finish.
                Ui.Pump(300);

                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(mdm.HasError);
                Assert.False(Ui.Get<Button>(form, "btnOk").Enabled);
                Assert.Contains(held, Ui.Get<RichTextBox>(form, "logger").Text);
                // The workspace folder was never created, so no config file was written.
                Assert.False(Directory.Exists(workspace));

                // Once the port is changed to a free one Start goes through.
                Type(form, "panelPorts", MagoWebConsts.mdmPort, FreePort().ToString());
                Ui.Get<Button>(form, "btnOk").PerformClick();
                Ui.PumpUntil(() => form.DialogResult == DialogResult.OK);
            }
        }

        /// <summary>
        /// The Check ports button rechecks bound ports and clears an error once the port is free,
        /// but OK still follows the validity of every value.
        /// </summary>
        [Fact]
        public void CheckPortsAgainClearsANetworkPortFreedSinceButNotAnInvalidValue()
        {
            var model = Model();
            // The HTTP port starts out bound by this test.
            model.MagoWebParameters.Single(p => p.Name == MagoWebConsts.magoWebHttpPort).Value = HeldPort().ToString();
            using (var form = Ui.Show(new ConfigureMagoWeb(model, _temp)))
            {
                var http = Control(form, "panelNetwork", MagoWebConsts.magoWebHttpPort);
                var ok = Ui.Get<Button>(form, "btnOk");
                Ui.Get<Button>(form, "btnCheckPort").PerformClick();
                Assert.True(http.HasError);
                Assert.False(ok.Enabled);

                // Stops every listener of this test, which frees the HTTP port before the second
                // check.
                _listeners.ForEach(l => l.Stop());
                Ui.Get<Button>(form, "btnCheckPort").PerformClick();
                Assert.False(http.HasError);
                Assert.True(ok.Enabled);

                // An invalid value keeps OK disabled even after a successful port check.
                Type(form, "panelPorts", MagoWebConsts.mdmPort, "50a");
                Ui.Get<Button>(form, "btnCheckPort").PerformClick();
                Assert.False(ok.Enabled);
                form.Close();
            }
        }

        /// <summary>
        /// CheckPorts is called directly: null entries are skipped, and free ports and non-numeric
        /// values are left out, so only the bound port's parameter comes back.
        /// </summary>
        [Fact]
        public void CheckPortsSkipsNullsAndReturnsOnlyHeldPorts()
        {
            var held = P(MagoWebConsts.categoryVariable, "Held", HeldPort().ToString());
            var free = P(MagoWebConsts.categoryVariable, "Free", FreePort().ToString());
            var word = P(MagoWebConsts.categoryVariable, "Word", "abc");

            Assert.Equal(new[] { held }, MagoWebUtils.CheckPorts(new List<MagoWebParameter> { null, free, held, word, null }));
        }

        /// <summary>
        /// With overwrite false an existing file keeps its content, while true replaces it.
        /// GenerateConfigFiles returns false when the workspace lies below a plain file or is
        /// empty.
        /// </summary>
        [Fact]
        public void GenerateConfigFilesHonoursOverwriteAndFailsWhereItCannotWrite()
        {
            // The collection initialiser without new calls Add on the list the model already
            // creates.
            var model = new MagoWebParametersModel { MagoWebParameters = { P(MagoWebConsts.categorySmtp, "SmtpServer", "first") } };
            // The second argument names the subfolder under config where the files go.
            var manager = new MagoWebConfigManager(_temp, "release");
            string file = Path.Combine(_temp, "config", "release", "smtp.config");

            Assert.True(manager.GenerateConfigFiles(model, false));
            model.MagoWebParameters[0].Value = "second";
            // Returns true even though the existing file is left as it was.
            Assert.True(manager.GenerateConfigFiles(model, false));
            Assert.Equal("SmtpServer=first", File.ReadAllText(file).Trim());
            Assert.True(manager.GenerateConfigFiles(model, true));
            Assert.Equal("SmtpServer=second", File.ReadAllText(file).Trim());

            // A workspace below a plain file, and no workspace at all.
            Assert.False(new MagoWebConfigManager(Path.Combine(file, "ws"), "release").GenerateConfigFiles(model, true));
            Assert.False(new MagoWebConfigManager("", "release").GenerateConfigFiles(model, true));
        }
    }
}
