// Stand-in for the maker's database-management (MDM) client: reads the subscriptions from, and stores a
// subscription's database at, the address in ConfigManager.ConfigInstance.MdmUrl (JSON over HTTP).
using ElteraBase.Managers;
using ElteraBase.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

namespace ElteraBase.Database
{
    public class MdmWrapper
    {
        private static readonly HttpClient client = new HttpClient();

        public async Task<List<SubscriptionInfo>> GetSubscriptions()
        {
            string json = await Send(HttpMethod.Get, "subscriptions", null);
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (List<SubscriptionInfo>)new DataContractJsonSerializer(typeof(List<SubscriptionInfo>)).ReadObject(stream);
            }
        }

        public async Task SetSubscriptionDatabase(string subscriptionKey, SubscriptionDatabase database)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(SubscriptionDatabase)).WriteObject(stream, database);
                await Send(HttpMethod.Put, "subscriptions/" + Uri.EscapeDataString(subscriptionKey) + "/database", Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        /// <summary>Throws with the server's answer when it refuses the request.</summary>
        private static async Task<string> Send(HttpMethod method, string path, string body)
        {
            var request = new HttpRequestMessage(method, ConfigManager.ConfigInstance.MdmUrl.TrimEnd('/') + "/" + path);
            if (body != null)
            {
                request.Content = new StringContent(body, Encoding.UTF8, "application/json");
            }
            using (HttpResponseMessage response = await client.SendAsync(request))
            {
                string text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException($"{(int)response.StatusCode} {response.ReasonPhrase}: {text}");
                }
                return text;
            }
        }
    }
}
