/*
 * Builds a proxy configuration from the Application\Network settings node, returning null when
 * that node is missing or ProxyUse is off.
 */
using WelmeLio.Core.WEB.Model;
using WelmeLio.Core.Settings;

namespace WelmeLio.Editor.WinGUI.Code.SettingsSpecialised
{
    public static class NetworkSettings
    {
        public static ProxyConfig LoadProxyConfig(Setting ssSettings)
        {
            ProxyConfig webProxy = null;
            Setting sNetwork = ssSettings.GotoPath("Application\\Network");
            if (null != sNetwork)
            {
                if (sNetwork.GetValue("ProxyUse", false))
                {
                    // Missing values default to an empty address, port 80 and bypass enabled.
                    webProxy = new ProxyConfig
                    (
                        sNetwork.GetValue("ProxyAddress", string.Empty),
                        sNetwork.GetValue("ProxyPort", 80),
                        sNetwork.GetValue("ProxyByPass", true)
                    );
                }
            }

            return webProxy;
        }
    }
}
