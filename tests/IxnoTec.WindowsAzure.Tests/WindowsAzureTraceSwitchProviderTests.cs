/*
 * Tests how WindowsAzureTraceSwitchProvider turns role settings into TraceSwitch values. It covers
 * a bare default level, numbered settings in positional "Name|Level" or keyed "S:|L:|D:" form,
 * wildcard patterns, and the fallback level. The tests check precedence between patterns, that
 * reading stops at the first missing index, and that malformed settings throw from the
 * constructor. They also check that a change reloads only when it touches a trace switch key, and
 * that concurrent lookups succeed. Resolve uses Named to ask GetSwitch for a switch by name.
 */
using System;
using IxnoTec.WindowsAzure.Diagnostics;
using IxnoTec.WindowsAzure.ServiceRuntime;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class WindowsAzureTraceSwitchProviderTests : RoleEnvironmentTestBase
    {
        /// <summary>
        /// Carries only a switch name, which is all GetSwitch reads in these tests.
        /// </summary>
        private sealed class Named : ITraceSwitchable
        {
            public Named(string name)
            {
                Switch = name;
            }

            public string Switch { get; private set; }
        }

        private static TraceSwitch Resolve(ITraceSwitchProvider provider, string name)
        {
            return provider.GetSwitch(new Named(name));
        }

        [Fact]
        public void ABareDefaultLevelAppliesToEverySwitch()
        {
            DefaultSetting("Verbose");

            using (var provider = new WindowsAzureTraceSwitchProvider(new RoleEnvironmentWrapper(), LogLevel.Error))
            {
                Assert.Equal(LogLevel.Verbose, Resolve(provider, "Anything").Level);
                // The default comes back as a switch displayed as "*", and it gives Verbose to any
                // name instead of the Error fallback.
                Assert.Equal("*", Resolve(provider, "Anything").DisplayName);
            }
        }

        [Fact]
        public void NumberedSettingsTakePositionalAndKeyedForms()
        {
            Setting(0, "A.*|Warning");
            // Keyed form: S is the switch, L the level (lower case accepted here) and D the
            // description; the positional form is name then level.
            Setting(1, "S:B|L:error|D:the b switch");

            using (var provider = new WindowsAzureTraceSwitchProvider(new RoleEnvironmentWrapper(), LogLevel.Critical))
            {
                Assert.Equal(LogLevel.Warning, Resolve(provider, "A.One").Level);
                var b = Resolve(provider, "B");
                Assert.Equal(LogLevel.Error, b.Level);
                Assert.Equal("the b switch", b.Description);
                // "C" matches no setting and there is no default, so the constructor's Critical
                // applies.
                Assert.Equal(LogLevel.Critical, Resolve(provider, "C").Level);
            }
        }

        [Fact]
        public void MostSpecificMatchingPatternWinsAndExactNamesBeatPatterns()
        {
            DefaultSetting("Verbose");
            Setting(0, "A.*|Information");
            Setting(1, "A.B.*|Warning");
            Setting(2, "A.B.C|Error");

            using (var provider = new WindowsAzureTraceSwitchProvider(new RoleEnvironmentWrapper(), LogLevel.Critical))
            {
                // "A.B.D" matches both A.* and A.B.*, and the longer A.B.* wins; "A.X" matches
                // only A.*; the exact "A.B.C" beats A.B.*; "Z" falls to the default Verbose.
                Assert.Equal(LogLevel.Warning, Resolve(provider, "A.B.D").Level);
                Assert.Equal(LogLevel.Information, Resolve(provider, "A.X").Level);
                Assert.Equal(LogLevel.Error, Resolve(provider, "A.B.C").Level);
                Assert.Equal(LogLevel.Verbose, Resolve(provider, "Z").Level);
            }
        }

        [Fact]
        public void ReadingStopsAtTheFirstMissingIndex()
        {
            Setting(0, "A|Warning");
            // Index 1 is missing, so index 2 is never read and "B" gets the Error fallback.
            Setting(2, "B|Verbose");

            using (var provider = new WindowsAzureTraceSwitchProvider(new RoleEnvironmentWrapper(), LogLevel.Error))
            {
                Assert.Equal(LogLevel.Warning, Resolve(provider, "A").Level);
                Assert.Equal(LogLevel.Error, Resolve(provider, "B").Level);
            }
        }

        /// <summary>
        /// Rejected in order: a lone name, too many parts, an unknown key prefix, keyed forms
        /// lacking S or L, and an unknown level name.
        /// </summary>
        [Theory]
        [InlineData("A", "Unable to parse")]
        [InlineData("A|Warning|d|e", "Unable to parse")]
        [InlineData("X:A|L:Error", "Expected trace data format")]
        [InlineData("L:Error|D:d", "missing switch")]
        [InlineData("S:A|D:d", "missing trace level")]
        [InlineData("A|Loud", "Loud")]
        public void MalformedSettingsThrow(string setting, string expected)
        {
            Setting(0, setting);

            var e = Assert.Throws<ArgumentException>(() => new WindowsAzureTraceSwitchProvider(new RoleEnvironmentWrapper()));
            Assert.Contains(expected, e.Message);
        }

        [Fact]
        public void ChangingATraceSwitchSettingReloadsTheNewValues()
        {
            Setting(0, "A|Error");

            using (var provider = new WindowsAzureTraceSwitchProvider(new RoleEnvironmentWrapper(), LogLevel.Error))
            {
                Assert.Equal(LogLevel.Error, Resolve(provider, "A").Level);
                // Stored without a change, so only a reload shows it.
                Setting(0, "A|Verbose");

                // A change to an unrelated key does not reload, so the stored Verbose stays
                // unseen.
                ChangeSetting("SomeOtherSetting", "value");
                Assert.Equal(LogLevel.Error, Resolve(provider, "A").Level);

                // A change to a trace switch key reloads, and the switch takes the value passed
                // with the change.
                ChangeSetting(WindowsAzureTraceSwitchProvider.TraceSwitchKey(0), "A|Information");
                Assert.Equal(LogLevel.Information, Resolve(provider, "A").Level);

                // A malformed change throws and keeps the switches that were in place.
                Assert.Throws<ArgumentException>(() => ChangeSetting(WindowsAzureTraceSwitchProvider.TraceSwitchKey(1), "B"));
                Assert.Equal(LogLevel.Information, Resolve(provider, "A").Level);
            }
        }

        [Fact]
        public void ConcurrentLookupsOfNewNamesDoNotFail()
        {
            using (var provider = new WindowsAzureTraceSwitchProvider(new RoleEnvironmentWrapper(), LogLevel.Error))
            {
                // 20000 lookups over 5000 names resolve each name about four times (i = 5003 gives
                // "N3") from many threads, so first lookups race with each other; the test passes
                // if nothing throws.
                System.Threading.Tasks.Parallel.For(0, 20000, i => Resolve(provider, "N" + (i % 5000)));
            }
        }
    }
}
