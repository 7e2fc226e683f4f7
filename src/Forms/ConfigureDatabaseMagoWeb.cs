using ElteraBase.Database;
using ElteraBase.Models;
using GitElteraLibrary.UserControls;

namespace MagoWebLibrary.Forms
{
    public class ConfigureDatabaseMagoWeb : MaterialFormBase
    {
        public ConfigureDatabaseMagoWeb(MdmWrapper mdmWrapper, ProvisioningManager provisioningManager, InstanceInfo instanceInfo, string workspaceFolder, SubscriptionInfo subscription)
        {
        }
    }
}
