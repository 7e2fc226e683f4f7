/*
 * Drives the ConfigureDatabaseMagoWeb dialog against a real PostgreSQL server. Sql runs single
 * statements as the admin user on the postgres database, and the tests use it to inspect or remove
 * what the dialog created. Each test instance derives its database name and owner role from a
 * random key. Outcomes are read from the lblStatus text and compared with the library's own
 * resource strings. One test reaches the dialog through ManageSubscriptionsWeb backed by an Mdm
 * holding one subscription.
 */
using ElteraBase.Database;
using ElteraBase.Managers;
using ElteraBase.Models;
using MagoWebLibrary.Forms;
using Npgsql;
using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace MagoWebLibrary.Tests
{
    /// <summary>
    /// Runs against the PostgreSQL named by MAGOWEB_TEST_PGHOST, MAGOWEB_TEST_PGUSER and
    /// MAGOWEB_TEST_PGPASSWORD (default localhost, postgres, postgres). Each test's role and database
    /// are uniquely named and dropped at the end.
    /// </summary>
    public class ConfigureDatabaseTests
    {
        /// <summary>
        /// Each value comes from MAGOWEB_TEST_PG plus the name, and the default applies only when
        /// the variable is not set.
        /// </summary>
        static string Setting(string name, string value) => Environment.GetEnvironmentVariable("MAGOWEB_TEST_PG" + name) ?? value;
        static readonly string Host = Setting("HOST", "localhost"), User = Setting("USER", "postgres"), Password = Setting("PASSWORD", "postgres");
        /// <summary>
        /// Example key: "T3f2a9c1b7e", which is "T" and the first 10 hex digits of a GUID. This
        /// gives Db "t3f2a9c1b7e" and Owner "t3f2a9c1b7e_owner".
        /// </summary>
        readonly string key = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// PostgreSQL folds unquoted identifiers to lower case. With a lower-case name, the quoted
        /// names in Drop and CREATE DATABASE match unquoted ones.
        /// </summary>
        string Db => key.ToLowerInvariant();
        string Owner => Db + "_owner";

        /// <summary>The library's resource texts (its generated class is internal).</summary>
        static class R
        {
            /// <summary>
            /// Reads by name from the library assembly with the current UI culture, so the expected
            /// texts follow the culture the dialog uses on this thread.
            /// </summary>
            static string Get(string name) => new ResourceManager("MagoWebLibrary.Properties.MagoWebLibraryResources", typeof(ConfigureDatabaseMagoWeb).Assembly).GetString(name);
            public static string MissingDatabaseServerOrLogin => Get(nameof(MissingDatabaseServerOrLogin));
            public static string MissingMandatoryInformation => Get(nameof(MissingMandatoryInformation));
            public static string MissingDbownerInformation => Get(nameof(MissingDbownerInformation));
            public static string DbownerCannotBeSaOrAnyAdminUser => Get(nameof(DbownerCannotBeSaOrAnyAdminUser));
            public static string TestConnection => Get(nameof(TestConnection));
            public static string withErrors => Get(nameof(withErrors));
            public static string ConfiguringSubscriptionDatabaseFailed => Get(nameof(ConfiguringSubscriptionDatabaseFailed));
        }

        static object Sql(string sql, string value = null)
        {
            using (var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder { Host = Host, Username = User, Password = Password, Database = "postgres" }.ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("v", (object)value ?? DBNull.Value);
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// count(*) is a bigint, which comes back as long.
        /// </summary>
        bool RoleExists => (long)Sql("SELECT count(*) FROM pg_roles WHERE rolname = @v", Owner) == 1;

        /// <summary>
        /// The database goes first, because PostgreSQL will not drop a role that still owns one. IF
        /// EXISTS lets this run when nothing was created.
        /// </summary>
        void Drop()
        {
            Sql($"DROP DATABASE IF EXISTS \"{Db}\"");
            Sql($"DROP ROLE IF EXISTS \"{Owner}\"");
        }

        /// <summary>
        /// Values are in field order: server, login, password, owner name, owner password. At least
        /// five are needed.
        /// </summary>
        static void Fill(Form dialog, params string[] values)
        {
            string[] fields = { "txtServer", "txtLogin", "txtPassword", "txtDbownerName", "txtDbownerPassword" };
            for (int i = 0; i < fields.Length; i++) Ui.Get<TextBox>(dialog, fields[i]).Text = values[i];
        }

        static void Click(Form dialog, string button) => Ui.Get<Button>(dialog, button).PerformClick();

        static string Status(Form dialog) => Ui.Get<Label>(dialog, "lblStatus").Text;

        /// <summary>
        /// The subscription carries this test's key, which the dialog uses for the database it
        /// configures.
        /// </summary>
        ConfigureDatabaseMagoWeb Dialog() => Ui.Show(new ConfigureDatabaseMagoWeb(new MdmWrapper(), new ProvisioningManager(), new InstanceInfo(), "", new SubscriptionInfo { SubscriptionKey = key }));

        [Fact]
        public void CreateButtonMakesTheOwnedDatabaseStoresItAndHidesTheButton()
        {
            using (var mdm = new Mdm($"[{{\"key\":\"{key}\",\"description\":\"New\",\"database\":null}}]"))
            {
                try
                {
                    ManageSubscriptionsWeb form = mdm.Open();
                    Button create = Ui.Get<Button>(form, "btnCreateSubscription");
                    // Waits until the Create button is both shown and enabled before clicking it.
                    Ui.PumpUntil(() => form.CreateSubscriptionVisible && create.Enabled);

                    // The dialog is modal: a timer fills it and clicks Configure (or cancels it after 15 s).
                    int ticks = 0;
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.OfType<ConfigureDatabaseMagoWeb>().LastOrDefault(f => f.Visible);
                        // ticks counts only the ticks that see the dialog open. The first such
                        // tick fills and submits it, and after 150 of them, about 15 s, the dialog
                        // is closed so the test cannot hang.
                        if (dialog != null && ticks++ == 0)
                        {
                            Fill(dialog, Host, User, Password, Owner, "it's secret");
                            Click(dialog, "btnConfigure");
                        }
                        else if (dialog != null && ticks > 150) dialog.Close();
                    };
                    timer.Start();
                    // The modal loop started here keeps delivering the timer's ticks.
                    create.PerformClick();
                    ListView list = Ui.Get<ListView>(form, "lvSubscriptions");
                    // Done when the first row's third column shows the new database name and the
                    // Create button is hidden.
                    Ui.PumpUntil(() => list.Items[0].SubItems[2].Text == Db && !form.CreateSubscriptionVisible);
                    timer.Dispose();

                    // The ::text cast makes the owner come back as a string that can be compared
                    // with Owner.
                    Assert.Equal(Owner, Sql("SELECT pg_get_userbyid(datdba)::text FROM pg_database WHERE datname = @v", Db));
                    Assert.True(RoleExists);
                    var read = new MdmWrapper().GetSubscriptions();
                    Ui.PumpUntil(() => read.IsCompleted);
                    SubscriptionDatabase stored = read.Result.Single().Database;
                    // The stored record must also carry the owner password and, as instance key,
                    // this machine's name.
                    Assert.Equal(new[] { Host, Db, Owner, "it's secret", Environment.MachineName }, new[] { stored.Server, stored.Dbname, stored.Dbowner, stored.DbownerPassword, stored.InstanceKey });
                    mdm.Close(form);
                }
                finally
                {
                    // Runs even after a failed assert, so no database or role is left behind.
                    Drop();
                }
            }
        }

        [Fact]
        public void ConfigureRefusesMissingFieldsAndAdminOwners()
        {
            // Each case gives five field values and the expected status. Example: an empty server
            // gives MissingDatabaseServerOrLogin. "SA" and "Postgres" are refused in these
            // spellings, and so is an owner equal to the login apart from case.
            var cases = new[]
            {
                (new[] { "", User, Password, Owner, "p" }, R.MissingDatabaseServerOrLogin),
                (new[] { Host, User, "", Owner, "p" }, R.MissingMandatoryInformation),
                (new[] { Host, User, Password, Owner, "" }, R.MissingDbownerInformation),
                (new[] { Host, User, Password, "SA", "p" }, R.DbownerCannotBeSaOrAnyAdminUser),
                (new[] { Host, User, Password, "Postgres", "p" }, R.DbownerCannotBeSaOrAnyAdminUser),
                (new[] { Host, "admin_" + key, Password, "ADMIN_" + key, "p" }, R.DbownerCannotBeSaOrAnyAdminUser),
            };
            using (ConfigureDatabaseMagoWeb dialog = Dialog())
            {
                foreach (var (values, message) in cases)
                {
                    Fill(dialog, values);
                    Click(dialog, "btnConfigure");
                    Ui.Pump(100);
                    Assert.Equal(message, Status(dialog));
                    // DialogResult None means the dialog stays open after each refusal.
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                }
                // None of the refused attempts may have created the owner role.
                Assert.False(RoleExists);
            }
        }

        [Fact]
        public void FailureShowsTheServersReasonAndKeepsTheDialogOpen()
        {
            using (ConfigureDatabaseMagoWeb dialog = Dialog())
            {
                Fill(dialog, Host, User, "wrong" + Password, Owner, "p");
                Click(dialog, "btnTestConnection");
                // The wrong password must surface the server's own code, 28P01, in the status.
                Ui.PumpUntil(() => Status(dialog).Contains("28P01"));
                Assert.StartsWith(R.TestConnection + " " + R.withErrors, Status(dialog));
                Click(dialog, "btnConfigure");
                // Configure reports the same code after the ConfiguringSubscriptionDatabaseFailed
                // prefix.
                Ui.PumpUntil(() => Status(dialog).StartsWith(R.ConfiguringSubscriptionDatabaseFailed + ": 28P01"));

                // The database exists already: the failure names it and the new role is dropped again.
                try
                {
                    // The database is created beforehand, so that configuring it fails with the
                    // server's code 42P04.
                    Sql($"CREATE DATABASE \"{Db}\"");
                    Fill(dialog, Host, User, Password, Owner, "p");
                    Click(dialog, "btnConfigure");
                    Ui.PumpUntil(() => Status(dialog).Contains("42P04"));
                    // The role made during the failed attempt must be gone again, and the dialog
                    // must still be open with no result.
                    Assert.False(RoleExists);
                    Assert.True(dialog.Visible);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                }
                finally
                {
                    Drop();
                }
            }
        }
    }
}
