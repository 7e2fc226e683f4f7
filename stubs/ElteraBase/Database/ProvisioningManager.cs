// Stand-in for the maker's provisioning manager: tests an administrator connection to PostgreSQL and
// creates a subscription's owner role and database there (Npgsql).
using Npgsql;
using System.Threading.Tasks;

namespace ElteraBase.Database
{
    public class ProvisioningManager
    {
        /// <summary>Throws with the server's reason when the administrator cannot connect.</summary>
        public async Task TestConnection(string server, string login, string password)
        {
            using (await Open(server, login, password))
            {
            }
        }

        /// <summary>
        /// Creates the login role dbowner and the database dbname owned by it. When the database cannot
        /// be made, the new role is dropped again, so that the user may retry.
        /// </summary>
        public async Task CreateSubscriptionDatabase(string server, string login, string password, string dbname, string dbowner, string dbownerPassword)
        {
            var builder = new NpgsqlCommandBuilder();
            string owner = builder.QuoteIdentifier(dbowner);
            using (NpgsqlConnection connection = await Open(server, login, password))
            {
                // CREATE ROLE cannot take the password as a parameter: it goes in as a literal whose
                // single quotes are doubled.
                await Execute(connection, $"CREATE ROLE {owner} LOGIN PASSWORD '{dbownerPassword.Replace("'", "''")}'");
                try
                {
                    await Execute(connection, $"CREATE DATABASE {builder.QuoteIdentifier(dbname)} OWNER {owner}");
                }
                catch
                {
                    await Execute(connection, $"DROP ROLE {owner}");
                    throw;
                }
            }
        }

        private static async Task<NpgsqlConnection> Open(string server, string login, string password)
        {
            // The server is a host name, optionally with its port (host:port).
            var connectionString = new NpgsqlConnectionStringBuilder { Host = server, Username = login, Password = password, Database = "postgres" };
            var connection = new NpgsqlConnection(connectionString.ConnectionString);
            try
            {
                await connection.OpenAsync();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }

        private static async Task Execute(NpgsqlConnection connection, string sql)
        {
            using (var command = new NpgsqlCommand(sql, connection))
            {
                await command.ExecuteNonQueryAsync();
            }
        }
    }
}
