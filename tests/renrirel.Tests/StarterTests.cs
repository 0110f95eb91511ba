/*
 * Runs the starter's updater against a version file written into the folder that StandIns.Ftp
 * gives, and checks three listed files. A file whose modification time differs from the listing is
 * downloaded and takes the listed time. A file whose time matches is left alone even though its
 * size and content differ. A file whose fileroot leads outside the program folder is not written.
 * The version number mixes in the clock so each run gets its own remote folder, and finally blocks
 * restore the version file and remove both folders.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using finder_starter;
using Xunit;

namespace renrirel.Tests
{
    public class StarterTests
    {
        [Fact]
        public async Task UpdateReplacesChangedFilesKeepsUnchangedAndSkipsOutside()
        {
            // Ticks modulo 1000 give versions 9.9.0 to 9.9.999, so runs rarely share a remote
            // folder.
            string version = "9.9." + DateTime.Now.Ticks % 1000;
            string remote = StandIns.Ftp("quatebex/" + version);
            Directory.CreateDirectory(Path.Combine(remote, "t"));
            File.WriteAllText(Path.Combine(remote, "t/changed.txt"), "new");
            File.WriteAllText(Path.Combine(remote, "t/same.txt"), "server copy");
            var changedTime = new DateTime(2026, 11, 2, 10, 0, 0);
            var sameTime = new DateTime(2026, 10, 1, 8, 30, 0);

            string local = Path.Combine(Application.StartupPath, "t");
            Directory.CreateDirectory(local);
            File.WriteAllText(Path.Combine(local, "changed.txt"), "old");
            // changed.txt carries the same local time as same.txt, so only its listed time
            // differs.
            File.SetLastWriteTime(Path.Combine(local, "changed.txt"), sameTime);
            File.WriteAllText(Path.Combine(local, "same.txt"), "local copy");
            // same.txt is 10 bytes locally but listed as 11, yet it is kept, so the time and not
            // the size decides.
            File.SetLastWriteTime(Path.Combine(local, "same.txt"), sameTime);
            string outside = Path.GetFullPath(Path.Combine(Application.StartupPath, "../outside_" + version + ".txt"));

            string versionFile = StandIns.Ftp("quatebex/quatebex_version.dat");
            string original = File.ReadAllText(versionFile);
            File.WriteAllText(versionFile, "{\"version\":\"" + version + "\",\"files\":[" +
                "{\"fileroot\":\"t\",\"filename\":\"changed.txt\",\"filesize\":3,\"modified\":\"2026-11-02T10:00:00\"}," +
                "{\"fileroot\":\"t\",\"filename\":\"same.txt\",\"filesize\":11,\"modified\":\"2026-10-01T08:30:00\"}," +
                "{\"fileroot\":\"..\",\"filename\":\"outside_" + version + ".txt\",\"filesize\":3,\"modified\":\"2026-11-02T10:00:00\"}]}");
            // With AutoInstall off, creating the starter's Main installs no Windows Forms
            // synchronization context, so the awaits below continue without a message pump.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                using (var main = new finder_starter.Main())
                {
                    Assert.True(await VersionDownloader.Init(main));
                    // Start is private and static and is run after Init has prepared it with main.
                    await (Task)typeof(VersionDownloader).GetMethod("Start", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                }
            }
            finally
            {
                File.WriteAllText(versionFile, original);
                Directory.Delete(remote, true);
            }

            try
            {
                Assert.Equal("new", File.ReadAllText(Path.Combine(local, "changed.txt")));
                // The downloaded file takes the listed modification time, not the time it was
                // written.
                Assert.Equal(changedTime, File.GetLastWriteTime(Path.Combine(local, "changed.txt")));
                Assert.Equal("local copy", File.ReadAllText(Path.Combine(local, "same.txt")));
                Assert.False(File.Exists(outside));
            }
            finally
            {
                Directory.Delete(local, true);
            }
        }
    }
}
