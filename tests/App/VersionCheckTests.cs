/*
 * Checks that GetLatestVersion reads the version from the server stored under Application\Updates.
 * It also checks the wording VersionCheck.DescribeVersions gives when the latest version is newer
 * than, equal to or older than the running one.
 */
using System;
using Editor.Stubs;
using WelmeLio.ApplicationCore.Forms.Dialogs;
using Xunit;

namespace Editor.Tests.App
{
    [Collection(TestContext.Collection)]
    public class VersionCheckTests
    {
        [Fact]
        public void TheLatestVersionComesFromTheUpdateServiceStandIn()
        {
            var context = TestContext.Start(TestContext.NewFolder());
            using var service = new UpdateServiceStandIn(new Version(2, 3, 4), "http://127.0.0.1:" + LicenceTests.FreePort() + "/");
            context.AppSettings.AddPath(@"Application\Updates")["Server"] = service.Prefix;

            Assert.Equal(new Version(2, 3, 4), context.GetLatestVersion());
        }

        [Fact]
        public void TheDialogSaysWhichVersionIsNewer()
        {
            var running = new Version(1, 0, 0);
            Assert.StartsWith("A newer version (1.1.0)", VersionCheck.DescribeVersions(running, new Version(1, 1, 0)));
            Assert.StartsWith("You are running the latest", VersionCheck.DescribeVersions(running, new Version(1, 0, 0)));
            // 0.9 compares below 1.0.0, so the running build is reported as newer. Version prints
            // its two parts as given: "0.9".
            Assert.Contains("newer than the latest release (0.9)", VersionCheck.DescribeVersions(running, new Version(0, 9)));
        }
    }
}
