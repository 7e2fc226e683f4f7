/*
 * A dialog for picking an existing folder and checking its layout. Start is enabled only when the
 * folder and three expected subfolders exist. On Start, the folder and its parent are written into
 * the configuration object passed to the constructor, and the dialog closes with OK. Browsing
 * opens at the configuration's preferred folder when one is set, and both browsing and typing
 * recheck the path. Callers read DialogResult and UseExistingConfiguration to decide what to do
 * next.
 */
using GitElteraLibrary.UserControls;
using MagoWebLibrary.Properties;
using ElteraBase.Managers;
using ElteraBase.Models;
using System;
using System.IO;
using System.Windows.Forms;

namespace MagoWebLibrary.Forms
{
    public partial class AddExistingMagoWeb : MaterialFormBase
    {
        /// <summary>
        /// Reads the checkbox when asked rather than caching it. The designer starts it checked, so
        /// this is true unless the user unticks it.
        /// </summary>
        public bool UseExistingConfiguration => chkUseExistingSettings.Checked;
        /// <summary>
        /// Shared with the caller: the browse handler reads UserPreferredFolder from it, and the
        /// Start handler writes WorkspaceFolder and UserPreferredFolder back into it.
        /// </summary>
        private readonly MagoWebConfiguration _magoWebConfiguration;

        public AddExistingMagoWeb(MagoWebConfiguration magoWebConfiguration)
        {
            InitializeComponent();
            _magoWebConfiguration = magoWebConfiguration;
        }



        private void BtnSelectFolder(object sender, EventArgs e)
        {
            using FolderBrowserDialog f = new FolderBrowserDialog();
            // When no preferred folder is set, the browser opens at its own default location.
            if (!string.IsNullOrEmpty(_magoWebConfiguration.UserPreferredFolder))
            {
                f.SelectedPath = _magoWebConfiguration.UserPreferredFolder;
            }
            // Cancelling the browser leaves the text box and the Start button as they were.
            if (f.ShowDialog() != DialogResult.OK) return;
            txtPathFolder.Text = f.SelectedPath;
            UpdateInterface();
        }

        private void UpdateInterface()
        {
            // Start is disabled in the designer and only turns on here, once the path passes the
            // folder check.
            btnStart.Enabled = IsAValidMagoWebFolder(txtPathFolder.Text);
        }

