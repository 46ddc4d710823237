/*
 * Checks that traces from WindowsAzureTraceFactory take their levels from the configured switches.
 * A trace's level can come from its name, from a type's FullName, from the default setting or from
 * the constructor's fallback level. The tests also check that missing or blank names are refused,
 * and that a disposed factory no longer reloads on setting changes.
 */
using System;
using IxnoTec.WindowsAzure.Diagnostics;
using IxnoTec.WindowsAzure.ServiceRuntime;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class WindowsAzureTraceFactoryTests : RoleEnvironmentTestBase
    {
        [Fact]
        public void CreatedTracesFollowTheConfiguredSwitches()
        {
            // The default Error covers every unmatched name, so the Critical fallback passed to
            // the factory is never used here.
            DefaultSetting("Error");
            Setting(0, "Orders.*|Verbose");
            Setting(1, typeof(WindowsAzureTraceFactoryTests).FullName + "|Warning");

            using (var factory = new WindowsAzureTraceFactory(new RoleEnvironmentWrapper(), LogLevel.Critical))
            {
                // The name is trimmed to "Orders.Billing" and then matches the Orders.* pattern at
                // Verbose.
                ITrace byName = factory.Create(" Orders.Billing ");
                ITrace byType = factory.Create(typeof(WindowsAzureTraceFactoryTests));
                ITrace other = factory.Create("Shipping");
                // The argumentless Create resolves to Error, the same result as the unmatched
                // "Shipping".
                ITrace unkeyed = factory.Create();

                Assert.Equal("Orders.Billing", byName.Switch);
                Assert.True(byName.VerboseEnabled);
                Assert.True(byType.WarningEnabled);
                Assert.False(byType.InformationEnabled);
                Assert.True(other.ErrorEnabled);
                Assert.False(other.WarningEnabled);
                Assert.True(unkeyed.ErrorEnabled);
                Assert.False(unkeyed.WarningEnabled);
            }
        }

        [Fact]
        public void CreateRefusesMissingAndBlankSwitches()
        {
            using (var factory = new WindowsAzureTraceFactory(new RoleEnvironmentWrapper()))
            {
                Assert.Throws<ArgumentNullException>(() => factory.Create((Type)null));
                // A whitespace-only name throws ArgumentOutOfRangeException, while a null type
                // throws ArgumentNullException.
                Assert.Throws<ArgumentOutOfRangeException>(() => factory.Create("  "));
            }
        }

        [Fact]
        public void DisposeStopsReloads()
        {
            Setting(0, "Orders|Error");
            var factory = new WindowsAzureTraceFactory(new RoleEnvironmentWrapper(), LogLevel.Error);
            ITrace trace = factory.Create("Orders");

            // After Dispose, a change to switch 0 no longer reloads, so the trace keeps Error and
            // Verbose stays disabled.
            factory.Dispose();
            ChangeSetting(WindowsAzureTraceSwitchProvider.TraceSwitchKey(0), "Orders|Verbose");

            Assert.False(trace.VerboseEnabled);
        }
    }
}
