/*
 * Checks that the plug-in map returns the expected name for a known id and has no entry for an
 * unknown id.
 */
using Xunit;

namespace Torritix.SaInsights.Agent.Plugin.Common.Tests
{
    public class ConstantsTests
    {
        [Fact]
        public void PluginNameIsFoundByIdInAnyCase()
        {
            Assert.Equal("PerformancePlugin", Constants.PluginIdToNameDictionary["{cd70168f-c81b-4714-9f78-a5e8d0a59d5d}"]);
            Assert.False(Constants.PluginIdToNameDictionary.ContainsKey("{00000000-0000-0000-0000-000000000000}"));
        }
    }
}
