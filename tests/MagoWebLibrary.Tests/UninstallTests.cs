/*
 * Tests the uninstall dialog, which looks in the apps folder under the SCOOP environment variable
 * for rabbitmq and postgresql and shows a check box for each one it finds. Every instance points
 * SCOOP at a new temporary folder; Dispose restores the previous value and deletes that folder.
 * Open creates the named app folders before showing the form, then waits until the uninstall
 * button is enabled, which marks the end of the search. Pressing uninstall closes the dialog with
 * OK, and the two flags match what was found.
 */
using MagoWebLibrary.Forms;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MagoWebLibrary.Tests
{
    public class UninstallTests : IDisposable
    {
        readonly string _scoop = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        readonly string _saved = Environment.GetEnvironmentVariable("SCOOP");

        public UninstallTests()
        {
            Environment.SetEnvironmentVariable("SCOOP", _scoop);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SCOOP", _saved);
            Directory.Delete(_scoop, true);
        }

        UninstallMagoWeb Open(params string[] apps)
        {
            foreach (string app in apps)
            {
                // CreateDirectory on an existing folder does nothing, so "other" can be passed
                // twice.
                Directory.CreateDirectory(Path.Combine(_scoop, "apps", app));
            }
            var form = Ui.Show(new UninstallMagoWeb());
            Ui.PumpUntil(() => Ui.Get<Button>(form, "btnUninstall").Enabled);
            return form;
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, true)]
        [InlineData(false, false)]
        public void UninstallTicksOnlyTheComponentsInScoop(bool rabbit, bool postgres)
        {
            // "other" fills the place of a component that should not be found: both present,
            // postgres only, and neither.
            using (UninstallMagoWeb form = Open(rabbit ? "rabbitmq" : "other", postgres ? "postgresql" : "other"))
            {
                Assert.Equal(rabbit, Ui.Get<CheckBox>(form, "chkUninstallRabbit").Visible);
                Assert.Equal(postgres, Ui.Get<CheckBox>(form, "chkUninstalPostgres").Visible);
                // The loading picture is hidden once the search has finished.
                Assert.False(Ui.Get<PictureBox>(form, "loadingPicture").Visible);

                Ui.Get<Button>(form, "btnUninstall").PerformClick();
                Ui.PumpUntil(() => form.DialogResult == DialogResult.OK);
                Assert.Equal(rabbit, form.UninstallRabbit);
                Assert.Equal(postgres, form.UninstallPostgres);
            }
        }

        [Fact]
        public void CancelClosesWithCancelAndNoScoopFolderFindsNothing()
        {
            // SCOOP names a folder that does not exist, so neither component is found.
            Environment.SetEnvironmentVariable("SCOOP", Path.Combine(_scoop, "none"));
            using (UninstallMagoWeb form = Open())
            {
                Assert.False(form.UninstallRabbit || form.UninstallPostgres);
                Ui.Get<Button>(form, "btnCancel").PerformClick();
                Ui.PumpUntil(() => form.DialogResult == DialogResult.Cancel);
            }
        }
    }
}
