// Stand-in for the database-management service (MDM): a console program that answers on
// http://localhost:PORT/ with the subscriptions and stores a subscription's database when told.
// Usage: MdmServer.exe PORT DATAFILE (runs until stopped with Ctrl+C).
//   GET /subscriptions                 the subscriptions, as JSON
//   PUT /subscriptions/KEY/database    stores the database (JSON body) on subscription KEY
// The data file is that same JSON list, read on every request and written on every store, e.g.
// [{"key":"S1","description":"First","database":null},
//  {"key":"S2","description":"Second","database":{"server":"localhost","dbname":"s2","dbowner":"s2owner"}}]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace MdmServer
{
    [DataContract]
    class Subscription
    {
        [DataMember(Name = "key", Order = 1)] public string Key;
        [DataMember(Name = "description", Order = 2)] public string Description;
        [DataMember(Name = "database", Order = 3)] public Database Database;
    }

    [DataContract]
    class Database
    {
        [DataMember(Name = "instanceKey", Order = 1)] public string InstanceKey;
        [DataMember(Name = "server", Order = 2)] public string Server;
        [DataMember(Name = "dbname", Order = 3)] public string Dbname;
        [DataMember(Name = "dbowner", Order = 4)] public string Dbowner;
        [DataMember(Name = "dbownerPassword", Order = 5)] public string DbownerPassword;
    }

    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("Usage: MdmServer.exe PORT DATAFILE");
                return 2;
            }
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            Console.WriteLine($"Listening on http://localhost:{port}/");
            while (true)
            {
                Answer(listener.GetContext(), args[1]);
            }
        }

        static void Answer(HttpListenerContext context, string dataFile)
        {
            int status = 200;
            string answer;
            try
            {
                string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
                List<Subscription> subscriptions = File.Exists(dataFile) ? Read<List<Subscription>>(File.ReadAllText(dataFile)) : new List<Subscription>();
                if (context.Request.HttpMethod == "GET" && path.Length == 1 && path[0] == "subscriptions")
                {
                    answer = Write(subscriptions);
                }
                else if (context.Request.HttpMethod == "PUT" && path.Length == 3 && path[0] == "subscriptions" && path[2] == "database")
                {
                    Subscription subscription = subscriptions.Find(s => s.Key == path[1]);
                    if (subscription == null)
                    {
                        status = 404;
                        answer = $"Subscription {path[1]} not found";
                    }
                    else
                    {
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        {
                            subscription.Database = Read<Database>(reader.ReadToEnd());
                        }
                        File.WriteAllText(dataFile, Write(subscriptions));
                        answer = Write(subscription);
                    }
                }
                else
                {
                    status = 404;
                    answer = "Not found";
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = ex.Message;
            }
            Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} {status}");
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = status == 200 ? "application/json" : "text/plain";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static T Read<T>(string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }

        static string Write<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
