/*
 * Checks that a context with no licence runs in the Lite role. It also checks that a refused
 * activation leaves no key, no licence and no change of role behind.
 */
using System.Net;
using System.Net.Sockets;
using Editor.Stubs;
using Xunit;

namespace Editor.Tests.App
{
    [Collection(TestContext.Collection)]
    public class LicenceTests
    {
        [Fact]
        public void WithoutLicenceTheProgramIsLite()
        {
            var context = TestContext.Start(TestContext.NewFolder());
            Assert.Null(context.PrimaryLicense);
            Assert.True(context.IsRole_LiteFunctionaly());
            Assert.True(context.IsRole_LiteVisually());
            Assert.False(context.HasRoleAny("PRO_FULL"));
            Assert.True(context.HasRoleAny("LITE"));
            Assert.EndsWith(" Lite", context.MakeWindowTitle("", false));
        }

        [Fact]
        public void TheLicenceServerStandInRefusesAnyKey_AndNothingIsKept()
        {
            var context = TestContext.Start(TestContext.NewFolder());
            // The server listens on a free loopback port. Its prefix is stored as Server under
            // Application\Licensing, which is where AddLicense is expected to send the key.
            using var server = new LicenseServerStandIn("http://127.0.0.1:" + FreePort() + "/");
            context.AppSettings.AddPath(@"Application\Licensing")["Server"] = server.Prefix;

            var reply = context.AddLicense("ABCD-EFGH-1234");

            Assert.False(reply.Accepted);
            Assert.Null(reply.License);
            Assert.Empty(context.LicenseKeys);
            Assert.True(context.IsRole_LiteFunctionaly());
        }

        /// <summary>
        /// Binding port 0 makes the system choose a free port, which is read back from the
        /// endpoint. The listener is then stopped so that the caller can bind the port itself.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
