/*
 * Checks that the int and float overloads of PolicyBoundsChecker.Check both clamp to the range 1
 * to 10.
 */
using Torritix.SaInsights.Agent.Plugin.Common.Utilities;
using Xunit;

namespace Torritix.SaInsights.Agent.Plugin.Common.Tests
{
    public class PolicyBoundsCheckerTests
    {
        [Theory]
        [InlineData(0, 1)]
        [InlineData(11, 10)]
        [InlineData(5, 5)]
        public void ValuesAreClampedAndChangesLogged(int value, int expected)
        {
            var log = new ListLog();
            Assert.Equal(expected, PolicyBoundsChecker.Check(log, "Policy", value, 1, 10));
            Assert.Equal((float)expected, PolicyBoundsChecker.Check(log, "Policy", (float)value, 1f, 10f));
            // Each overload logs one error when it changes the value, so 0 or 11 gives 2 errors
            // and 5 gives none.
            Assert.Equal(value == expected ? 0 : 2, log.Errors.Count);
        }
    }
}
