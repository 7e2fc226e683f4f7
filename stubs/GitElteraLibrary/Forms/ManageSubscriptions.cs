// Stand-in for the maker's subscriptions form.
using ElteraBase.Database;
using ElteraBase.Models;
using GitElteraLibrary.UserControls;
using System;
using System.Threading.Tasks;

namespace GitElteraLibrary.Forms
{
    public class ManageSubscriptions : MaterialFormBase
    {
        protected string _workspaceFolder;
        protected bool _isLoading;
        protected InstanceInfo _instanceInfo;
        protected SubscriptionDatabase _subscriptionDatabase;
        protected MdmWrapper _mdmWrapper;
        protected ProvisioningManager _provisioningManager;

        public ManageSubscriptions(string workspaceFolder)
        {
            _workspaceFolder = workspaceFolder;
        }

        public bool CreateSubscriptionVisible { get; set; }
        public bool DeleteEntireSubscriptionVisible { get; set; }
        public bool ActivatedModuleVisibile { get; set; }
        public bool ChangeConnInfoVisible { get; set; }
        public string CreateSubscriptionText { get; set; }

        public virtual void LoadInstanceInfo() => throw new NotImplementedException();
        public virtual void SetButtons() => throw new NotImplementedException();
        protected virtual Task<bool> ConfigureDatabase() => throw new NotImplementedException();
        protected SubscriptionInfo GetCurrentSubscriptionInfo() => throw new NotImplementedException();
        protected Task ReloadSubscriptions() => throw new NotImplementedException();
    }
}
