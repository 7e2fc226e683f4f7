namespace MagoWebLibrary
{
    public static class MagoWebConsts
    {
        // The three folders that make an installation: apps, standard and standard\scripts.
        public const string appsFolderName = "apps";
        public const string standardFolderName = "standard";
        public const string magoWebScriptsFolderName = "scripts";

        // The parameter categories, one panel each in ConfigureMagoWeb.
        public const string categoryAppsettings = "appsettings";
        public const string categoryNetwork = "network";
        public const string categoryVariable = "variable";
        public const string categoryRabbit = "rabbit";
        public const string categoryPostgres = "postgres";
        public const string categorySmtp = "smtp";

        public const string magoWebHttpPort = "MagoWebHttpPort";
        public const string magoWebHttpsPort = "MagoWebHttpsPort";
        public const string mdmPort = "MdmPort";
    }
}
