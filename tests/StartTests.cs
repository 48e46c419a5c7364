/*
 * Covers two checks without the App helpers. The first starts the built exe as its own mono
 * process in an empty temporary folder. The second writes UserConfig values and reads them through
 * a second instance on the same path.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace demo2.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The exe alone in an empty folder starts to the Login window: RegistDLL loads the DLLs
        /// embedded in it.
        /// </summary>
        [Fact]
        public void ExeAloneInAnEmptyFolderStarts()
        {
            // A new GUID folder keeps every run away from leftover DLLs and config files.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            File.Copy(typeof(Login).Assembly.Location, Path.Combine(folder, "demo2.exe"));
            var start = new ProcessStartInfo("mono", "demo2.exe")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                // Exiting within 8 seconds counts as a failure, because a working start stays open
                // on its Login window. A process that is still running is killed before its output
                // is read, and the output becomes the assert message.
                var exited = process.WaitForExit(8000);
                if (!exited) process.Kill();
                var errors = process.StandardError.ReadToEnd() + process.StandardOutput.ReadToEnd();
                Assert.False(exited, errors);
                Assert.DoesNotContain("Exception", errors);
            }
        }

        [Fact]
        public void UserConfigKeepsItsValuesAcrossANewLoad()
        {
            // The GUID folder is not created here, so the first UserConfig has no file to read and
            // LotteryId starts empty.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "user.config");
            var config = new global::Tools.UserConfig(path);
            Assert.Equal("", config.LotteryId);
            config.LotteryId = "107";
            config.QQGroup = "61234567,71234567";
            // Only property setters run before this second load, so setting a value must be enough
            // to write it to the file.
            var loaded = new global::Tools.UserConfig(path);
            Assert.Equal("107", loaded.LotteryId);
            Assert.Equal("61234567,71234567", loaded.QQGroup);
        }
    }
}
