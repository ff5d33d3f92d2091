/*
 * Runs the fMain update form against a real update built on disk: a compiled hello.exe and a
 * readme zipped under App, plus a JSON update-info file in the test folder that points at that zip
 * by a file URL. Each test pumps messages until the form closes itself. It then checks what landed
 * in the program folder, whether hello.exe ran, and how many message boxes TestFolder closed along
 * the way.
 */
extern alias SelfUpdate;

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.CSharp;
using Newtonsoft.Json;
using SelfUpdate::LanmeRia.SelfUpdate;
using Xunit;

namespace Intercom.Tests
{
    public class SelfUpdateTests : TestFolder
    {
        /// <summary>
        /// Target folder passed to fMain as its first argument; the tests expect it to stay empty
        /// unless an update installs.
        /// </summary>
        private readonly string program;

        public SelfUpdateTests()
        {
            program = Directory.CreateDirectory(Path.Combine(Folder, "program")).FullName;
        }

        /// <summary>
        /// A zip of App/hello.exe (which leaves hello.exe.ran beside itself when started) and
        /// App/readme.txt, and the update-info file that points at it.
        /// </summary>
        private void PrepareUpdate(Dictionary<string, string> appsToKill)
        {
            string source = Directory.CreateDirectory(Path.Combine(Folder, "source")).FullName;
            string exe = Path.Combine(source, "hello.exe");
            // Needs a working C# compiler on the machine; the assert below stops the test at once
            // if the build failed, instead of later with a missing file.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe },
                "class P { static void Main() { System.IO.File.WriteAllText(System.Reflection.Assembly.GetEntryAssembly().Location + \".ran\", \"\"); } }");
            Assert.False(built.Errors.HasErrors);
            File.WriteAllText(Path.Combine(source, "readme.txt"), "v2");
            using (ZipFile zip = new ZipFile())
            {
                // Both entries go under App inside the zip, matching ZipFolder in the info file
                // below.
                zip.AddFile(exe, "App");
                zip.AddFile(Path.Combine(source, "readme.txt"), "App");
                zip.Save(Path.Combine(source, "app.zip"));
            }
            // The update-info file is named 28259 and sits in Folder, which TestFolder also makes
            // the working folder; appsToKill is serialized as a JSON object of names to exe names.
            File.WriteAllText(Path.Combine(Folder, "28259"), JsonConvert.SerializeObject(new
            {
                AppTitle = "Hello",
                UpdateURL = "file://" + Path.Combine(source, "app.zip"),
                ZipName = "app.zip",
                ZipFolder = "App",
                MainEXE = "hello.exe",
                AppsToKill = appsToKill,
            }));
        }

        [Fact]
        public void TheUpdateCopiesTheZippedFilesIntoTheProgramFolderAndStartsTheProgram()
        {
            PrepareUpdate(new Dictionary<string, string>());
            using (fMain form = new fMain(new[] { program }))
            {
                form.Show();
                // Waits up to 60 seconds for the form to dispose itself, which marks the end of
                // the update.
                Assert.True(Pump(() => form.IsDisposed, 60));
            }
            Assert.Equal("v2", File.ReadAllText(Path.Combine(program, "readme.txt")));
            // The program starts separately, so its .ran marker is polled for up to 20 more
            // seconds rather than checked once.
            Assert.True(Pump(() => File.Exists(Path.Combine(program, "hello.exe.ran")), 20));
            // No App folder may be left in Folder once the update is done.
            Assert.False(Directory.Exists(Path.Combine(Folder, "App")));
            Assert.Equal(0, MessageBoxes);
        }

        [Fact]
        public void AZipThatFailsToUnpackInstallsNothingAndStartsNothing()
        {
            PrepareUpdate(new Dictionary<string, string>());
            string zipPath = Path.Combine(Folder, "source", "app.zip");
            // IndexOf finds the first central-directory signature, and XOR with 0xFF flips every
            // bit of the byte just before it.
            byte[] zip = File.ReadAllBytes(zipPath);
            // The last byte of readme.txt's data, just before the central directory.
            zip[Encoding.GetEncoding(28591).GetString(zip).IndexOf("PK\u0001\u0002", StringComparison.Ordinal) - 1] ^= 0xFF;
            File.WriteAllBytes(zipPath, zip);
            using (fMain form = new fMain(new[] { program }))
            {
                form.Show();
                Assert.True(Pump(() => form.IsDisposed, 60));
            }
            // A failed unpack must leave the program folder wholly empty and show exactly one
            // message box.
            Assert.Empty(Directory.GetFileSystemEntries(program));
            Assert.Equal(1, MessageBoxes);
        }

        [Fact]
        public void ARunningProgramInAppsToKillHoldsTheUpdateUntilRetryFindsItEnded()
        {
            string holder = Path.Combine(Folder, "holdupd");
            // A copy of /bin/sleep named holdupd runs for 60 seconds, so a process with that name
            // is alive while the update tries to install.
            File.Copy("/bin/sleep", holder);
            Process running = Process.Start(holder, "60");
            PrepareUpdate(new Dictionary<string, string> { { "holder", "holdupd.exe" } });
            // The second argument 28895 is passed as given; the retry button is looked up by the
            // control name 27525.
            using (fMain form = new fMain(new[] { program, "28895" }))
            {
                form.Show();
                Button retry = (Button)form.Controls["27525"];
                // The retry button showing while no readme is installed means the update is held
                // while the process runs.
                Assert.True(Pump(() => retry.Visible, 60));
                Assert.False(File.Exists(Path.Combine(program, "readme.txt")));
                running.Kill();
                running.WaitForExit();
                // Only after the process has been killed and has exited does the click let the
                // update go on and close the form.
                retry.PerformClick();
                Assert.True(Pump(() => form.IsDisposed, 60));
            }
            Assert.True(File.Exists(Path.Combine(program, "readme.txt")));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("{ \"AppTitle\": ")]
        public void WithoutAReadableUpdateInfoFileItWarnsAndClosesWithoutDownloading(string updateInfo)
        {
            // null leaves no update-info file at all; the other case writes a truncated JSON
            // object.
            if (updateInfo != null)
            {
                File.WriteAllText(Path.Combine(Folder, "28259"), updateInfo);
            }
            using (fMain form = new fMain(new[] { program }))
            {
                // The box is counted before Show because it appears during construction. A message
                // box runs its own message loop, so the closer timer can close it there.
                Assert.Equal(1, MessageBoxes);
                form.Show();
                Assert.True(Pump(() => form.IsDisposed, 10));
            }
            Assert.Empty(Directory.GetFileSystemEntries(program));
        }
    }
}
