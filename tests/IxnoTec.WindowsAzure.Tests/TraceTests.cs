/*
 * Tests the traces WindowsAzureTraceFactory builds from role settings and the TraceMessage text
 * they write. A numbered setting of the form "Name|Level" configures a switch. Each captured
 * listener line is parsed back with TraceMessage.FromString to check its message, category and
 * switch. TraceMessageTests cover TraceMessage's implicit string conversions, validation and
 * parsing, plus LogLevel and TraceLevel parsing.
 */
using System;
using System.Linq;
using IxnoTec.WindowsAzure.Diagnostics;
using IxnoTec.WindowsAzure.ServiceRuntime;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class TraceTests : RoleEnvironmentTestBase
    {
        [Fact]
        public void WritesEachLevelOnlyWhenEnabledAndCriticalAlways()
        {
            // "Orders" is set to Warning, which overrides the Error fallback given to the factory
            // below.
            Setting(0, "Orders|Warning");
            using (var factory = new WindowsAzureTraceFactory(new RoleEnvironmentWrapper(), LogLevel.Error))
            {
                ITrace trace = factory.Create("Orders");
                using (var listener = new CollectingListener())
                {
                    // Verbose and Information are below Warning and are dropped; the Error
                    // overload taking a lambda produces "error 4".
                    trace.Verbose("verbose {0}", 1);
                    trace.Information("information {0}", 2);
                    trace.Warning("warning {0}", 3);
                    trace.Error(() => "error 4");
                    trace.Critical("critical {0}", 5);

                    // FromString throws on text that is not a trace message, so every captured
                    // line must be one.
                    var messages = listener.Lines.Select(line => TraceMessage.FromString(line)).ToList();
                    Assert.Equal(new[] { "warning 3", "error 4", "critical 5" }, messages.Select(m => m.Message));
                    Assert.Equal(new[] { "Warning", "Error", "Critical" }, messages.Select(m => m.Category));
                    Assert.All(messages, m => Assert.Equal("Orders", m.Switch));
                }
            }
        }

        [Fact]
        public void AnOffSwitchDisablesAllButCritical()
        {
            // Quiet is Off; Loud has no setting and gets the factory's Verbose fallback.
            Setting(0, "Quiet|Off");
            using (var factory = new WindowsAzureTraceFactory(new RoleEnvironmentWrapper(), LogLevel.Verbose))
            {
                ITrace quiet = factory.Create("Quiet");
                ITrace loud = factory.Create("Loud");

                // Off disables every level except Critical, which stays enabled.
                Assert.True(quiet.Disabled);
                Assert.False(quiet.ErrorEnabled);
                Assert.True(quiet.CriticalEnabled);
                Assert.False(loud.Disabled);
                Assert.True(loud.VerboseEnabled);
            }
        }
    }

    public class TraceMessageTests
    {
        [Fact]
        public void RoundTripsThroughItsJsonText()
        {
            // Converting to string serializes the message as JSON; the next line converts that
            // text back.
            string text = new TraceMessage("Warning", "Orders", "late");

            TraceMessage message = text;

            Assert.Equal("Warning", message.Category);
            Assert.Equal("Orders", message.Switch);
            Assert.Equal("late", message.Message);
        }

        [Fact]
        public void ValidatesAndParses()
        {
            TraceMessage parsed;

            Assert.False(TraceMessage.IsValidMessage(""));
            Assert.False(TraceMessage.IsValidMessage("not json"));
            // Valid JSON without a Switch is rejected, so Switch is required.
            Assert.False(TraceMessage.IsValidMessage("{\"Message\":\"m\"}"));
            Assert.True(TraceMessage.IsValidMessage("{\"Switch\":\"s\",\"Message\":\"m\"}"));

            Assert.False(TraceMessage.TryParse("{\"Message\":\"m\"}", out parsed));
            // On failure TryParse sets the out value to null.
            Assert.Null(parsed);
            Assert.True(TraceMessage.TryParse("{\"Switch\":\"s\",\"Message\":\"m\"}", out parsed));
            Assert.Equal("s", parsed.Switch);

            // FromString and the implicit conversion reject empty text with different messages.
            Assert.Contains("real trace message", Assert.Throws<ArgumentOutOfRangeException>(() => TraceMessage.FromString("")).Message);
            Assert.Contains("null or empty", Assert.Throws<ArgumentOutOfRangeException>(() => { TraceMessage m = ""; }).Message);
        }

        [Fact]
        public void ParsesLevels()
        {
            // ParseLogLevel ignores case and throws ArgumentException for unknown names.
            Assert.Equal(LogLevel.Verbose, "verbose".ParseLogLevel());
            Assert.Equal(LogLevel.Off, "OFF".ParseLogLevel());
            Assert.Throws<ArgumentException>(() => "Loud".ParseLogLevel());
            // Off compares below Undefined, whose value is 0, so Off's underlying value is
            // negative.
            Assert.True(LogLevel.Off < LogLevel.Undefined);
            Assert.Equal(0, (int)LogLevel.Undefined);

            // Parse returns a System.Diagnostics.TraceLevel and, unlike ParseLogLevel, matches
            // case exactly.
            Assert.Equal(System.Diagnostics.TraceLevel.Warning, "Warning".Parse());
            Assert.Throws<ArgumentException>(() => "warning".Parse());
        }
    }
}
