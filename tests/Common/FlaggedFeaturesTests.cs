/*
 * Each test writes named string values under one registry key, runs its assertions against the
 * flags on Server and the getters on FlaggedFeatureModule, and then deletes the key. The
 * "_BinaryExecutionMode" value picks a maturity level, and a value named after a flag overrides
 * that flag's own level. The tests share that single key, so the Registry collection keeps them
 * from running in parallel with each other.
 */
using CyviRel.Common.FlaggedFeatures;
using Microsoft.Win32;
using Xunit;

namespace Tests.Common
{
    [Collection("Registry")]
    public class FlaggedFeaturesTests
    {
        /// <summary>
        /// Each assertion depends on the values written under this exact path, so it has to be the
        /// path that the flags are read from.
        /// </summary>
        const string KeyPath = @"Software\Motive\CyviRel\26.6.16115.2\Server\FeatureFlags";

        /// <summary>
        /// The arguments come in name and value pairs: ("_BinaryExecutionMode", "ALPHA") writes one
        /// string value, and an odd count makes the loop read past the end of the array.
        /// </summary>
        static void WithValues(System.Action test, params string[] namesAndValues)
        {
            // The key is cleared first, so values left by an earlier failed run can't leak into
            // this test; passing false makes a missing key no error.
            Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false);
            using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
            // The finally block removes the key even when an assertion throws.
            try { test(); }
            finally { Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false); }
        }

        [Fact]
        public void NoRegistryValueEnablesOnlyProdFlags()
        {
            WithValues(() =>
            {
                // With no values at all, ADI140 is the only one of the three flags that is on, and
                // the mode getter returns an empty string.
                Assert.True(Server.ADI140_UserActionLogValueParityWithVNext);
                Assert.False(Server.ADI435_ClassicMFAdminBanner);
                Assert.False(Server.AI173_ConversationHistoryRetention);
                Assert.Equal("", FlaggedFeatureModule.GetServerBinaryExecutionMode());
            });
        }

        [Fact]
        public void RequestedMaturityEnablesFlagsThatReachIt()
        {
            WithValues(() =>
            {
                // At ALPHA, AI173 is on and ADI140 stays on, but ADI435 is still off; the DEV run
                // below is what turns it on.
                Assert.True(Server.AI173_ConversationHistoryRetention);
                Assert.False(Server.ADI435_ClassicMFAdminBanner);
                Assert.True(Server.ADI140_UserActionLogValueParityWithVNext);
            }, "_BinaryExecutionMode", "ALPHA");
            WithValues(() => Assert.True(Server.ADI435_ClassicMFAdminBanner), "_BinaryExecutionMode", "DEV");
        }

        [Fact]
        public void RegistryValueOverridesDeclaredMaturity()
        {
            WithValues(() =>
            {
                // A per-flag value applies even with no mode set: "OFF" turns ADI140 off, "PROD"
                // turns ADI435 on, and the override getter returns the stored text.
                Assert.False(Server.ADI140_UserActionLogValueParityWithVNext);
                Assert.True(Server.ADI435_ClassicMFAdminBanner);
                Assert.Equal("OFF", FlaggedFeatureModule.GetServerFeatureFlagMaturityLevelOverride("ADI140_UserActionLogValueParityWithVNext"));
            }, "ADI140_UserActionLogValueParityWithVNext", "OFF", "ADI435_ClassicMFAdminBanner", "PROD");
        }

        [Fact]
        public void OffModeAndUnknownTextFallBackToProd()
        {
            WithValues(() =>
            {
                // A mode of "OFF" behaves like no mode. The lower-case "alpha" is not recognised:
                // the override getter reports "" and AI173 stays off.
                Assert.True(Server.ADI140_UserActionLogValueParityWithVNext);
                Assert.False(Server.AI173_ConversationHistoryRetention);
                Assert.Equal("", FlaggedFeatureModule.GetServerFeatureFlagMaturityLevelOverride("AI173_ConversationHistoryRetention"));
            }, "_BinaryExecutionMode", "OFF", "AI173_ConversationHistoryRetention", "alpha");
        }
    }
}
