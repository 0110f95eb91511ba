using System;
using System.IO;

namespace renrirel.Tests
{
    /// <summary>Where the stand-in servers started by stubs/servers/start.sh keep their data.</summary>
    static class StandIns
    {
        public static string Dir => Environment.GetEnvironmentVariable("STANDINS_DIR") ?? "/tmp/renrirel-standins";
        public static string Ftp(string path) => Path.Combine(Dir, "ftp", path);
    }
}
