// Stand-in for the maker's subscription models: an installation and a subscription as the
// database-management service (MDM) sends it, in JSON.
using ElteraBase.Database;
using System.Runtime.Serialization;

namespace ElteraBase.Models
{
    public class InstanceInfo
    {
        /// <summary>The key that marks this installation's databases on the MDM.</summary>
        public string InstanceKey { get; set; }
    }

    [DataContract]
    public class SubscriptionInfo
    {
        [DataMember(Name = "key")]
        public string SubscriptionKey { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>Null while the subscription has no database.</summary>
        [DataMember(Name = "database")]
        public SubscriptionDatabase Database { get; set; }
    }
}
