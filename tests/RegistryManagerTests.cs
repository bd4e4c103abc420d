/*
 * Tests RegistryManager against a key under HKEY_LOCAL_MACHINE. The constructor creates the key
 * with one string value, and Dispose removes it, so each test starts from a fresh key. Fetching a
 * missing value must return false and leave the setting untouched, even when a default is passed.
 * Deleting must return false for a missing key or value.
 */
using Microsoft.Win32;
using Xunit;

namespace Torritix.SaInsights.Agent.Plugin.Common.Tests
{
    public class RegistryManagerTests : IDisposable
    {
        private const string Key = @"SOFTWARE\TorritixSaInsightsTests";
        /// <summary>
        /// Errors go to a new ListLog that no test reads.
        /// </summary>
        private readonly RegistryManager _registry = new RegistryManager(() => new ListLog());

        public RegistryManagerTests()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Key))
            {
                key.SetValue("Present", "value");
            }
        }

        public void Dispose()
        {
            // Passing false means no exception is thrown if the key is already gone.
            Registry.LocalMachine.DeleteSubKeyTree(Key, false);
        }

        [Fact]
        public void FetchReadsAPresentValueAndLeavesTheSettingWhenMissing()
        {
            string setting = "before";
            Assert.False(_registry.FetchRegistrySetting(Key, "Missing", ref setting, "default"));
            Assert.Equal("before", setting);
            Assert.True(_registry.FetchRegistrySetting(Key, "Present", ref setting));
            Assert.Equal("value", setting);
        }

        [Fact]
        public void DeleteRemovesAPresentValueOnly()
        {
            Assert.False(_registry.DeleteRegistryValue(Key + @"\Missing", "Present"));
            Assert.False(_registry.DeleteRegistryValue(Key, "Missing"));
            Assert.True(_registry.DeleteRegistryValue(Key, "Present"));
            // Mono writes a key's values to this file when the key is closed.
            string hive = "/etc/mono/registry/LocalMachine/" + Key.ToLowerInvariant().Replace('\\', '/') + "/values.xml";
            // Reading the stored file confirms that the deletion was persisted, and not only
            // visible through the registry API.
            Assert.DoesNotContain("Present", File.ReadAllText(hive));
            string setting = "";
            Assert.False(_registry.FetchRegistrySetting(Key, "Present", ref setting));
        }
    }
}
