// The host's part: opens one dialog of the library, as the host program would, and prints what it returned.
// Usage: MagoWebExample.exe install|add|configure|uninstall|services|subscriptions [folder] [Name=Value ...]
using MagoWebLibrary;
using MagoWebLibrary.Forms;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MagoWebExample
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that shows the dialogs.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the verb is empty, so it falls to the default case, prints the
            // usage and returns 2.
            string verb = args.FirstOrDefault() ?? string.Empty;
            // The folder is the first argument after the verb that has no '='. It is empty when
            // there is none, and it may come after Name=Value pairs.
            string folder = args.Skip(1).FirstOrDefault(a => !a.Contains("=")) ?? string.Empty;
            // Both folders start as the same argument. The install and add dialogs get this object
            // and may change it, so it is printed after they close.
            var configuration = new MagoWebConfiguration { UserPreferredFolder = folder, WorkspaceFolder = folder };
            MagoWebParametersModel model = CreateParameters();
            // Name=Value arguments override the parameters' values, for example MdmPort=5099.
            foreach (string[] pair in args.Where(a => a.Contains("=")).Select(a => a.Split(new[] { '=' }, 2)))
            {
                // Names match exactly and case-sensitively. First throws when no parameter has
                // that name. Split with a count of 2 keeps later '=' in the value, so Key=a=b sets
                // "a=b".
                model.MagoWebParameters.First(p => p.Name == pair[0]).Value = pair[1];
            }

            Form dialog;
            switch (verb)
            {
                case "install": dialog = new InstallMagoWeb(configuration); break;
                case "add": dialog = new AddExistingMagoWeb(configuration); break;
                case "configure": dialog = new ConfigureMagoWeb(model, folder); break;
                case "uninstall": dialog = new UninstallMagoWeb(); break;
                case "services": dialog = new MagoWebServicesStatus(); break;
                case "subscriptions": dialog = new ManageSubscriptionsWeb(model, folder); break;
                default:
                    Console.WriteLine("Usage: MagoWebExample.exe install|add|configure|uninstall|services|subscriptions [folder] [Name=Value ...]");
                    return 2;
            }

            // Blocks until the dialog closes; everything printed below is read afterwards from the
            // objects handed in.
            DialogResult result = dialog.ShowDialog();
            Console.WriteLine("DialogResult: " + result);
            if (dialog is AddExistingMagoWeb add)
            {
                Console.WriteLine("UseExistingConfiguration: " + add.UseExistingConfiguration);
            }
            if (dialog is InstallMagoWeb || dialog is AddExistingMagoWeb)
            {
                Console.WriteLine("UserPreferredFolder: " + configuration.UserPreferredFolder);
                Console.WriteLine("WorkspaceFolder: " + configuration.WorkspaceFolder);
            }
            if (dialog is ConfigureMagoWeb)
            {
                // The configure dialog got this same model, so this prints the values it left.
                model.MagoWebParameters.ForEach(p => Console.WriteLine(p.Name + ": " + p.Value));
            }
            if (dialog is UninstallMagoWeb uninstall)
            {
                Console.WriteLine("UninstallRabbit: " + uninstall.UninstallRabbit);
                Console.WriteLine("UninstallPostgres: " + uninstall.UninstallPostgres);
            }
            return 0;
        }

        /// <summary>A few parameters of every category and kind, as the host hands them in.</summary>
        static MagoWebParametersModel CreateParameters()
        {
            var model = new MagoWebParametersModel();
            void Add(string category, string name, string title, string value, MagoWebParameterType type, bool mandatory, string filter = null)
            {
                model.MagoWebParameters.Add(new MagoWebParameter { Category = category, Name = name, Title = title, Value = value, Type = type, Mandatory = mandatory, FilterExtensions = filter });
            }
            Add(MagoWebConsts.categoryAppsettings, "InstanceName", "Instance name", "MagoWeb", MagoWebParameterType.Text, true);
            Add(MagoWebConsts.categoryAppsettings, "CompanyName", "Company name", "", MagoWebParameterType.Text, false);
            Add(MagoWebConsts.categoryNetwork, "MagoWebHost", "Host name", "localhost", MagoWebParameterType.Text, true);
            Add(MagoWebConsts.categoryNetwork, MagoWebConsts.magoWebHttpPort, "HTTP port", "5080", MagoWebParameterType.Number, true);
            Add(MagoWebConsts.categoryNetwork, MagoWebConsts.magoWebHttpsPort, "HTTPS port", "5443", MagoWebParameterType.Number, false);
            Add(MagoWebConsts.categoryNetwork, "CertificateFilePath", "Certificate file", "", MagoWebParameterType.File, false, "*.pfx,*.p12");
            // After the certificate and the HTTPS port, so that its first value reaches both.
            Add(MagoWebConsts.categoryNetwork, "MagoWebSecure", "Use HTTPS (True/False)", "False", MagoWebParameterType.Text, true);
            Add(MagoWebConsts.categoryVariable, MagoWebConsts.mdmPort, "Database management port", "5090", MagoWebParameterType.Number, true);
            Add(MagoWebConsts.categoryVariable, "GatewayPort", "Gateway port", "5091", MagoWebParameterType.Number, true);
            Add(MagoWebConsts.categoryRabbit, "RabbitHost", "RabbitMQ host", "localhost", MagoWebParameterType.Text, true);
            Add(MagoWebConsts.categoryRabbit, "RabbitPort", "RabbitMQ port", "5672", MagoWebParameterType.Number, true);
            Add(MagoWebConsts.categoryPostgres, "PostgresHost", "PostgreSQL host", "localhost", MagoWebParameterType.Text, true);
            Add(MagoWebConsts.categoryPostgres, "PostgresPort", "PostgreSQL port", "5432", MagoWebParameterType.Number, true);
            Add(MagoWebConsts.categorySmtp, "SmtpServer", "SMTP server", "", MagoWebParameterType.Text, false);
            Add(MagoWebConsts.categorySmtp, "SmtpPort", "SMTP port", "25", MagoWebParameterType.Number, false);
            return model;
        }
    }
}
