using System.ComponentModel;

namespace MagoWebLibrary.Forms
{
    partial class ManageSubscriptionsWeb
    {
        private IContainer components = null;
    }
}
