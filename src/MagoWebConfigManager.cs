using System;
using System.Collections.Generic;
using System.Linq;

namespace MagoWebLibrary
{
    public class MagoWebConfigManager
    {
        public MagoWebConfigManager(string workspaceFolder, string configurationName)
        {
            WorkspaceFolder = workspaceFolder;
        }

        public string WorkspaceFolder { get; }

        public static List<MagoWebParameter> FilterByCategories(List<MagoWebParameter> parameters, string category)
        {
            return parameters.Where(p => string.Equals(p.Category, category, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public bool GenerateConfigFiles(MagoWebParametersModel model, bool overwrite)
        {
            throw new NotImplementedException();
        }
    }
}
