// Stand-in for the maker's archive manager: unpacks a .tar.zst with ZstdSharp.Port and SharpZipLib.
using ElteraBase.Models;
using ICSharpCode.SharpZipLib.Tar;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ZstdSharp;

namespace ElteraBase.Managers
{
    public static class ZstdManager
    {
        /// <summary>Unpacks the archive into the folder; false, with the reason logged, when it cannot.</summary>
        public static Task<bool> UnzipZstdFile(string archive, string folder)
        {
            return Task.Run(() =>
            {
                try
                {
                    using (FileStream file = File.OpenRead(archive))
                    using (DecompressionStream zstd = new DecompressionStream(file))
                    using (TarArchive tar = TarArchive.CreateInputTarArchive(zstd, Encoding.UTF8))
                    {
                        Directory.CreateDirectory(folder);
                        tar.ExtractContents(folder);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    LogManager.LogMessage($"{archive}: {ex.Message}", "", LogMessageType.Error);
                    return false;
                }
            });
        }
    }
}
