// Stand-in for the maker's utilities: where Scoop keeps its app folders.
using System;
using System.IO;
using System.Threading.Tasks;

namespace ElteraBase.Utils
{
    public static class Utility
    {
        /// <summary>
        /// The folder that holds Scoop's app folders: from the SCOOP environment variable, else the
        /// user's scoop folder; empty when there is none.
        /// </summary>
        public static Task<string> GetScoopMainFolder()
        {
            return Task.Run(() =>
            {
                string root = Environment.GetEnvironmentVariable("SCOOP");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "scoop");
                }
                string apps = Path.Combine(root, "apps");
                return Directory.Exists(apps) ? apps : string.Empty;
            });
        }
    }
}
