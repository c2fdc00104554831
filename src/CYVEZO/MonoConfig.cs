using System.Configuration;
using System.Configuration.Internal;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CYVEZO.Tests")]

namespace CYVEZO
{
    /// <summary>
    /// Mono's configuration system caches the exe config and its RefreshSection does nothing, so the keys
    /// Login and the settings dialogs save would not be read back until a restart. Use() puts in place a
    /// configuration system that rereads the file after RefreshSection (nothing happens on .NET Framework).
    /// </summary>
    public class MonoConfig : IInternalConfigSystem
    {
        Configuration cfg;

        public object GetSection(string key) => (cfg ?? (cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None))).GetSection(key);

        public void RefreshConfig(string sectionName) => cfg = null;

        public bool SupportsUserConfig => false;

        // System.Web puts its own configuration system in place on first use (jindie's HttpUtility): it is used once first.
        public static void Use()
        {
            System.Web.HttpUtility.UrlEncode("/");
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)?.Invoke(null, new object[] { new MonoConfig() });
        }
    }
}
