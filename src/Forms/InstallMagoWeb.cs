/*
 * Presents a dialog that unpacks a chosen .tar.zst archive into a subfolder of a chosen workspace
 * folder. The constructor pre-fills the folder from the shared MagoWebConfiguration. The pickers,
 * the text fields' Leave events and OnLoad all call UpdateInterface, which enables Start only for
 * an existing archive whose target subfolder does not exist yet. BtnStart_Click creates that
 * subfolder, awaits ZstdManager.UnzipZstdFile and reports the result through SetLoading and
 * LogManager. On success it writes both folders back to the configuration and closes with
 * DialogResult.OK.
 */
using GitElteraLibrary.UserControls;
using MagoWebLibrary.Properties;
using MaterialSkin.Controls;
using ElteraBase.Managers;
using ElteraBase.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MagoWebLibrary.Forms
{
    public class InstallMagoWeb : MaterialFormBase
    {
        /// <summary>
        /// Supplied by the caller and written only after a successful unpack, so a failed or
        /// cancelled dialog leaves its folders unchanged.
        /// </summary>
        private readonly MagoWebConfiguration _magoWebConfiguration;

        private IContainer components = null;
        private EnhancedGroupBox gbAddNewForm;
        private MaterialRaisedButton btnZip;
        private MaterialRaisedButton btnFolder;
        private MaterialSingleLineTextField txtPathFolder;
        private MaterialLabel lblFolder;
        private MaterialLabel lblZip;
        private MaterialSingleLineTextField txtPathZip;
        private MaterialRaisedButton btnStart;
        private MaterialLabel lblInfoInstallation;
        private PictureBox loadingPicture;
        private MaterialLabel lblMessages;
        private MaterialLabel lblSelectZip;

        /// <summary>
        /// The configuration must be non-null, since it is read at once; a null or empty preferred
        /// folder leaves the folder field blank.
        /// </summary>
        public InstallMagoWeb(MagoWebConfiguration magoWebConfiguration)
        {
            InitializeComponent();

            _magoWebConfiguration = magoWebConfiguration;
            if (!string.IsNullOrEmpty(_magoWebConfiguration.UserPreferredFolder))
            {
                txtPathFolder.Text = _magoWebConfiguration.UserPreferredFolder;
            }
        }

        /// <summary>
        /// With only a pre-filled folder and an empty zip path, this first check leaves Start
        /// disabled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateInterface();
        }

        private async void BtnStart_Click(object sender, EventArgs e)
        {
            string zipPath = txtPathZip.Text;
            string workspaceFolder = txtPathFolder.Text;
            // The same derivation is used by the enable check, so the folder that was checked is
            // the folder that gets unpacked into.
            string fullInstallationPath = GetInstallationFolder(workspaceFolder, zipPath);

            // The folder is created before unpacking. Once it exists, UpdateInterface keeps Start
            // disabled for this same folder and zip pair, even after a failed unpack.
            var installationDir = new DirectoryInfo(fullInstallationPath);
            if (!installationDir.Exists)
            {
                installationDir.Create();
            }

            SetLoading(true, MagoWebLibraryResources.ElaborationInProgessUnpackingContent, false);
            // Start stays off until UpdateInterface runs again, so a second click cannot unpack
            // into the same folder while this one runs.
            btnStart.Enabled = false;

            // Awaiting keeps the form responsive while the spinner shown by SetLoading is visible.
            bool isSuccess = await ZstdManager.UnzipZstdFile(zipPath, fullInstallationPath);

            string message = MagoWebLibraryResources.UnpackingCompleted + " " + (isSuccess ? MagoWebLibraryResources.successfully : MagoWebLibraryResources.withErrors);

            if (!isSuccess)
            {
                LogManager.LogMessage(MagoWebLibraryResources.MakeSureAdministrator, "", LogMessageType.Error);
            }

            SetLoading(false, message, !isSuccess);

            LogManager.LogMessage(message, "", isSuccess ? LogMessageType.Complete : LogMessageType.Error);

            // On failure the form stays open, showing the orange message.
            if (isSuccess)
            {
                _magoWebConfiguration.UserPreferredFolder = workspaceFolder;
                _magoWebConfiguration.WorkspaceFolder = fullInstallationPath;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Example: folder "C:\MagoWeb" and file "D:\dl\mw-1.2.tar.zst" give "C:\MagoWeb\mw-1.2". A
        /// file named "mw.zst" has no ".tar.zst" to strip, so it gives "C:\MagoWeb\mw.zst".
        /// </summary>
        private string GetInstallationFolder(string workspaceFolder, string zipFile)
        {
            zipFile = new FileInfo(zipFile).Name.Replace(".tar.zst", String.Empty);
            return Path.Combine(workspaceFolder, zipFile);
        }

        /// <summary>
        /// Only warnings turn orange; the in-progress message is shown in green too.
        /// </summary>
        private void SetLoading(bool enable, string message, bool isWarning)
        {
            loadingPicture.Visible = enable;
            lblMessages.Text = message;
            lblMessages.ForeColor = isWarning ? Color.Orange : Color.Green;
        }

        private void BtnFolder_Click(object sender, EventArgs e)
        {
            using var dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var selectedPath = dialog.SelectedPath;
                // Any path without a drive colon and backslash is rejected, for example
                // "\\server\share".
                if (selectedPath.IndexOf(@":\") < 0) // non locale
                {
                    MessageBox.Show(MagoWebLibraryResources.InvalidPath, MagoWebLibraryResources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var selectedDir = new DirectoryInfo(selectedPath);
                // A drive root such as "C:\" has no parent, so installing straight into it is
                // refused.
                if (selectedDir.Parent == null)
                {
                    MessageBox.Show(MagoWebLibraryResources.YouCannotInstallOnRootPath, MagoWebLibraryResources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                txtPathFolder.Text = dialog.SelectedPath;
                UpdateInterface();
            }
        }

        private void BtnZip_Click(object sender, EventArgs e)
        {
            using OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = @"zstd files (*.zst)|*.zst";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtPathZip.Text = dialog.FileName;

                // The warning appears as soon as the file is chosen. UpdateInterface then disables
                // Start for the same condition.
                if (Directory.Exists(GetInstallationFolder(txtPathFolder.Text, txtPathZip.Text)))
                {
                    SetLoading(false, MagoWebLibraryResources.TheInstallationPathAlreadyExists, true);
                }

                UpdateInterface();
            }
        }

        private void UpdateInterface()
        {
            // The empty checks come first, and && stops at the first false, so FileInfo inside
            // GetInstallationFolder never receives an empty path, which it would reject with an
            // ArgumentException.
            btnStart.Enabled = !string.IsNullOrEmpty(txtPathZip.Text)
                               && !string.IsNullOrEmpty(txtPathFolder.Text)
                               && File.Exists(txtPathZip.Text)
                               && !Directory.Exists(GetInstallationFolder(txtPathFolder.Text, txtPathZip.Text));
        }

        /// <summary>
        /// Typed paths are rechecked only when focus leaves a field, not on every keystroke.
        /// </summary>
        private void txtPathFolder_Leave(object sender, EventArgs e)
        {
            UpdateInterface();
        }

        private void txtPathZip_Leave(object sender, EventArgs e)
        {
            UpdateInterface();
        }

        /// <summary>
        /// Replaces the designer's fixed English captions with resource strings.
        /// </summary>
        protected override void LocalizeText()
        {
            base.LocalizeText();

            btnFolder.Text = MagoWebLibraryResources.SelectFolder;
            btnZip.Text = MagoWebLibraryResources.SelectZip;
            btnStart.Text = MagoWebLibraryResources.Start;
            gbAddNewForm.Text = MagoWebLibraryResources.Installation;
            lblInfoInstallation.Text = MagoWebLibraryResources.ChooseTheDesiredMainPathForYourInstallation;
            lblFolder.Text = MagoWebLibraryResources.SelectedFolderPath;
            lblSelectZip.Text = MagoWebLibraryResources.SelectThePathOfTheZstdFile;
            lblZip.Text = MagoWebLibraryResources.PathZip;
            Text = MagoWebLibraryResources.InstallMagoWeb;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the Click and Leave handlers that drive UpdateInterface
        /// and the unpack.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InstallMagoWeb));
            gbAddNewForm = new EnhancedGroupBox();
            lblSelectZip = new MaterialLabel();
            lblMessages = new MaterialLabel();
            loadingPicture = new PictureBox();
            lblInfoInstallation = new MaterialLabel();
            btnStart = new MaterialRaisedButton();
            btnZip = new MaterialRaisedButton();
            btnFolder = new MaterialRaisedButton();
            txtPathFolder = new MaterialSingleLineTextField();
            lblFolder = new MaterialLabel();
            lblZip = new MaterialLabel();
            txtPathZip = new MaterialSingleLineTextField();
            gbAddNewForm.SuspendLayout();
            ((ISupportInitialize)loadingPicture).BeginInit();
            SuspendLayout();
            // 
            // gbAddNewForm
            // 
            gbAddNewForm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbAddNewForm.Controls.Add(lblSelectZip);
            gbAddNewForm.Controls.Add(lblMessages);
            gbAddNewForm.Controls.Add(loadingPicture);
            gbAddNewForm.Controls.Add(lblInfoInstallation);
            gbAddNewForm.Controls.Add(btnStart);
            gbAddNewForm.Controls.Add(btnZip);
            gbAddNewForm.Controls.Add(btnFolder);
            gbAddNewForm.Controls.Add(txtPathFolder);
            gbAddNewForm.Controls.Add(lblFolder);
            gbAddNewForm.Controls.Add(lblZip);
            gbAddNewForm.Controls.Add(txtPathZip);
            gbAddNewForm.ForeColor = Color.FromArgb(222, 0, 0, 0);
            gbAddNewForm.Location = new Point(12, 79);
            gbAddNewForm.Name = "gbAddNewForm";
            gbAddNewForm.Radious = 1;
            gbAddNewForm.Size = new Size(736, 263);
            gbAddNewForm.TabIndex = 77;
            gbAddNewForm.TabStop = false;
            gbAddNewForm.Text = "INSTALLATION";
            gbAddNewForm.TitleBackColor = Color.FromArgb(31, 0, 0, 0);
            gbAddNewForm.TitleFont = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Bold);
            gbAddNewForm.TitleForeColor = Color.FromArgb(222, 0, 0, 0);
            gbAddNewForm.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
            // 
            // lblSelectZip
            // 
            lblSelectZip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblSelectZip.Depth = 0;
            lblSelectZip.Font = new Font("Microsoft Sans Serif", 10F);
            lblSelectZip.ForeColor = Color.FromArgb(222, 0, 0, 0);
            lblSelectZip.Location = new Point(7, 122);
            lblSelectZip.MouseState = MaterialSkin.MouseState.HOVER;
            lblSelectZip.Name = "lblSelectZip";
            lblSelectZip.Size = new Size(696, 20);
            lblSelectZip.TabIndex = 84;
            lblSelectZip.Text = "Select the path of the zst file of the desired MagoWeb installation";
            // 
            // lblMessages
            // 
            lblMessages.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMessages.BackColor = Color.Transparent;
            lblMessages.Depth = 0;
            lblMessages.Font = new Font("Microsoft Sans Serif", 10F);
            lblMessages.ForeColor = Color.FromArgb(222, 0, 0, 0);
            lblMessages.Location = new Point(6, 210);
            lblMessages.MouseState = MaterialSkin.MouseState.HOVER;
            lblMessages.Name = "lblMessages";
            lblMessages.Size = new Size(546, 40);
            lblMessages.TabIndex = 83;
            // 
            // loadingPicture
            // 
            loadingPicture.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            loadingPicture.Image = (Image)resources.GetObject("loadingPicture.Image");
            loadingPicture.Location = new Point(557, 214);
            loadingPicture.Name = "loadingPicture";
            loadingPicture.Size = new Size(37, 37);
            loadingPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            loadingPicture.TabIndex = 82;
            loadingPicture.TabStop = false;
            loadingPicture.Visible = false;
            // 
            // lblInfoInstallation
            // 
            lblInfoInstallation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblInfoInstallation.Depth = 0;
            lblInfoInstallation.Font = new Font("Microsoft Sans Serif", 10F);
            lblInfoInstallation.ForeColor = Color.FromArgb(222, 0, 0, 0);
            lblInfoInstallation.Location = new Point(8, 20);
            lblInfoInstallation.MouseState = MaterialSkin.MouseState.HOVER;
            lblInfoInstallation.Name = "lblInfoInstallation";
            lblInfoInstallation.Size = new Size(696, 39);
            lblInfoInstallation.TabIndex = 80;
            lblInfoInstallation.Text = "Choose the desired main path for your installation . (ex. C:\\MagoWeb)\r\nMagoWeb will be installed in a subfolder named as the Zip File.";
            // 
            // btnStart
            // 
            btnStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnStart.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnStart.Depth = 0;
            btnStart.FontSize = 10;
            btnStart.Icon = null;
            btnStart.ImageAlign = ContentAlignment.MiddleLeft;
            btnStart.Location = new Point(598, 214);
            btnStart.Margin = new Padding(4, 6, 4, 6);
            btnStart.MouseState = MaterialSkin.MouseState.HOVER;
            btnStart.Name = "btnStart";
            btnStart.Primary = true;
            btnStart.Size = new Size(134, 37);
            btnStart.TabIndex = 5;
            btnStart.Text = "Start";
            btnStart.UseMediumFont = true;
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += BtnStart_Click;
            // 
            // btnZip
            // 
            btnZip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnZip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnZip.Depth = 0;
            btnZip.FontSize = 10;
            btnZip.Icon = null;
            btnZip.ImageAlign = ContentAlignment.MiddleLeft;
            btnZip.Location = new Point(598, 152);
            btnZip.Margin = new Padding(4, 6, 4, 6);
            btnZip.MouseState = MaterialSkin.MouseState.HOVER;
            btnZip.Name = "btnZip";
            btnZip.Primary = true;
            btnZip.Size = new Size(134, 32);
            btnZip.TabIndex = 4;
            btnZip.Text = "Select File";
            btnZip.UseMediumFont = true;
            btnZip.UseVisualStyleBackColor = true;
            btnZip.Click += BtnZip_Click;
            // 
            // btnFolder
            // 
            btnFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFolder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnFolder.Depth = 0;
            btnFolder.FontSize = 10;
            btnFolder.Icon = null;
            btnFolder.ImageAlign = ContentAlignment.MiddleLeft;
            btnFolder.Location = new Point(598, 68);
            btnFolder.Margin = new Padding(4, 6, 4, 6);
            btnFolder.MouseState = MaterialSkin.MouseState.HOVER;
            btnFolder.Name = "btnFolder";
            btnFolder.Primary = true;
            btnFolder.Size = new Size(134, 32);
            btnFolder.TabIndex = 2;
            btnFolder.Text = "Select folder";
            btnFolder.UseMediumFont = true;
            btnFolder.UseVisualStyleBackColor = true;
            btnFolder.Click += BtnFolder_Click;
            // 
            // txtPathFolder
            // 
            txtPathFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPathFolder.Depth = 0;
            txtPathFolder.Font = new Font("Microsoft Sans Serif", 11F);
            txtPathFolder.Hint = "";
            txtPathFolder.Location = new Point(10, 80);
            txtPathFolder.MaxLength = 32767;
            txtPathFolder.MouseState = MaterialSkin.MouseState.HOVER;
            txtPathFolder.Name = "txtPathFolder";
            txtPathFolder.PasswordChar = '\0';
            txtPathFolder.SelectedText = "";
            txtPathFolder.SelectionLength = 0;
            txtPathFolder.SelectionStart = 0;
            txtPathFolder.Size = new Size(581, 21);
            txtPathFolder.TabIndex = 1;
            txtPathFolder.TabStop = false;
            txtPathFolder.UseSystemPasswordChar = false;
            txtPathFolder.Leave += txtPathFolder_Leave;
            // 
            // lblFolder
            // 
            lblFolder.AutoSize = true;
            lblFolder.Depth = 0;
            lblFolder.Font = new Font("Microsoft Sans Serif", 10F);
            lblFolder.ForeColor = Color.FromArgb(222, 0, 0, 0);
            lblFolder.Location = new Point(7, 61);
            lblFolder.MouseState = MaterialSkin.MouseState.HOVER;
            lblFolder.Name = "lblFolder";
            lblFolder.Size = new Size(111, 17);
            lblFolder.TabIndex = 41;
            lblFolder.Text = "Selected Folder:";
            // 
            // lblZip
            // 
            lblZip.AutoSize = true;
            lblZip.Depth = 0;
            lblZip.Font = new Font("Microsoft Sans Serif", 10F);
            lblZip.ForeColor = Color.FromArgb(222, 0, 0, 0);
            lblZip.Location = new Point(8, 150);
            lblZip.MouseState = MaterialSkin.MouseState.HOVER;
            lblZip.Name = "lblZip";
            lblZip.Size = new Size(82, 17);
            lblZip.TabIndex = 40;
            lblZip.Text = "Zst file path";
            // 
            // txtPathZip
            // 
            txtPathZip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPathZip.Depth = 0;
            txtPathZip.Font = new Font("Microsoft Sans Serif", 11F);
            txtPathZip.Hint = "";
            txtPathZip.Location = new Point(10, 167);
            txtPathZip.MaxLength = 32767;
            txtPathZip.MouseState = MaterialSkin.MouseState.HOVER;
            txtPathZip.Name = "txtPathZip";
            txtPathZip.PasswordChar = '\0';
            txtPathZip.SelectedText = "";
            txtPathZip.SelectionLength = 0;
            txtPathZip.SelectionStart = 0;
            txtPathZip.Size = new Size(581, 21);
            txtPathZip.TabIndex = 3;
            txtPathZip.TabStop = false;
            txtPathZip.UseSystemPasswordChar = false;
            txtPathZip.Leave += txtPathZip_Leave;
            // 
            // InstallMagoWeb
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(757, 353);
            Controls.Add(gbAddNewForm);
            Name = "InstallMagoWeb";
            Text = "Install MagoWeb";
            Controls.SetChildIndex(gbAddNewForm, 0);
            gbAddNewForm.ResumeLayout(false);
            gbAddNewForm.PerformLayout();
            ((ISupportInitialize)loadingPicture).EndInit();
            ResumeLayout(false);
        }
    }
}
