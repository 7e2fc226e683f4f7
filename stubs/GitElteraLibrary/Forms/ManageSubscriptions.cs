// Stand-in for the maker's subscriptions form: lists the subscriptions that the database-management
// service holds, shows the selected one's database, and its buttons call ConfigureDatabase().
using ElteraBase.Database;
using ElteraBase.Managers;
using ElteraBase.Models;
using GitElteraLibrary.UserControls;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GitElteraLibrary.Forms
{
    public class ManageSubscriptions : MaterialFormBase
    {
        protected string _workspaceFolder;
        protected bool _isLoading;
        protected InstanceInfo _instanceInfo;
        protected SubscriptionDatabase _subscriptionDatabase;
        protected MdmWrapper _mdmWrapper = new MdmWrapper();
        protected ProvisioningManager _provisioningManager = new ProvisioningManager();

        private ListView lvSubscriptions;
        private MaterialLabel lblDatabase;
        private MaterialRaisedButton btnCreateSubscription;
        private MaterialRaisedButton btnChangeConnInfo;
        private bool createSubscriptionVisible;
        private bool changeConnInfoVisible;

        public ManageSubscriptions(string workspaceFolder)
        {
            _workspaceFolder = workspaceFolder;
            InitializeComponent();
            // The handle exists from the start, so that SetButtons can queue its changes onto this
            // thread even when a background task calls it before the form is shown.
            CreateHandle();
        }

        public bool CreateSubscriptionVisible
        {
            get => createSubscriptionVisible;
            set => btnCreateSubscription.Visible = createSubscriptionVisible = value;
        }

        public bool ChangeConnInfoVisible
        {
            get => changeConnInfoVisible;
            set => btnChangeConnInfo.Visible = changeConnInfoVisible = value;
        }

        public string CreateSubscriptionText
        {
            get => btnCreateSubscription.Text;
            set => btnCreateSubscription.Text = value;
        }

        // The stand-in has no delete or module buttons: these only keep what the caller sets.
        public bool DeleteEntireSubscriptionVisible { get; set; }
        public bool ActivatedModuleVisibile { get; set; }

        public virtual void LoadInstanceInfo()
        {
        }

        /// <summary>Enables the buttons for a selected subscription when nothing is loading. May run off the UI thread.</summary>
        public virtual void SetButtons()
        {
            BeginInvoke((MethodInvoker)(() =>
            {
                bool enabled = !_isLoading && GetCurrentSubscriptionInfo() != null;
                btnCreateSubscription.Enabled = enabled;
                btnChangeConnInfo.Enabled = enabled;
            }));
        }

        protected virtual Task<bool> ConfigureDatabase()
        {
            return Task.FromResult(false);
        }

        protected SubscriptionInfo GetCurrentSubscriptionInfo()
        {
            return lvSubscriptions.SelectedItems.Count > 0 ? (SubscriptionInfo)lvSubscriptions.SelectedItems[0].Tag : null;
        }

        /// <summary>Reads the subscriptions again and selects the one that was selected, else the first.</summary>
        protected async Task ReloadSubscriptions()
        {
            string selectedKey = GetCurrentSubscriptionInfo()?.SubscriptionKey;
            List<SubscriptionInfo> subscriptions = await _mdmWrapper.GetSubscriptions();
            lvSubscriptions.BeginUpdate();
            lvSubscriptions.Items.Clear();
            foreach (SubscriptionInfo subscription in subscriptions)
            {
                lvSubscriptions.Items.Add(new ListViewItem(new[] { subscription.SubscriptionKey, subscription.Description, subscription.Database?.Dbname ?? string.Empty }) { Tag = subscription });
            }
            lvSubscriptions.EndUpdate();
            if (lvSubscriptions.Items.Count > 0)
            {
                ListViewItem selected = lvSubscriptions.Items[0];
                foreach (ListViewItem item in lvSubscriptions.Items)
                {
                    if (((SubscriptionInfo)item.Tag).SubscriptionKey == selectedKey)
                    {
                        selected = item;
                    }
                }
                selected.Selected = true;
            }
            ShowSelection();
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadInstanceInfo();
            try
            {
                await ReloadSubscriptions();
            }
            catch (Exception ex)
            {
                lblDatabase.Text = ex.Message;
                LogManager.LogMessage(ex.Message, _workspaceFolder, LogMessageType.Error, nameof(ManageSubscriptions));
            }
            SetButtons();
        }

        /// <summary>A selected subscription without a database gets an empty one, which the create button fills.</summary>
        private void ShowSelection()
        {
            SubscriptionInfo subscription = GetCurrentSubscriptionInfo();
            _subscriptionDatabase = subscription == null ? null : subscription.Database ?? new SubscriptionDatabase();
            lblDatabase.Text = "Database: " + _subscriptionDatabase?.Dbname;
        }

        private void lvSubscriptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelection();
            SetButtons();
        }

        private async void btnConfigureDatabase_Click(object sender, EventArgs e)
        {
            await ConfigureDatabase();
        }

        private void InitializeComponent()
        {
            lvSubscriptions = new ListView { Location = new Point(16, 80), Size = new Size(620, 220), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            lvSubscriptions.Columns.Add("Subscription", 140);
            lvSubscriptions.Columns.Add("Description", 300);
            lvSubscriptions.Columns.Add("Database", 170);
            lvSubscriptions.SelectedIndexChanged += lvSubscriptions_SelectedIndexChanged;
            lblDatabase = new MaterialLabel { Location = new Point(16, 310), Size = new Size(620, 24) };
            btnCreateSubscription = new MaterialRaisedButton { Location = new Point(16, 345), Size = new Size(300, 37), Primary = true, Name = "btnCreateSubscription", Visible = false };
            btnCreateSubscription.Click += btnConfigureDatabase_Click;
            btnChangeConnInfo = new MaterialRaisedButton { Location = new Point(336, 345), Size = new Size(300, 37), Text = "Change connection info", Name = "btnChangeConnInfo", Visible = false };
            btnChangeConnInfo.Click += btnConfigureDatabase_Click;
            ClientSize = new Size(652, 400);
            Controls.AddRange(new Control[] { lvSubscriptions, lblDatabase, btnCreateSubscription, btnChangeConnInfo });
            Text = "Subscriptions";
        }
    }
}
