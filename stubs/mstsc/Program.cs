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
            byte[] line = System.Text.Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + " " + string.Join(" ", args) + Environment.NewLine);
            using (var log = new FileStream(Path.Combine(folder, "sessions.log"), FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
            {
                // Sessions for several rows start at once: each waits for the others' lines before it appends its own.
                while (true)
                {
                    try { log.Lock(0, 1); break; }
                    catch (IOException) { System.Threading.Thread.Sleep(10); }
                }
                log.Seek(0, SeekOrigin.End);
                log.Write(line, 0, line.Length);
                log.Flush();
                log.Unlock(0, 1);
            }
            return 0;
        }
    }
}
