/*
 * Drives the install dialog, which unpacks a .tar.zst archive into a subfolder of the user's
 * preferred folder and records that subfolder as the workspace. The subfolder is named after the
 * archive without its extensions. The form is created lazily on first use of _form, on the test's
 * own thread. Dispose disposes the form only if it was shown, then deletes the temporary folder.
 * TypeArchive types a path and moves focus to the browse button so the field's leave handling
 * runs, then reports whether Start is enabled. One test builds a real archive with SharpZipLib
 * over a ZstdSharp compression stream; the other covers a missing file and a damaged archive,
 * whose errors arrive through the static LogManager event.
 */
using ElteraBase.Managers;
using ElteraBase.Models;
using ICSharpCode.SharpZipLib.Tar;
using MagoWebLibrary.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZstdSharp;

namespace MagoWebLibrary.Tests
{
    public class InstallTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID-named folder per instance, created while the field is initialised; it holds
        /// the archives and the unpacked subfolders.
        /// </summary>
        readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        /// <summary>
        /// Shared with the dialog, which reads the preferred folder from it and sets
        /// WorkspaceFolder after a successful unpack.
        /// </summary>
        readonly MagoWebConfiguration _config = new MagoWebConfiguration();
        InstallMagoWeb _shown;

        /// <summary>Shown on first use, on the test method's own thread, which pumps its messages.</summary>
        InstallMagoWeb _form => _shown ?? (_shown = Ui.Show(new InstallMagoWeb(_config)));

        public InstallTests()
        {
            // Makes the archives' subfolders land inside this test's temporary folder.
            _config.UserPreferredFolder = _dir;
        }

        public void Dispose()
        {
            _shown?.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>Types the archive's path and leaves the field; true when Start is enabled.</summary>
        bool TypeArchive(string path)
        {
            var zip = Ui.Get<TextBox>(_form, "txtPathZip");
            // Focusing the box and then another control makes the field lose focus, and the short
            // pump lets those focus messages be handled.
            zip.Focus();
            zip.Text = path;
            Ui.Get<Button>(_form, "btnZip").Focus();
            Ui.Pump(100);
            return Ui.Get<Button>(_form, "btnStart").Enabled;
        }

        [Fact]
        public void StartUnpacksIntoASubfolderNamedAfterTheArchive()
        {
            string archive = Path.Combine(_dir, "web-1.tar.zst");
            // Both streams are disposed at the end of the block, so the archive is complete before
            // the dialog reads it.
            using (FileStream file = File.Create(archive))
            using (var tar = new TarOutputStream(new CompressionStream(file), Encoding.UTF8))
            {
                byte[] data = Encoding.UTF8.GetBytes("hello");
                TarEntry entry = TarEntry.CreateTarEntry("apps/a.txt");
                // The tar header records the size, so it is set before the data is written.
                entry.Size = data.Length;
                tar.PutNextEntry(entry);
                tar.Write(data, 0, data.Length);
                tar.CloseEntry();
            }
            Assert.True(TypeArchive(archive));

            Ui.Get<Button>(_form, "btnStart").PerformClick();
            // Off while the unpack runs, so a second click cannot start another into the same folder.
            Assert.False(Ui.Get<Button>(_form, "btnStart").Enabled);
            Ui.PumpUntil(() => _form.DialogResult == DialogResult.OK);

            // web-1.tar.zst unpacks into web-1, with the entry's apps/a.txt path kept below it.
            string installed = Path.Combine(_dir, "web-1");
            Assert.Equal("hello", File.ReadAllText(Path.Combine(installed, "apps", "a.txt")));
            // The preferred folder stays the parent; only the workspace points at the new
            // subfolder.
            Assert.Equal(_dir, _config.UserPreferredFolder);
            Assert.Equal(installed, _config.WorkspaceFolder);
        }

        [Fact]
        public void AMissingFileDisablesStartAndADamagedArchiveKeepsTheDialogOpen()
        {
            // Start stays disabled for a path that names no file.
            Assert.False(TypeArchive(Path.Combine(_dir, "missing.tar.zst")));

            string damaged = Path.Combine(_dir, "bad.tar.zst");
            // An existing file that is not an archive, so Start is enabled and the failure shows
            // only during the unpack.
            File.WriteAllBytes(damaged, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            Assert.True(TypeArchive(damaged));

            var errors = new List<string>();
            // Collects only error-type log messages, so the expected hint can be looked for among
            // them.
            EventHandler<LogMessageToOutputEventArgs> log = (s, e) => { if (e.Type == LogMessageType.Error) errors.Add(e.Message); };
            LogManager.LogToOutput += log;
            try
            {
                Ui.Get<Button>(_form, "btnStart").PerformClick();
                var messages = Ui.Get<Label>(_form, "lblMessages");
                // Orange text marks the end of a run with errors; the extra pump lets the
                // remaining log messages arrive.
                Ui.PumpUntil(() => messages.ForeColor == Color.Orange);
                Ui.Pump(200);

                // Expected texts come from the library's own resources, so the check does not
                // depend on their wording.
                var resources = new ResourceManager("MagoWebLibrary.Properties.MagoWebLibraryResources", typeof(InstallMagoWeb).Assembly);
                Assert.EndsWith(resources.GetString("withErrors"), messages.Text);
                Assert.Contains(resources.GetString("MakeSureAdministrator"), errors);
                Assert.True(_form.Visible);
                Assert.Equal(DialogResult.None, _form.DialogResult);
                // A failed unpack leaves the workspace unset and the dialog open.
                Assert.Null(_config.WorkspaceFolder);
            }
            finally
            {
                // The event is static, so the handler is removed even when an assertion fails.
                LogManager.LogToOutput -= log;
            }

            // The subfolder is left behind, so Start stays disabled for the same archive.
            Assert.False(TypeArchive(damaged));
        }
    }
}
