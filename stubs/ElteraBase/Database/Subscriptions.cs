// Stand-in for the maker's subscription models and database-management client.
namespace ElteraBase.Models
{
    public class InstanceInfo { }
    public class SubscriptionInfo { }
}

namespace ElteraBase.Database
{
    public class SubscriptionDatabase
    {
        public string Dbname { get; set; }
    }

    public class MdmWrapper { }

    public class ProvisioningManager { }
}
