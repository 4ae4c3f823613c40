using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace Jaltetor.ProductUpdater {
    /// <summary>
    /// Replaces the program with its new version: ProductUpdater "url" "exe path" ["project path"].
    /// Downloads the url, puts it in place of the exe once the old program has closed, and starts it with
    /// the project.
    /// </summary>
    class Updater {
        static int Main(string[] args) {
            if (args.Length < 2) {
                Console.Error.WriteLine("Usage: ProductUpdater \"url\" \"exe path\" [\"project path\"]");
                return 2;
            }
            // Downloaded beside the exe, so the new file gets the folder's usual permissions.
            WebClient client = new WebClient();
            client.Proxy = WebRequest.DefaultWebProxy;
            client.DownloadFile(args[0], args[1] + ".new");

            //  The old program exits right after starting the updater; its exe can be replaced once it has.
            for (int tries = 0; ; tries++) {
                try {
                    File.Delete(args[1]);
                    File.Move(args[1] + ".new", args[1]);
                    break;
                } catch (IOException) {
                    if (tries == 20) throw;
                } catch (UnauthorizedAccessException) {
                    if (tries == 20) throw;
                }
                Thread.Sleep(500);
            }

            // An unsaved project comes as an empty path: the program then starts without one.
            Process.Start(args[1], args.Length > 2 && args[2].Length > 0 ? "\"" + args[2] + "\"" : "");
            return 0;
        }
    }
}
