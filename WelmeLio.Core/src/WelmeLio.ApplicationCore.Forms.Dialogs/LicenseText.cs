using System.Linq;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.ApplicationCore.Forms.Dialogs
{
    internal static class LicenseText
    {
        /// <summary>One line on the edition the licences held give.</summary>
        public static string DescribeEdition(ExecutionContextCommon context)
        {
            var license = context.PrimaryLicense;
            if (license == null) return "No licence is held: " + context.ProductName + " runs as the Lite edition, with its limits.";
            var roles = string.Join(", ", context.Licenses.SelectMany(l => l.Roles).Distinct());
            return "Licensed" + (string.IsNullOrEmpty(license.Holder) ? string.Empty : " to " + license.Holder) + " (" + roles + ")" +
                   (context.IsRole_LiteFunctionaly() ? "; the Lite limits still apply." : ".");
        }

        public static string LicenseServer(ExecutionContextCommon context) =>
            context.GetAppSetting(@"Application\Licensing", "Server", ExecutionContextCommon.DefaultLicenseServer);
    }
}
