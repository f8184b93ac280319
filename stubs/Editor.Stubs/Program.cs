// STAND-IN host: "Editor.Stubs.exe serve" runs the licence server and update service stand-ins
// on this machine (ports 47811 and 47812) until stopped with Ctrl+C.
using System;
using System.Threading;

namespace Editor.Stubs
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1 || args[0] != "serve")
            {
                Console.WriteLine("Usage: Editor.Stubs.exe serve");
                return 1;
            }

            using (var licences = new LicenseServerStandIn())
            using (var updates = new UpdateServiceStandIn(UpdateServiceStandIn.ReadLatestVersion()))
            {
                Console.WriteLine("Licence server stand-in on " + licences.Prefix);
                Console.WriteLine("Update service stand-in on " + updates.Prefix);
                Console.WriteLine("Press Ctrl+C to stop.");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
