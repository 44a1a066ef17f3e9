// Stands in for the remote desktop client (mstsc.exe), a Windows desktop program.
// It opens no session: it only records the session it was asked to open, appending one line
//   "<ISO time> <all arguments>"   e.g. "2024-05-01T10:20:30 /v:localhost"
// to $HOME/.mstsc-standin/sessions.log (folder created if missing), and exits 0.
using System;
using System.IO;

namespace MstscStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            if (string.IsNullOrEmpty(home)) home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string folder = Path.Combine(home, ".mstsc-standin");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "sessions.log"),
                DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + " " + string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
