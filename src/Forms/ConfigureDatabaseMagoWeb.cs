/*
 * Creates a subscription's PostgreSQL database and records it on the subscription, in two awaited
 * steps that run one after the other. The constructor keeps the service wrapper, the provisioning
 * manager, the instance, the workspace folder used for logs and the subscription, then fills the
 * provider list with PostgreSQL as its only choice. Test Connection and Configure run through
 * async handlers on the UI thread. SetLoading disables both buttons while either handler awaits.
 * Configure closes with OK only after both steps succeed; on any failure the dialog stays open
 * with the reason shown.
 */
using ElteraBase.Database;
using ElteraBase.Managers;
using ElteraBase.Models;
using GitElteraLibrary.UserControls;
using MagoWebLibrary.Properties;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MagoWebLibrary.Forms
{
    /// <summary>
    /// Dialog that creates a subscription's database on PostgreSQL: the administrator's connection makes
    /// the owner role and the database owned by it, then the database is stored on the subscription
    /// through the database-management service. OK once both are done.
    /// </summary>
    public class ConfigureDatabaseMagoWeb : MaterialFormBase
    {
        #region Variables
        /// <summary>
        /// The only item in the provider list; the constructor adds it and selects index 0, so the
        /// list is never empty. Nothing else in this class reads the selection.
        /// </summary>
        private const string providerPostgres = "PostgreSQL";
        /// <summary>
        /// This field and the four below are set once in the constructor and only read afterwards;
        /// _workspaceFolder picks where LogManager writes each entry.
        /// </summary>
        private readonly MdmWrapper _mdmWrapper;
        private readonly ProvisioningManager _provisioningManager;
        private readonly InstanceInfo _instanceInfo;
        private readonly string _workspaceFolder;
        private readonly SubscriptionInfo _subscription;
        #endregion

        #region Components
        private System.ComponentModel.IContainer components = null;
        private EnhancedGroupBox gbAdministration;
        private EnhancedGroupBox gbDbowner;
        private MaterialSkin.Controls.MaterialLabel lblAdministration;
        private MaterialSkin.Controls.MaterialLabel lblProvider;
        private ComboBox cmbProvider;
        private MaterialSkin.Controls.MaterialLabel lblServer;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtServer;
        private MaterialSkin.Controls.MaterialLabel lblLogin;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtLogin;
        private MaterialSkin.Controls.MaterialLabel lblPassword;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtPassword;
        private MaterialSkin.Controls.MaterialRaisedButton btnTestConnection;
        private MaterialSkin.Controls.MaterialLabel lblDbowner;
        private MaterialSkin.Controls.MaterialLabel lblDbownerName;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtDbownerName;
        private MaterialSkin.Controls.MaterialLabel lblDbownerPassword;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtDbownerPassword;
        private MaterialSkin.Controls.MaterialLabel lblStatus;
        private MaterialSkin.Controls.MaterialRaisedButton btnConfigure;
        /// <summary>
        /// The designer gives this button DialogResult.Cancel and makes it the form's CancelButton,
        /// so a click or Esc closes the dialog with Cancel. It is not disabled by SetLoading, so it
        /// stays usable during an await.
        /// </summary>
        private MaterialSkin.Controls.MaterialRaisedButton btnCancel;
        /// <summary>
        /// Hidden by the designer and shown only while SetLoading(true) is in force.
        /// </summary>
        private PictureBox loadingPicture;
        #endregion

        #region Constructor
        public ConfigureDatabaseMagoWeb(MdmWrapper mdmWrapper, ProvisioningManager provisioningManager, InstanceInfo instanceInfo, string workspaceFolder, SubscriptionInfo subscription)
        {
            InitializeComponent();
            _mdmWrapper = mdmWrapper;
            _provisioningManager = provisioningManager;
            _instanceInfo = instanceInfo;
            _workspaceFolder = workspaceFolder;
            _subscription = subscription;
            cmbProvider.Items.Add(providerPostgres);
            cmbProvider.SelectedIndex = 0;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Disabling both action buttons keeps a second click from starting another run while one
        /// is awaiting.
        /// </summary>
        private void SetLoading(bool enable)
        {
            loadingPicture.Visible = enable;
            btnTestConnection.Enabled = !enable;
            btnConfigure.Enabled = !enable;
        }

        private void ShowMessage(string message, bool isError)
        {
            // Non-error text goes back to the same translucent black the designer gives the label,
            // so a later success message no longer shows in red.
            lblStatus.ForeColor = isError ? Color.Red : Color.FromArgb(222, 0, 0, 0);
            lblStatus.Text = message;
        }

        /// <summary>
        /// The message of the first missing or refused field, null when all can be used. The owner may not
        /// be sa, postgres or the administrator who creates it.
        /// </summary>
        private string CheckFields()
        {
            // Checks run in order and the first failing one decides the message. The
            // administrator's password fails only when empty, so a password of spaces passes. The
            // owner name fails when blank or whitespace.
            if (string.IsNullOrWhiteSpace(txtServer.Text) || string.IsNullOrWhiteSpace(txtLogin.Text))
            {
                return MagoWebLibraryResources.MissingDatabaseServerOrLogin;
            }
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                return MagoWebLibraryResources.MissingMandatoryInformation;
            }
            if (string.IsNullOrWhiteSpace(txtDbownerName.Text) || string.IsNullOrEmpty(txtDbownerPassword.Text))
            {
                return MagoWebLibraryResources.MissingDbownerInformation;
            }
            // The comparison ignores case, so with login "Admin" an owner named "ADMIN" or
            // "Postgres" is refused.
            foreach (string admin in new[] { "sa", "postgres", txtLogin.Text })
            {
                if (string.Equals(txtDbownerName.Text, admin, StringComparison.OrdinalIgnoreCase))
                {
                    return MagoWebLibraryResources.DbownerCannotBeSaOrAnyAdminUser;
                }
            }
            return null;
        }

        protected override void LocalizeText()
        {
            base.LocalizeText();
            // The window title carries the subscription key, so it needs _subscription, which the
            // constructor sets after InitializeComponent.
            Text = MagoWebLibraryResources.ConfigureDatabaseForSubscription + " " + _subscription.SubscriptionKey;
            gbAdministration.Text = MagoWebLibraryResources.ConfigureDatabase;
            lblAdministration.Text = MagoWebLibraryResources.InsertAdministrationCredentialsToConnectToServer;
            lblProvider.Text = MagoWebLibraryResources.Provider;
            lblServer.Text = MagoWebLibraryResources.Server;
            lblLogin.Text = MagoWebLibraryResources.Login;
            lblPassword.Text = MagoWebLibraryResources.Password;
            btnTestConnection.Text = MagoWebLibraryResources.TestConnection;
            gbDbowner.Text = MagoWebLibraryResources.DbownerName;
            lblDbowner.Text = MagoWebLibraryResources.InsertNameAndPasswordForDbowner;
            lblDbownerName.Text = MagoWebLibraryResources.DbownerName;
            lblDbownerPassword.Text = MagoWebLibraryResources.DbownerPassword;
            btnConfigure.Text = MagoWebLibraryResources.Configure;
            btnCancel.Text = MagoWebLibraryResources.Cancel;
        }
        #endregion

        #region Buttons Event
        private async void btnTestConnection_Click(object sender, EventArgs e)
        {
            // Only server and login are checked here, so a connection can be tested with an empty
            // password, which Configure would refuse.
            if (string.IsNullOrWhiteSpace(txtServer.Text) || string.IsNullOrWhiteSpace(txtLogin.Text))
            {
                ShowMessage(MagoWebLibraryResources.MissingDatabaseServerOrLogin, true);
                return;
            }
            SetLoading(true);
            try
            {
                // A failed test surfaces as an exception, whose message is shown. Either way the
                // flow reaches SetLoading(false) below.
                await _provisioningManager.TestConnection(txtServer.Text, txtLogin.Text, txtPassword.Text);
                ShowMessage(MagoWebLibraryResources.TestConnection + " " + MagoWebLibraryResources.successfully, false);
            }
            catch (Exception ex)
            {
                ShowMessage(MagoWebLibraryResources.TestConnection + " " + MagoWebLibraryResources.withErrors + ": " + ex.Message, true);
            }
            SetLoading(false);
        }

        private async void btnConfigure_Click(object sender, EventArgs e)
        {
            // Validation comes first, so nothing is logged or created while a field is missing.
            string refused = CheckFields();
            if (refused != null)
            {
                ShowMessage(refused, true);
                return;
            }

            SetLoading(true);
            ShowMessage(MagoWebLibraryResources.ConfiguringSubscriptionDatabase, false);
            LogManager.LogMessage(MagoWebLibraryResources.ConfiguringSubscriptionDatabase, _workspaceFolder, LogMessageType.Information, nameof(ConfigureDatabaseMagoWeb));
            // The database is named after the subscription's key, in lower case.
            SubscriptionDatabase database = new SubscriptionDatabase
            {
                InstanceKey = _instanceInfo?.InstanceKey,
                Server = txtServer.Text,
                Dbname = _subscription.SubscriptionKey.ToLowerInvariant(),
                Dbowner = txtDbownerName.Text,
                DbownerPassword = txtDbownerPassword.Text
            };
            // For example, subscription key "Acme01" gives the database name "acme01", while the
            // owner and password are used as typed.
            try
            {
                // The administrator's credentials are used only for this call and are not put in
                // the SubscriptionDatabase sent to the service.
                await _provisioningManager.CreateSubscriptionDatabase(txtServer.Text, txtLogin.Text, txtPassword.Text, database.Dbname, database.Dbowner, database.DbownerPassword);
            }
            catch (Exception ex)
            {
                Fail(MagoWebLibraryResources.ConfiguringSubscriptionDatabaseFailed + ": " + ex.Message);
                return;
            }

            ShowMessage(MagoWebLibraryResources.CompletingConfigurationOfTheSubscriptionDatabase, false);
            try
            {
                // Runs only after the database exists on the server. If this step fails, this
                // method does not undo the first step, and a retry runs both steps again.
                await _mdmWrapper.SetSubscriptionDatabase(_subscription.SubscriptionKey, database);
            }
            catch (Exception ex)
            {
                Fail(MagoWebLibraryResources.InsertsubscriptiondatabaseFailed + " " + ex.Message);
                return;
            }

            LogManager.LogMessage(MagoWebLibraryResources.SubscriptionDatabaseSuccessfullyCreated, _workspaceFolder, LogMessageType.Complete, nameof(ConfigureDatabaseMagoWeb));
            // Setting DialogResult before Close is what lets the caller's ShowDialog return OK.
            // The loading state is left on because the form is closing.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Shows and logs the failure; the dialog stays open so that the user may correct and retry.</summary>
        private void Fail(string message)
        {
            // The failure is logged before it is shown. SetLoading(false) re-enables both buttons
            // so the user can edit the fields and retry.
            LogManager.LogMessage(message, _workspaceFolder, LogMessageType.Error, nameof(ConfigureDatabaseMagoWeb));
            ShowMessage(message, true);
            SetLoading(false);
        }
        #endregion

        #region Dispose Method
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAdministration = new GitElteraLibrary.UserControls.EnhancedGroupBox();
            this.lblAdministration = new MaterialSkin.Controls.MaterialLabel();
            this.lblProvider = new MaterialSkin.Controls.MaterialLabel();
            this.cmbProvider = new System.Windows.Forms.ComboBox();
            this.lblServer = new MaterialSkin.Controls.MaterialLabel();
            this.txtServer = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.lblLogin = new MaterialSkin.Controls.MaterialLabel();
            this.txtLogin = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.lblPassword = new MaterialSkin.Controls.MaterialLabel();
            this.txtPassword = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.btnTestConnection = new MaterialSkin.Controls.MaterialRaisedButton();
            this.gbDbowner = new GitElteraLibrary.UserControls.EnhancedGroupBox();
            this.lblDbowner = new MaterialSkin.Controls.MaterialLabel();
            this.lblDbownerName = new MaterialSkin.Controls.MaterialLabel();
            this.txtDbownerName = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.lblDbownerPassword = new MaterialSkin.Controls.MaterialLabel();
            this.txtDbownerPassword = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.lblStatus = new MaterialSkin.Controls.MaterialLabel();
            this.loadingPicture = new System.Windows.Forms.PictureBox();
            this.btnConfigure = new MaterialSkin.Controls.MaterialRaisedButton();
            this.btnCancel = new MaterialSkin.Controls.MaterialRaisedButton();
            this.gbAdministration.SuspendLayout();
            this.gbDbowner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAdministration
            // 
            this.gbAdministration.Controls.Add(this.lblAdministration);
            this.gbAdministration.Controls.Add(this.lblProvider);
            this.gbAdministration.Controls.Add(this.cmbProvider);
            this.gbAdministration.Controls.Add(this.lblServer);
            this.gbAdministration.Controls.Add(this.txtServer);
            this.gbAdministration.Controls.Add(this.lblLogin);
            this.gbAdministration.Controls.Add(this.txtLogin);
            this.gbAdministration.Controls.Add(this.lblPassword);
            this.gbAdministration.Controls.Add(this.txtPassword);
            this.gbAdministration.Controls.Add(this.btnTestConnection);
            this.gbAdministration.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.gbAdministration.Location = new System.Drawing.Point(12, 74);
            this.gbAdministration.Name = "gbAdministration";
            this.gbAdministration.Size = new System.Drawing.Size(536, 190);
            this.gbAdministration.TabIndex = 1;
            // 
            // lblAdministration
            // 
            this.lblAdministration.Depth = 0;
            this.lblAdministration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblAdministration.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblAdministration.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblAdministration.Location = new System.Drawing.Point(8, 20);
            this.lblAdministration.Name = "lblAdministration";
            this.lblAdministration.Size = new System.Drawing.Size(520, 24);
            this.lblAdministration.TabIndex = 2;
            // 
            // lblProvider
            // 
            this.lblProvider.Depth = 0;
            this.lblProvider.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblProvider.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblProvider.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblProvider.Location = new System.Drawing.Point(8, 52);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new System.Drawing.Size(140, 20);
            this.lblProvider.TabIndex = 3;
            // 
            // cmbProvider
            // 
            this.cmbProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProvider.Location = new System.Drawing.Point(150, 50);
            this.cmbProvider.Name = "cmbProvider";
            this.cmbProvider.Size = new System.Drawing.Size(210, 21);
            this.cmbProvider.TabIndex = 4;
            // 
            // lblServer
            // 
            this.lblServer.Depth = 0;
            this.lblServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblServer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblServer.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblServer.Location = new System.Drawing.Point(8, 82);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(140, 20);
            this.lblServer.TabIndex = 5;
            // 
            // txtServer
            // 
            this.txtServer.Depth = 0;
            this.txtServer.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtServer.Hint = "";
            this.txtServer.UseSystemPasswordChar = false;
            this.txtServer.Location = new System.Drawing.Point(150, 80);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(210, 21);
            this.txtServer.TabIndex = 6;
            // 
            // lblLogin
            // 
            this.lblLogin.Depth = 0;
            this.lblLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblLogin.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblLogin.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblLogin.Location = new System.Drawing.Point(8, 112);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(140, 20);
            this.lblLogin.TabIndex = 7;
            // 
            // txtLogin
            // 
            this.txtLogin.Depth = 0;
            this.txtLogin.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtLogin.Hint = "";
            this.txtLogin.UseSystemPasswordChar = false;
            this.txtLogin.Location = new System.Drawing.Point(150, 110);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(210, 21);
            this.txtLogin.TabIndex = 8;
            // 
            // lblPassword
            // 
            this.lblPassword.Depth = 0;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblPassword.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblPassword.Location = new System.Drawing.Point(8, 142);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(140, 20);
            this.lblPassword.TabIndex = 9;
            // 
            // txtPassword
            // 
            this.txtPassword.Depth = 0;
            this.txtPassword.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtPassword.Hint = "";
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.Location = new System.Drawing.Point(150, 140);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(210, 21);
            this.txtPassword.TabIndex = 10;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Depth = 0;
            this.btnTestConnection.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTestConnection.Primary = true;
            this.btnTestConnection.Location = new System.Drawing.Point(376, 134);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(150, 32);
            this.btnTestConnection.TabIndex = 11;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // gbDbowner
            // 
            this.gbDbowner.Controls.Add(this.lblDbowner);
            this.gbDbowner.Controls.Add(this.lblDbownerName);
            this.gbDbowner.Controls.Add(this.txtDbownerName);
            this.gbDbowner.Controls.Add(this.lblDbownerPassword);
            this.gbDbowner.Controls.Add(this.txtDbownerPassword);
            this.gbDbowner.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.gbDbowner.Location = new System.Drawing.Point(12, 272);
            this.gbDbowner.Name = "gbDbowner";
            this.gbDbowner.Size = new System.Drawing.Size(536, 116);
            this.gbDbowner.TabIndex = 12;
            // 
            // lblDbowner
            // 
            this.lblDbowner.Depth = 0;
            this.lblDbowner.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblDbowner.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblDbowner.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblDbowner.Location = new System.Drawing.Point(8, 20);
            this.lblDbowner.Name = "lblDbowner";
            this.lblDbowner.Size = new System.Drawing.Size(520, 24);
            this.lblDbowner.TabIndex = 13;
            // 
            // lblDbownerName
            // 
            this.lblDbownerName.Depth = 0;
            this.lblDbownerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblDbownerName.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblDbownerName.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblDbownerName.Location = new System.Drawing.Point(8, 52);
            this.lblDbownerName.Name = "lblDbownerName";
            this.lblDbownerName.Size = new System.Drawing.Size(140, 20);
            this.lblDbownerName.TabIndex = 14;
            // 
            // txtDbownerName
            // 
            this.txtDbownerName.Depth = 0;
            this.txtDbownerName.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtDbownerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtDbownerName.Hint = "";
            this.txtDbownerName.UseSystemPasswordChar = false;
            this.txtDbownerName.Location = new System.Drawing.Point(150, 50);
            this.txtDbownerName.Name = "txtDbownerName";
            this.txtDbownerName.Size = new System.Drawing.Size(210, 21);
            this.txtDbownerName.TabIndex = 15;
            // 
            // lblDbownerPassword
            // 
            this.lblDbownerPassword.Depth = 0;
            this.lblDbownerPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblDbownerPassword.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblDbownerPassword.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblDbownerPassword.Location = new System.Drawing.Point(8, 82);
            this.lblDbownerPassword.Name = "lblDbownerPassword";
            this.lblDbownerPassword.Size = new System.Drawing.Size(140, 20);
            this.lblDbownerPassword.TabIndex = 16;
            // 
            // txtDbownerPassword
            // 
            this.txtDbownerPassword.Depth = 0;
            this.txtDbownerPassword.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtDbownerPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtDbownerPassword.Hint = "";
            this.txtDbownerPassword.UseSystemPasswordChar = true;
            this.txtDbownerPassword.Location = new System.Drawing.Point(150, 80);
            this.txtDbownerPassword.Name = "txtDbownerPassword";
            this.txtDbownerPassword.Size = new System.Drawing.Size(210, 21);
            this.txtDbownerPassword.TabIndex = 17;
            // 
            // lblStatus
            // 
            this.lblStatus.Depth = 0;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.lblStatus.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblStatus.Location = new System.Drawing.Point(12, 392);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(536, 34);
            this.lblStatus.TabIndex = 18;
            // 
            // loadingPicture
            // 
            this.loadingPicture.Image = global::GitElteraLibrary.Properties.ElteraLibraryResources.loading;
            this.loadingPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.loadingPicture.TabStop = false;
            this.loadingPicture.Visible = false;
            this.loadingPicture.Location = new System.Drawing.Point(296, 430);
            this.loadingPicture.Name = "loadingPicture";
            this.loadingPicture.Size = new System.Drawing.Size(32, 32);
            this.loadingPicture.TabIndex = 19;
            // 
            // btnConfigure
            // 
            this.btnConfigure.Depth = 0;
            this.btnConfigure.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnConfigure.Primary = true;
            this.btnConfigure.Location = new System.Drawing.Point(336, 430);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(104, 32);
            this.btnConfigure.TabIndex = 20;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Depth = 0;
            this.btnCancel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCancel.Primary = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(448, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 21;
            // 
            // ConfigureDatabaseMagoWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 474);
            this.Controls.Add(this.gbAdministration);
            this.Controls.Add(this.gbDbowner);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.loadingPicture);
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.btnCancel);
            this.Name = "ConfigureDatabaseMagoWeb";
            this.Text = "Configure database for subscription";
            this.gbAdministration.ResumeLayout(false);
            this.gbDbowner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loadingPicture)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
