// Stand-in for the maker's configuration manager: the address of the database-management service.
namespace ElteraBase.Managers
{
    public class ConfigManager
    {
        public static ConfigManager ConfigInstance { get; } = new ConfigManager();

        public string MdmUrl { get; set; }
    }
}
