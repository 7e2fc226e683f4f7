// Stand-in for the maker's proxy manager: stores the proxy settings and applies them to the process.
using ElteraBase.Managers;
using System.Net;
using System.Threading.Tasks;

namespace GitElteraLibrary.Managers
{
    public static class ProxyManager
    {
        public static Task SetProxy(string url, bool useProxy)
        {
            SettingsManager.SettingsManagerInstance.ProxyUrl = url;
            SettingsManager.SettingsManagerInstance.UseProxy = useProxy;
            SettingsManager.SettingsManagerInstance.Save();
            WebRequest.DefaultWebProxy = useProxy && !string.IsNullOrEmpty(url) ? new WebProxy(url) : null;
            return Task.CompletedTask;
        }
    }
}
