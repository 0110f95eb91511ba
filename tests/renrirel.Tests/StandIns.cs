using System;
using System.IO;
using System.Reflection;

namespace renrirel.Tests
{
    /// <summary>Where the stand-in servers started by stubs/servers/start.sh keep their data.</summary>
    static class StandIns
    {
        public static string Dir => Environment.GetEnvironmentVariable("STANDINS_DIR") ?? "/tmp/renrirel-standins";
        public static string Ftp(string path) => Path.Combine(Dir, "ftp", path);

        /// <summary>Keeps the workspace's starter update out of a test: it ends every process named as the starter
        /// on the machine and updates the test host's folder (ServiceTests runs it on a scratch folder).</summary>
        public static Main WithoutStarterUpdate(this Main main)
        {
            object starter = typeof(Main).GetField("_StarterVersion", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            starter.GetType().GetField("IsRunUpdate", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(starter, true);
            return main;
        }
    }
}
