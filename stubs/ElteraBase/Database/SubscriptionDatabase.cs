// Stand-in for the maker's subscription database: where a subscription's database lives and who owns it,
// as the create-database dialog stores it on the database-management service (MDM).
using System.Runtime.Serialization;

namespace ElteraBase.Database
{
    [DataContract]
    public class SubscriptionDatabase
    {
        [DataMember(Name = "instanceKey")]
        public string InstanceKey { get; set; }

        [DataMember(Name = "server")]
        public string Server { get; set; }

        [DataMember(Name = "dbname")]
        public string Dbname { get; set; }

        [DataMember(Name = "dbowner")]
        public string Dbowner { get; set; }

        [DataMember(Name = "dbownerPassword")]
        public string DbownerPassword { get; set; }
    }
}