        /// <summary>
        /// A path counts as valid only if all of these exist: the folder itself, its apps
        /// subfolder, its standard subfolder, and the scripts folder inside standard. An empty path
        /// fails at the first Directory.Exists check, so none of the combined paths are tested.
        /// </summary>
        private bool IsAValidMagoWebFolder(string path)
        {
            string magoWeb = Path.Combine(path, MagoWebConsts.appsFolderName);
            string standard = Path.Combine(path, MagoWebConsts.standardFolderName);
            string scripts = Path.Combine(path, MagoWebConsts.standardFolderName, MagoWebConsts.magoWebScriptsFolderName);

            return Directory.Exists(path) && Directory.Exists(magoWeb) && Directory.Exists(standard) && Directory.Exists(scripts);
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            string path = txtPathFolder.Text;
            // The folder is checked again at click time, with separate messages for a missing
            // folder and for a wrong layout.
            if (!Directory.Exists(path))
            {
                MessageBox.Show(MagoWebLibraryResources.TheSelectedFolderDoesNotExist, MagoWebLibraryResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!IsAValidMagoWebFolder(path))
            {
                MessageBox.Show(MagoWebLibraryResources.TheSelectedFolderIsNotAValidMagowebFolder, MagoWebLibraryResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DirectoryInfo d = new DirectoryInfo(path);
            _magoWebConfiguration.WorkspaceFolder = path;
            // The preferred folder becomes the parent of the workspace, so the next browse opens
            // beside it. For example, C:\Work\MagoWeb gives C:\Work; a drive root has no parent
            // and stays as it is.
            _magoWebConfiguration.UserPreferredFolder = (d.Parent ?? d).FullName;
            // Only this path sets OK; a modal caller that sees any other result should treat the
            // configuration as unchanged.
            DialogResult = DialogResult.OK;
            Close();
        }



        /// <summary>
        /// Runs the base localization first, then swaps the designer's English defaults for
        /// resource strings.
        /// </summary>
        protected override void LocalizeText()
        {
            base.LocalizeText();
            btnZip.Text = MagoWebLibraryResources.SelectFolder;
            btnStart.Text = MagoWebLibraryResources.Start;
            gbAddNewForm.Text = MagoWebLibraryResources.SelectFolder;
            lblSelectPath.Text = MagoWebLibraryResources.SelectThePathOfTheAlreadyExistingFileOfTheDesiredMagowebInstallation;
            lblZip.Text = MagoWebLibraryResources.SelectedFolderPath;
            Text = MagoWebLibraryResources.AddExistingMagoWeb;
            chkUseExistingSettings.Text = MagoWebLibraryResources.UseExistingConfiguration;
        }

        private void txtPathFolder_TextChanged(object sender, EventArgs e)
        {
            UpdateInterface();
        }
    }

    partial class AddExistingMagoWeb
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAddNewForm = new GitElteraLibrary.UserControls.EnhancedGroupBox();
            this.lblSelectPath = new MaterialSkin.Controls.MaterialLabel();
            this.btnStart = new MaterialSkin.Controls.MaterialRaisedButton();
            this.btnZip = new MaterialSkin.Controls.MaterialRaisedButton();
            this.lblZip = new MaterialSkin.Controls.MaterialLabel();
            this.txtPathFolder = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.chkUseExistingSettings = new MaterialSkin.Controls.MaterialCheckBox();
            this.gbAddNewForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAddNewForm
            // 
            this.gbAddNewForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAddNewForm.Controls.Add(this.chkUseExistingSettings);
            this.gbAddNewForm.Controls.Add(this.lblSelectPath);
            this.gbAddNewForm.Controls.Add(this.btnStart);
            this.gbAddNewForm.Controls.Add(this.btnZip);
            this.gbAddNewForm.Controls.Add(this.lblZip);
            this.gbAddNewForm.Controls.Add(this.txtPathFolder);
            this.gbAddNewForm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gbAddNewForm.Location = new System.Drawing.Point(12, 74);
            this.gbAddNewForm.Name = "gbAddNewForm";
            this.gbAddNewForm.Size = new System.Drawing.Size(748, 176);
            this.gbAddNewForm.TabIndex = 77;
            this.gbAddNewForm.TabStop = false;
            this.gbAddNewForm.Text = "Select folder ";
            // 
            // lblSelectPath
            // 
            this.lblSelectPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectPath.Depth = 0;
            this.lblSelectPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblSelectPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSelectPath.Location = new System.Drawing.Point(8, 24);
            this.lblSelectPath.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblSelectPath.Name = "lblSelectPath";
            this.lblSelectPath.Size = new System.Drawing.Size(722, 20);
            this.lblSelectPath.TabIndex = 84;
            this.lblSelectPath.Text = "Select the path of the already existing file of the desired MagoWeb installation" +
    "";
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStart.Depth = 0;
            this.btnStart.Enabled = false;
            this.btnStart.Icon = null;
            this.btnStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStart.Location = new System.Drawing.Point(608, 130);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnStart.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStart.Name = "btnStart";
            this.btnStart.Primary = true;
            this.btnStart.Size = new System.Drawing.Size(122, 32);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // btnZip
            // 
            this.btnZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnZip.Depth = 0;
            this.btnZip.Icon = null;
            this.btnZip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZip.Location = new System.Drawing.Point(608, 76);
            this.btnZip.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnZip.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnZip.Name = "btnZip";
            this.btnZip.Primary = true;
            this.btnZip.Size = new System.Drawing.Size(122, 32);
            this.btnZip.TabIndex = 2;
            this.btnZip.Text = "Select Folder";
            this.btnZip.UseVisualStyleBackColor = true;
            this.btnZip.Click += new System.EventHandler(this.BtnSelectFolder);
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.Depth = 0;
            this.lblZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblZip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblZip.Location = new System.Drawing.Point(8, 59);
            this.lblZip.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(139, 17);
            this.lblZip.TabIndex = 40;
            this.lblZip.Text = "Selected folder path:";
            // 
            // txtPathFolder
            // 
            this.txtPathFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPathFolder.Depth = 0;
            this.txtPathFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtPathFolder.Hint = "";
            this.txtPathFolder.Location = new System.Drawing.Point(6, 87);
            this.txtPathFolder.MaxLength = 32767;
            this.txtPathFolder.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtPathFolder.Name = "txtPathFolder";
            this.txtPathFolder.PasswordChar = '\0';
            this.txtPathFolder.SelectedText = "";
            this.txtPathFolder.SelectionLength = 0;
            this.txtPathFolder.SelectionStart = 0;
            this.txtPathFolder.Size = new System.Drawing.Size(551, 21);
            this.txtPathFolder.TabIndex = 1;
            this.txtPathFolder.TabStop = false;
            this.txtPathFolder.UseSystemPasswordChar = false;
            this.txtPathFolder.TextChanged += new System.EventHandler(this.txtPathFolder_TextChanged);
            // 
            // chkUseExistingSettings
            // 
            this.chkUseExistingSettings.Checked = true;
            this.chkUseExistingSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseExistingSettings.Depth = 0;
            this.chkUseExistingSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkUseExistingSettings.Location = new System.Drawing.Point(11, 136);
            this.chkUseExistingSettings.Margin = new System.Windows.Forms.Padding(0);
            this.chkUseExistingSettings.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkUseExistingSettings.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkUseExistingSettings.Name = "chkUseExistingSettings";
            this.chkUseExistingSettings.Ripple = true;
            this.chkUseExistingSettings.Size = new System.Drawing.Size(509, 20);
            this.chkUseExistingSettings.TabIndex = 86;
            this.chkUseExistingSettings.Text = "Use Existing Configuration";
            this.chkUseExistingSettings.UseVisualStyleBackColor = true;
            // 
            // AddExistingMagoWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 262);
            this.Controls.Add(this.gbAddNewForm);
            this.Name = "AddExistingMagoWeb";
            this.Text = "Add existing MagoWeb";
            this.Controls.SetChildIndex(this.gbAddNewForm, 0);
            this.gbAddNewForm.ResumeLayout(false);
            this.gbAddNewForm.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent, which the constructor calls first, so handlers can use
        /// these fields safely.
        /// </summary>
        private GitElteraLibrary.UserControls.EnhancedGroupBox gbAddNewForm;
        private MaterialSkin.Controls.MaterialRaisedButton btnZip;
        private MaterialSkin.Controls.MaterialLabel lblZip;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtPathFolder;
        private MaterialSkin.Controls.MaterialRaisedButton btnStart;
        private MaterialSkin.Controls.MaterialLabel lblSelectPath;
        private MaterialSkin.Controls.MaterialCheckBox chkUseExistingSettings;
    }
}
