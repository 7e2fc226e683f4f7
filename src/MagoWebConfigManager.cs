/*
 * Turns a parameter model into plain Name=Value files, one per category, inside a folder named
 * after the configuration under the workspace. A static helper picks out the parameters of one
 * category. The workspace and configuration name are fixed at construction. GenerateConfigFiles
 * reads only those and the model passed in, and reports a failure by logging it and returning
 * false instead of throwing for I/O or access errors.
 */
using ElteraBase.Managers;
using ElteraBase.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MagoWebLibrary
{
    public class MagoWebConfigManager
    {
        private readonly string _configurationName;

        public MagoWebConfigManager(string workspaceFolder, string configurationName)
        {
            WorkspaceFolder = workspaceFolder;
            _configurationName = configurationName;
        }

        public string WorkspaceFolder { get; }

        public static List<MagoWebParameter> FilterByCategories(List<MagoWebParameter> parameters, string category)
        {
            // The category match ignores case, so "Network" also picks parameters filed as
            // "network". The result is a new list, and an unknown category gives an empty one.
            return parameters.Where(p => string.Equals(p.Category, category, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// Writes one file per category, WORKSPACE\config\CONFIGURATIONNAME\CATEGORY.config, with a
        /// Name=Value line per parameter. An existing file is kept unless overwrite is true. False,
        /// with the reason logged, when there is no workspace or a file cannot be written.
        /// </summary>
        public bool GenerateConfigFiles(MagoWebParametersModel model, bool overwrite)
        {
            if (string.IsNullOrEmpty(WorkspaceFolder))
            {
                LogManager.LogMessage("No workspace folder to write the configuration into", WorkspaceFolder, LogMessageType.Error);
                return false;
            }
            // With workspace C:\ws and configuration name Default this is C:\ws\config\Default,
            // and the network category is written to Network.config inside it.
            string configFolder = Path.Combine(WorkspaceFolder, "config", _configurationName);
            try
            {
                Directory.CreateDirectory(configFolder);
                // GroupBy compares category names exactly, unlike FilterByCategories, and keeps
                // parameters in their model order within each file.
                foreach (var category in model.MagoWebParameters.GroupBy(p => p.Category))
                {
                    string file = Path.Combine(configFolder, category.Key + ".config");
                    // With overwrite false an existing file is kept whole, so parameters added to
                    // that category since it was written are not added to it.
                    if (overwrite || !File.Exists(file))
                    {
                        File.WriteAllLines(file, category.Select(p => p.Name + "=" + p.Value));
                    }
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                LogManager.LogException(ex, "Cannot write the configuration files", WorkspaceFolder, "");
                return false;
            }
        }
    }
}
