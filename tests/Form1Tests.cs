/*
 * These xUnit tests drive the installer window by showing a real Form1, pressing its buttons with
 * PerformClick, and checking the labels, progress bar and files on disk. Each test gets its own
 * temporary folder. The constructor points the roaming config variable and the current directory
 * at that folder, and Dispose restores the directory and deletes the folder. Because these are
 * process-wide settings, the assembly turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Auto_Export.Tests
{
    public class Form1Tests : IDisposable
    {
        private static readonly string[] Versions = { "2022", "2023", "2024", "2025", "2026" };
        private readonly string previousDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets a freshly named folder.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string roaming;

        // Mono's roaming folder is $XDG_CONFIG_HOME; the tools folder's Windows path is a relative
        // name on Linux, so the current directory is the fresh folder too.
        public Form1Tests()
        {
            roaming = Path.Combine(root, "roaming");
            Directory.CreateDirectory(roaming);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", roaming);
            Environment.CurrentDirectory = root;
        }

        public void Dispose()
        {
            // The working directory is moved back first, so root is no longer the process's
            // current folder when it is deleted recursively.
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(root, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // This searches only the form's direct children and takes the first match. An unknown
            // name gives an empty array, and indexing it throws.
            return (T)form.Controls.Find(name, false)[0];
        }

        // Clicks the button, closing each message box that comes, and returns how many came.
        private static int ClickClosingMessageBoxes(Form form, string buttonName)
        {
            int boxes = 0;
            // A WinForms Timer ticks on the UI thread, so it keeps firing while a modal box runs
            // its own message loop. This lets the handler close a box that would otherwise block
            // PerformClick.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        boxes++;
                        box.Close();
                    }
                };
                timer.Start();
                // PerformClick runs the click handler synchronously. The timer is disposed right
                // after, so no tick is counted once the click returns.
                Find<Button>(form, buttonName).PerformClick();
            }
            return boxes;
        }

        private string Addins(string version, string folder = "")
        {
            // The parts are joined with literal backslashes rather than Path.Combine. For example,
            // Addins("2024", "\\Auto Export") gives roaming + "\Autodesk\Revit\Addins\2024\Auto
            // Export".
            return roaming + "\\Autodesk\\Revit\\Addins\\" + version + folder;
        }

        private static byte[] Embedded(string fileName)
        {
            // Resource names carry this namespace prefix. An unknown name returns a null stream,
            // and CopyTo then throws.
            using (var stream = typeof(Form1).Assembly.GetManifestResourceStream("Auto_Export.EmResources." + fileName))
            using (var bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        private IEnumerable<string> InstalledFiles()
        {
            // On Linux the "C:\..." string is not rooted, so Path.Combine keeps it under root,
            // matching the current-directory setup.
            yield return Path.Combine(root, "C:\\TelleRex Tools\\Auto_Export", "API_Auto_Export.json");
            yield return Path.Combine(root, "C:\\TelleRex Tools\\Auto_Export", "Export_client_secret.json");
            foreach (var version in Versions)
            {
                yield return Path.Combine(Addins(version), "Export.addin");
                yield return Path.Combine(Addins(version, "\\Auto Export"), "AutoExport.dll");
                yield return Path.Combine(Addins(version, "\\Auto Export"), "Newtonsoft.Json.dll");
                yield return Path.Combine(Addins(version, "\\Auto Export\\Resources"), "x3.png");
            }
        }

        [Fact]
        public void Start_OpensWindowWithLogoAndButtons()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("TelleRex _ Auto Export Setup", form.Text);
                Assert.NotNull(Find<PictureBox>(form, "pictureBox1").Image);
                Assert.Equal("Install", Find<Button>(form, "Start").Text);
                Assert.Equal("Uninstall", Find<Button>(form, "uninstall").Text);
                Assert.Equal("Exit", Find<Button>(form, "Close").Text);
            }
        }

        [Fact]
        public void Exit_ClosesWindow()
        {
            var form = new Form1();
            form.Show();
            Find<Button>(form, "Close").PerformClick();
            // Closing a window that was opened with Show disposes it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Install_CopiesEachFileByKindAndVersion()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal(0, ClickClosingMessageBoxes(form, "Start"));
                Assert.Equal("Installation Successfully Completed", Find<Label>(form, "Installation_R").Text);
                // 200 is the value the bar reaches after a full install.
                Assert.Equal(200, Find<ProgressBar>(form, "progressBar").Value);
                Assert.False(Find<Button>(form, "Start").Enabled);
            }
            // The file path is passed as the failure message, so a missing file is named.
            Assert.All(InstalledFiles(), file => Assert.True(File.Exists(file), file));
            foreach (var version in Versions)
            {
                // Versions before 2025 expect the unsuffixed resources. For example, "2024"
                // compares below "2025" and gives "", while "2026" gives the "2025" variants.
                string suffix = string.Compare(version, "2025") < 0 ? "" : "2025";
                Assert.Equal(Embedded("AutoExport" + suffix + ".dll"), File.ReadAllBytes(Path.Combine(Addins(version, "\\Auto Export"), "AutoExport.dll")));
                Assert.Equal(Embedded("Export" + suffix + ".addin"), File.ReadAllBytes(Path.Combine(Addins(version), "Export.addin")));
            }
        }

        [Fact]
        public void Uninstall_AfterInstall_RemovesTheFiles()
        {
            using (var form = new Form1())
            {
                form.Show();
                ClickClosingMessageBoxes(form, "Start");
                // An uninstall that follows an install raises no message box.
                Assert.Equal(0, ClickClosingMessageBoxes(form, "uninstall"));
                Assert.Equal("Uninstallation Successfully Completed", Find<Label>(form, "Installation_R").Text);
            }
            Assert.All(InstalledFiles(), file => Assert.False(File.Exists(file), file));
        }

        [Fact]
        public void Uninstall_WithNothingInstalled_ShowsNotice()
        {
            using (var form = new Form1())
            {
                form.Show();
                // With nothing installed, exactly one box appears, yet the label still reports
                // success.
                Assert.Equal(1, ClickClosingMessageBoxes(form, "uninstall"));
                Assert.Equal("Uninstallation Successfully Completed", Find<Label>(form, "Installation_R").Text);
            }
        }
    }
}
