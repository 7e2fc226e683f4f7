/*
 * Tests the dialog that adds an existing installation, using a fresh temporary folder and an empty
 * MagoWebConfiguration for each test. The form is created only when a test first reads _form.
 * TypeFolder types a path into txtPathFolder and reports whether btnStart became enabled. A folder
 * is accepted only when it holds both apps and standard/scripts, and Start then writes the chosen
 * folders into the shared configuration. Dispose removes the form and the whole temporary folder.
 */
using MagoWebLibrary.Forms;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MagoWebLibrary.Tests
{
    public class AddExistingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder under the
        /// temp path, named by a new GUID.
        /// </summary>
        readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        /// <summary>
        /// The dialog writes its result into this configuration, and the tests check it here.
        /// </summary>
        readonly MagoWebConfiguration _config = new MagoWebConfiguration();
        AddExistingMagoWeb _shown;

        /// <summary>Shown on first use, on the test method's own thread, which pumps its messages.</summary>
        AddExistingMagoWeb _form => _shown ?? (_shown = Ui.Show(new AddExistingMagoWeb(_config)));

        /// <summary>
        /// The form is disposed only if a test showed it. The folder is deleted recursively,
        /// because tests leave subfolders in it.
        /// </summary>
        public void Dispose()
        {
            _shown?.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>Types the folder into the field; true when Start is enabled.</summary>
        bool TypeFolder(string path)
        {
            Ui.Get<TextBox>(_form, "txtPathFolder").Text = path;
            Ui.Pump(50);
            // The enabled state is read after Ui.Pump(50), so the form's reaction to the new text
            // is included.
            return Ui.Get<Button>(_form, "btnStart").Enabled;
        }

        [Fact]
        public void StartAddsAFolderThatHoldsAnInstallation()
        {
            // Example: _dir/web holds apps and standard/scripts, so it is the workspace and its
            // parent _dir becomes the preferred folder.
            string installed = Path.Combine(_dir, "web");
            Directory.CreateDirectory(Path.Combine(installed, "apps"));
            Directory.CreateDirectory(Path.Combine(installed, "standard", "scripts"));
            Assert.True(TypeFolder(installed));

            Ui.Get<Button>(_form, "btnStart").PerformClick();
            Ui.PumpUntil(() => _form.DialogResult == DialogResult.OK);

            Assert.Equal(installed, _config.WorkspaceFolder);
            Assert.Equal(_dir, _config.UserPreferredFolder);
            Assert.True(_form.UseExistingConfiguration);
        }

        [Fact]
        public void StartAddsADriveRootWhichStaysThePreferredFolder()
        {
            string root = Path.GetPathRoot(_dir);
            // Only the folders that did not exist before are recorded, so finally removes nothing
            // that was already on the drive.
            var made = new[] { "apps", "standard" }.Select(d => Path.Combine(root, d)).Where(d => !Directory.Exists(d)).ToList();
            Directory.CreateDirectory(Path.Combine(root, "apps"));
            Directory.CreateDirectory(Path.Combine(root, "standard", "scripts"));
            try
            {
                Assert.True(TypeFolder(root));
                Ui.Get<Button>(_form, "btnStart").PerformClick();
                Ui.PumpUntil(() => _form.DialogResult == DialogResult.OK);
                Assert.Equal(root, _config.WorkspaceFolder);
                // A root has no parent, so the root itself stays the preferred folder.
                Assert.Equal(root, _config.UserPreferredFolder);
            }
            finally
            {
                made.ForEach(d => Directory.Delete(d, true));
            }
        }

        [Fact]
        public void StartStaysDisabledWithoutAppsStandardOrScripts()
        {
            // Three refused cases in turn: a folder that does not exist, then apps and standard
            // without scripts, then standard/scripts without apps.
            Assert.False(TypeFolder(Path.Combine(_dir, "missing")));
            Directory.CreateDirectory(Path.Combine(_dir, "apps"));
            Directory.CreateDirectory(Path.Combine(_dir, "standard"));
            Assert.False(TypeFolder(_dir));
            // A non-recursive delete is enough, because apps is empty.
            Directory.Delete(Path.Combine(_dir, "apps"));
            Directory.CreateDirectory(Path.Combine(_dir, "standard", "scripts"));
            Assert.False(TypeFolder(_dir));
        }
    }
}
