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
            using (NpgsqlConnection connection = await Open(server, login, password))
            {
                // CREATE ROLE and CREATE DATABASE take no parameters: format() builds them on the server
                // from the names and the password, which it takes as parameters and quotes.
                var statements = new string[3];
                using (var command = new NpgsqlCommand("SELECT format('CREATE ROLE %I LOGIN PASSWORD %L', @owner, @password), format('CREATE DATABASE %I OWNER %I', @dbname, @owner), format('DROP ROLE %I', @owner)", connection))
                {
                    command.Parameters.AddWithValue("owner", dbowner);
                    command.Parameters.AddWithValue("password", dbownerPassword);
                    command.Parameters.AddWithValue("dbname", dbname);
                    using (NpgsqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        await reader.ReadAsync();
                        for (int i = 0; i < statements.Length; i++)
                        {
                            statements[i] = reader.GetString(i);
                        }
                    }
                }
                await Execute(connection, statements[0]);
                try
                {
                    await Execute(connection, statements[1]);
                }
                catch
                {
                    await Execute(connection, statements[2]);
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
