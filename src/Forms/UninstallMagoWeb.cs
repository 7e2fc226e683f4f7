/*
 * Shows a dialog that asks the user to confirm uninstalling and offers to also remove PostgreSQL
 * and RabbitMQ when they are found under the Scoop main folder. On load it looks up that folder on
 * a thread-pool thread, stores it in a field and raises MainFolderDetected. The handler posts back
 * to the UI thread, checks for each app's folder, shows only the checkboxes for apps that exist,
 * then enables Uninstall and hides the spinner. The caller reads DialogResult and the two boolean
 * properties once the dialog closes.
 */
using GitElteraLibrary.UserControls;
using ElteraBase.Managers;
using ElteraBase.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MagoWebLibrary.Forms
{
    public class UninstallMagoWeb : MaterialFormBase
    {
        #region Variables
        /// <summary>
        /// Written on a background thread by DetectMainScoopFolder and read by ExistAppInScoop;
        /// while it is null or empty, every app lookup returns false.
        /// </summary>
        private string scoopMainFolder;
        #endregion

        #region Components
        private System.ComponentModel.IContainer components = null;
        private MaterialSkin.Controls.MaterialRaisedButton btnUninstall;
        private MaterialSkin.Controls.MaterialRaisedButton btnCancel;
        private MaterialSkin.Controls.MaterialLabel lblInfoInstallation;
        private MaterialSkin.Controls.MaterialCheckBox chkUninstallRabbit;
        private MaterialSkin.Controls.MaterialCheckBox chkUninstalPostgres;
        private PictureBox loadingPicture;
        #endregion

        #region Events
        /// <summary>
        /// Raised on a thread-pool thread, not the UI thread, once scoopMainFolder has been stored.
        /// </summary>
        public event EventHandler<EventArgs> MainFolderDetected;
        #endregion

        #region Properties
        /// <summary>
        /// The designer defaults both checkboxes to checked, but detection sets Checked to whether
        /// the app exists, so an app that is not installed reports false here.
        /// </summary>
        public bool UninstallPostgres
        {
            get
            {
                return chkUninstalPostgres.Checked;
            }
        }
        public bool UninstallRabbit
        {
            get
            {
                return chkUninstallRabbit.Checked;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Subscribing in the constructor attaches the handler before OnLoad starts detection, so
        /// the event cannot fire unobserved; Uninstall stays disabled until detection finishes.
        /// </summary>
        public UninstallMagoWeb()
        {
            InitializeComponent();
            btnUninstall.Enabled = false;
            chkUninstallRabbit.Visible = false;
            chkUninstalPostgres.Visible = false;
            SetLoading(true);
            MainFolderDetected += UninstallMagoWeb_MainFolderDetected;
        }

        private void UninstallMagoWeb_MainFolderDetected(object sender, EventArgs e)
        {
            DetectAdditionalComponents();
        }

        /// <summary>
        /// Detect components installed in schoop by user
        /// </summary>
        private void DetectAdditionalComponents()
        {
            try
            {
                // The event arrives off the UI thread, so control updates are posted here; the try
                // block covers only the posting, and exceptions inside the lambda surface later on
                // the UI thread.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    bool existsPostgres = ExistAppInScoop("postgresql");
                    bool existsRabbit = ExistAppInScoop("rabbitmq");
                    // If no "rabbitmq" folder exists, the box becomes hidden and unchecked, so
                    // UninstallRabbit returns false even though the user never saw it.
                    chkUninstallRabbit.Checked = existsRabbit;
                    chkUninstallRabbit.Visible = existsRabbit;

                    chkUninstalPostgres.Checked = existsPostgres;
                    chkUninstalPostgres.Visible = existsPostgres;

                    btnUninstall.Enabled = true;
                    SetLoading(false);
                }));
            }
            catch (Exception ex)
            {
                LogManager.LogException(ex, "", "", "");
            }
        }
        #endregion

        #region Methods

        private void SetLoading(bool enable)
        {
            this.loadingPicture.Visible = enable;
        }

        /// <summary>
        /// Checks whether an application folder exists in the Scoop main directory
        /// </summary>
        /// <param name="appName">apliaction name</param>
        private bool ExistAppInScoop(string appName)
        {
            // Guards against detection not having finished or having returned nothing, since
            // Path.Combine cannot build a useful path from an empty root.
            if (string.IsNullOrEmpty(this.scoopMainFolder))
            {
                return false;
            }
            // For a main folder X and "postgresql", this checks whether the directory X\postgresql
            // exists.
            return Directory.Exists(Path.Combine(this.scoopMainFolder, appName));
        }

        /// <summary>
        /// Async method to detec scoop folder
        /// </summary>
        private async Task DetectMainScoopFolder()
        {
            // Both the awaited lookup and the event run on the pool thread; the field is assigned
            // before the event fires, so the handler sees the detected folder.
            await Task.Run(async () =>
            {
                this.scoopMainFolder = await Utility.GetScoopMainFolder();
                this.MainFolderDetected?.Invoke(this, new EventArgs());
            });
        }
        #endregion

        #region Protected Method
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Not awaited, so OnLoad returns and the form appears with the spinner while detection
            // runs.
            DetectMainScoopFolder();
            UpdateInterface();
        }

        private void UpdateInterface()
        {

        }

        protected override void LocalizeText()
        {
            base.LocalizeText();
            this.btnUninstall.Text = Properties.MagoWebLibraryResources.Start;
            this.lblInfoInstallation.Text = Properties.MagoWebLibraryResources.UninstallMagoWebDescription;
            btnUninstall.Text = Properties.MagoWebLibraryResources.Uninstall;
            btnCancel.Text = Properties.MagoWebLibraryResources.Cancel;
            this.Text = Properties.MagoWebLibraryResources.UninstallMagoWeb;
        }
        #endregion

        #region Buttons Event

        private void btnUninstall_Click(object sender, EventArgs e)
        {
            // OK tells the caller to proceed and read UninstallPostgres and UninstallRabbit.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Also reached through Esc, because the designer makes btnCancel the form's
            // CancelButton.
            this.Close();
        }
        #endregion

        #region Dispose Method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UninstallMagoWeb));
            this.btnUninstall = new MaterialSkin.Controls.MaterialRaisedButton();
            this.btnCancel = new MaterialSkin.Controls.MaterialRaisedButton();
            this.lblInfoInstallation = new MaterialSkin.Controls.MaterialLabel();
            this.chkUninstallRabbit = new MaterialSkin.Controls.MaterialCheckBox();
            this.chkUninstalPostgres = new MaterialSkin.Controls.MaterialCheckBox();
            this.loadingPicture = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUninstall
            // 
            this.btnUninstall.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnUninstall.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUninstall.Depth = 0;
            this.btnUninstall.Icon = null;
            this.btnUninstall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUninstall.Location = new System.Drawing.Point(395, 271);
            this.btnUninstall.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnUninstall.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Primary = true;
            this.btnUninstall.Size = new System.Drawing.Size(126, 37);
            this.btnUninstall.TabIndex = 5;
            this.btnUninstall.Text = "Uninstall";
            this.btnUninstall.UseVisualStyleBackColor = true;
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.Depth = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Icon = null;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(524, 271);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnCancel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Primary = false;
            this.btnCancel.Size = new System.Drawing.Size(126, 37);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblInfoInstallation
            // 
            this.lblInfoInstallation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lblInfoInstallation.Depth = 0;
            this.lblInfoInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblInfoInstallation.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.lblInfoInstallation.Location = new System.Drawing.Point(16, 79);
            this.lblInfoInstallation.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblInfoInstallation.Name = "lblInfoInstallation";
            this.lblInfoInstallation.Size = new System.Drawing.Size(648, 101);
            this.lblInfoInstallation.TabIndex = 80;
            // 
            // chkUninstallRabbit
            // 
            this.chkUninstallRabbit.Checked = true;
            this.chkUninstallRabbit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUninstallRabbit.Depth = 0;
            this.chkUninstallRabbit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkUninstallRabbit.Location = new System.Drawing.Point(31, 180);
            this.chkUninstallRabbit.Margin = new System.Windows.Forms.Padding(0);
            this.chkUninstallRabbit.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkUninstallRabbit.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkUninstallRabbit.Name = "chkUninstallRabbit";
            this.chkUninstallRabbit.Ripple = true;
            this.chkUninstallRabbit.Size = new System.Drawing.Size(410, 30);
            this.chkUninstallRabbit.TabIndex = 83;
            this.chkUninstallRabbit.Text = "Uninstall RabbitMQ";
            this.chkUninstallRabbit.UseVisualStyleBackColor = true;
            // 
            // chkUninstalPostgres
            // 
            this.chkUninstalPostgres.Checked = true;
            this.chkUninstalPostgres.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUninstalPostgres.Depth = 0;
            this.chkUninstalPostgres.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkUninstalPostgres.Location = new System.Drawing.Point(31, 213);
            this.chkUninstalPostgres.Margin = new System.Windows.Forms.Padding(0);
            this.chkUninstalPostgres.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkUninstalPostgres.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkUninstalPostgres.Name = "chkUninstalPostgres";
            this.chkUninstalPostgres.Ripple = true;
            this.chkUninstalPostgres.Size = new System.Drawing.Size(410, 30);
            this.chkUninstalPostgres.TabIndex = 84;
            this.chkUninstalPostgres.Text = "Uninstall PostgreSql";
            this.chkUninstalPostgres.UseVisualStyleBackColor = true;
            // 
            // loadingPicture
            // 
            this.loadingPicture.Anchor = ((AnchorStyles)((AnchorStyles.Bottom
                                       | AnchorStyles.Right)));
            this.loadingPicture.Image = global::GitElteraLibrary.Properties.ElteraLibraryResources.loading;
            this.loadingPicture.Location = new System.Drawing.Point(351, 271);
            this.loadingPicture.Name = "loadingPicture";
            this.loadingPicture.Size = new System.Drawing.Size(37, 37);
            this.loadingPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.loadingPicture.TabIndex = 85;
            this.loadingPicture.TabStop = false;
            this.loadingPicture.Visible = false;
            // 
            // UninstallMagoWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(676, 318);
            this.Controls.Add(this.loadingPicture);
            this.Controls.Add(this.chkUninstalPostgres);
            this.Controls.Add(this.chkUninstallRabbit);
            this.Controls.Add(this.lblInfoInstallation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUninstall);
            this.Name = "UninstallMagoWeb";
            this.Text = "Uninstall MagoWeb";
            this.Controls.SetChildIndex(this.btnUninstall, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblInfoInstallation, 0);
            this.Controls.SetChildIndex(this.chkUninstallRabbit, 0);
            this.Controls.SetChildIndex(this.chkUninstalPostgres, 0);
            this.Controls.SetChildIndex(this.loadingPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.loadingPicture)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
