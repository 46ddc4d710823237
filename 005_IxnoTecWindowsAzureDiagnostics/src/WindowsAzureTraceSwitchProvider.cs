namespace IxnoTec.WindowsAzure.Diagnostics
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using IxnoTec.WindowsAzure.ServiceRuntime;
    using Microsoft.WindowsAzure.ServiceRuntime;

    using Properties;

    /// <summary>
    /// Represents a class that acts as a factory for creating and managing TraceSwitch instances for Windows Azure SDK v1.2 using its Service Configuration.
    /// </summary>
    public class WindowsAzureTraceSwitchProvider : ITraceSwitchProvider, IDisposable
    {
        /// <summary>
        /// Defines the first portion of the <see cref="TraceSwitch"/>'s Configuration Name.
        /// </summary>
        public static readonly string TraceSwitchKeyBase = typeof(WindowsAzureTraceSwitchProvider).FullName + ".Setting.";

        /// <summary>
        /// Defines the default wildcard trace switch.
        /// </summary>
        public const char TraceSwitchWildcard = '*';

        /// <summary>
        /// Separates parts of <see cref="TraceSwitch"/>es that are specified in Configuration Settings.
        /// </summary>
        public const char TraceDataSeparator = '|';

        /// <summary>
        /// Separates keys from their values when <see cref="TraceSwitch"/>es are specified in Configuration Settings.
        /// </summary>
        public const char KeyValueSeparator = ':';
       
        /// <summary>
        /// Defines the Windows Azure configuration setting name for the default <see cref="TraceSwitch"/> used each time the role is started.
        /// </summary>
        public static readonly string DefaultTraceSwitchKey = TraceSwitchKeyBase + "Default";

        /// <summary>
        /// This is the catch-all "*" switch used when no exact or pattern match exists.
        /// </summary>
        private TraceSwitch defaultTraceSwitch;
        /// <summary>
        /// Kept so that a configuration change can rebuild the switches with the level the provider
        /// was constructed with.
        /// </summary>
        private LogLevel defaultTraceLevel;
        /// <summary>
        /// Cache of resolved switches keyed by the exact name requested. It is seeded with the
        /// configured names, then filled on demand by GetSwitch.
        /// </summary>
        private IDictionary<string, TraceSwitch> traceSwitches;
        /// <summary>
        /// Maps regex patterns built by CleanRegexPattern to their switches. It always holds the
        /// "*" default, stored under ".*?".
        /// </summary>
        private IDictionary<string, TraceSwitch> configuredPatterns;
        /// <summary>
        /// Guards the switches, so lookups and reloads on several threads do not race.
        /// </summary>
        private readonly object syncRoot = new object();
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureTraceSwitchProvider"/> class.
        /// </summary>
        /// <remarks>
        /// The <see cref="WindowsAzureTraceSwitchProvider"/>'s default Windows Azure configuration
        /// setting name is <see cref="DefaultTraceSwitchKey"/>.
        /// The <see cref="WindowsAzureTraceSwitchProvider"/> can have multiple switches per configuration setting by using the pipe character (|) within its value of the configuration setting.
        /// </remarks>
        /// <param name="roleEnvironment">The <see cref="IRoleEnvironment"/> instance that will be used to retrieve diagnostics settings.</param>
        public WindowsAzureTraceSwitchProvider(IRoleEnvironment roleEnvironment)
            : this(roleEnvironment, LogLevel.Error)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureTraceSwitchProvider"/> class.
        /// </summary>
        /// <remarks>
        /// The <see cref="WindowsAzureTraceSwitchProvider"/>'s default Windows Azure configuration
        /// setting name is <see cref="DefaultTraceSwitchKey"/>.
        /// The <see cref="WindowsAzureTraceSwitchProvider"/> can have multiple switches per configuration setting by using the pipe character (|) within its value of the configuration setting.
        /// </remarks>
        /// <param name="roleEnvironment">The <see cref="IRoleEnvironment"/> instance that will be used to retrieve diagnostics settings.</param>
        /// <param name="level">The default <see cref="LogLevel"/> if none is specified in Windows Azure Configuration.</param>
        public WindowsAzureTraceSwitchProvider(IRoleEnvironment roleEnvironment, LogLevel level)
        {
            // The property is set before the Changed subscription and the reset, because both use
            // it. A null roleEnvironment fails at the subscription with a NullReferenceException.
            this.RoleEnvironment = roleEnvironment;
            this.RoleEnvironment.Changed += this.RoleEnvironmentChangedHandler;
            this.ResetTraceSwitches(level);
        }

        /// <summary>
        /// Gets or sets the <see cref="IRoleEnvironment"/> the <see cref="WindowsAzureTraceSwitchProvider"/> is using.
        /// </summary>
        /// <value>The <see cref="IRoleEnvironment"/> the <see cref="WindowsAzureTraceSwitchProvider"/> is using.</value>
        internal IRoleEnvironment RoleEnvironment { get; set; }

        /// <summary>
        /// Gets the Windows Azure configuration setting name for the given index.
        /// </summary>
        /// <param name="index">The index to retrieve the configuration setting name.</param>
        /// <returns>The name of the configuration setting for the given index.</returns>
        public static string TraceSwitchKey(int index)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", index, Strings.HasToBeZeroOrMore);
            }

            // CurrentCulture formatting of a non-negative int still yields plain digits, for
            // example index 0 gives TraceSwitchKeyBase + "0".
            return TraceSwitchKeyBase + index.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Releases all resources used by this <see cref="WindowsAzureTraceSwitchProvider"/>.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Retrieves a <see cref="TraceSwitch"/> instance based on a given traceSwitchable.
        /// </summary>
        /// <param name="traceSwitchable">The instance to find the <see cref="TraceSwitch"/> for.</param>
        /// <returns>The <see cref="TraceSwitch"/> for the traceSwitchable instance (e.g. given a type of Contoso::MyApp.Service.TestClass.  
        /// The <see cref="TraceSwitch"/>'s approximate precendence:
        /// Contoso::MyApp.Service.TestClass (name == configuration parameter "setting_name" match against full typeof(...).FullName) 
        /// Contoso::MyApp.Service.* (name == configuration parameter "setting_name" string.StartsWith(...) implementation, ordered short to long)
        /// Contoso::MyApp.* (name == configuration parameter "setting_name" string.StartsWith(...) implementation, ordered short to long)
        /// Contoso::* (name == configuration parameter "setting_name" match against wild card (*), short to long)
        /// * (name == configuration parameter "setting_name" match against single wild card (*), short to long, single wild card (*) == no otherwise matching entry.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public TraceSwitch GetSwitch(ITraceSwitchable traceSwitchable)
        {
            Assumes.NotNull(traceSwitchable, "traceSwitchable");

            TraceSwitch traceSwitch;
            lock (this.syncRoot)
            {
                // Exact names, whether configured or resolved earlier, are answered from the cache
                // without running any regex.
                if (this.traceSwitches.TryGetValue(traceSwitchable.Switch, out traceSwitch))
                {
                    return traceSwitch;
                }

                // Patterns are unanchored, so "Foo" also matches "MyFoo.Bar". Among all matches, the
                // one with the longest name wins, as the most specific. The "*" default always
                // matches, so the fallback below is reached only if patterns are empty.
                traceSwitch = this.configuredPatterns
                    .Where(kvp => System.Text.RegularExpressions.Regex.IsMatch(traceSwitchable.Switch, kvp.Key))
                    .Select(kvp => kvp.Value)
                    .OrderByDescending(ts => ts.DisplayName.Length)
                    .FirstOrDefault();

                if (traceSwitch == null)
                {
                    traceSwitch = this.defaultTraceSwitch;
                }

                // The lock makes the check above and this Add one step, so no name is added twice.
                this.traceSwitches.Add(traceSwitchable.Switch, traceSwitch);
            }

            return traceSwitch;
        }

        /// <summary>
        /// Gets a <see cref="TraceSwitch"/> from the given string.
        /// </summary>
        /// <param name="traceSwitchData">Data used to create <see cref="TraceSwitch"/>.</param>
        /// <returns>A <see cref="TraceSwitch"/> from the given string.</returns>
        internal static TraceSwitch GetTraceSwitch(string traceSwitchData)
        {
            if (string.IsNullOrEmpty(traceSwitchData))
            {
                throw new ArgumentNullException("traceSwitchData", Strings.TraceSwitchDataCannotBeNullOrEmpty);
            }

            // Two or three parts are allowed, for example "S:MyApp.*|L:Verbose" or
            // "MyApp.*|Verbose|desc".
            var parts = traceSwitchData.Split(TraceDataSeparator);
            if (parts.Length < 2 || parts.Length > 3)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Strings.UnableToParseTheSwitchData, traceSwitchData));
            }

            string displayName = null;
            string description = null;
            string level = null;
            var keyIndex = 0;

            // Positional defaults for parts given without a key: first is the switch name, second
            // the level, third the description.
            var dataPartKeys = new[] { "switch", "loglevel", "description" };

            foreach (var keyValuePair in parts.Select(traceSwitchDataPart => traceSwitchDataPart.Split(KeyValueSeparator)))
            {
                var dataKeyValue = keyValuePair;

                // A part without ':' takes the key for its position, so "A|Verbose" means switch A
                // at level Verbose. A part containing more than one ':' keeps only the text before
                // the second colon as its value.
                if (dataKeyValue.Length == 1)
                {
                    dataKeyValue = new[] { dataPartKeys[keyIndex], dataKeyValue[0] };
                }

                switch (dataKeyValue[0].ToUpperInvariant())
                {
                    case "SWITCH":
                    case "S":
                        displayName = dataKeyValue[1];
                        break;
                    case "LOGLEVEL":
                    case "L":
                        level = dataKeyValue[1];
                        break;
                    case "DESCRIPTION":
                    case "D":
                        description = dataKeyValue[1];
                        break;
                    default:
                        // An unknown key rejects the whole setting rather than ignoring that part.
                        throw new ArgumentException(Strings.ExpectedTraceDataFormat);
                }

                // The index advances even for keyed parts, so the position of a bare value depends
                // on how many parts come before it.
                keyIndex++;
            }

            if (string.IsNullOrEmpty(displayName))
            {
                throw new ArgumentException(Strings.TraceConfigDataMissingSwitch);
            }

            if (string.IsNullOrEmpty(description))
            {
                description = string.Empty;
            }

            if (string.IsNullOrEmpty(level))
            {
                throw new ArgumentException(Strings.TraceConfigDataMissingTraceLevel);
            }

            // ParseLogLevel decides how the level text is interpreted. Its handling of unknown
            // values is not visible here.
            return new TraceSwitch(displayName, description, level.ParseLogLevel());
        }

        /// <summary>
        /// Cleans regular expression patterns so the dot is escaped and the wildcard (*) is treated like a wildcard.
        /// </summary>
        /// <param name="pattern">The pattern to clean.</param>
        /// <returns>The formatted regex pattern.</returns>
        internal static string CleanRegexPattern(string pattern)
        {
            // Null and empty are returned unchanged rather than turned into a pattern.
            if (string.IsNullOrEmpty(pattern))
            {
                return pattern;
            }

            // The capacity is only a presizing guess. For example, length 10 reserves 18
            // characters, and a wildcard grows to three.
            var sb = new StringBuilder((int)(pattern.Length * 1.5) + 3);

            foreach (char ch in pattern)
            {
                switch (ch)
                {
                    case TraceSwitchWildcard:
                        // The lazy ".*?" matches any run of characters, including none. Other
                        // regex metacharacters besides '.' pass through unescaped.
                        sb.Append(@".*?");
                        break;
                    case '.':
                        sb.Append(@"\.");
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Resets the trace switches from the default and configured trace settings.
        /// </summary>
        /// <param name="traceLevel">The default <see cref="LogLevel"/> if none is specified.</param>
        internal void ResetTraceSwitches(LogLevel traceLevel)
        {
            // Configuration is read before the current switches are discarded. A parse failure
            // throws out of here and leaves the switches in place.
            var defaultSwitch = this.GetDefaultTraceSwitch(traceLevel);
            var traceSwitchSettings = this.GetConfiguredTraceSwitches();

            // The switches are replaced under the lock GetSwitch takes, so no lookup sees them
            // half built.
            lock (this.syncRoot)
            {
                this.defaultTraceLevel = traceLevel;
                this.configuredPatterns = new Dictionary<string, TraceSwitch>();
                this.traceSwitches = new Dictionary<string, TraceSwitch>();

                // Whatever name the default setting declares, the default is always re-registered
                // under "*" so it matches every switch name.
                this.defaultTraceSwitch = new TraceSwitch(TraceSwitchWildcard.ToString(CultureInfo.InvariantCulture), defaultSwitch.Description, defaultSwitch.Level);

                this.configuredPatterns.Clear();
                this.configuredPatterns.Add(CleanRegexPattern(this.defaultTraceSwitch.DisplayName), this.defaultTraceSwitch);

                this.traceSwitches.Clear();

                foreach (var ts in traceSwitchSettings)
                {
                    // Add throws on duplicates. This happens if two indexed settings share a switch
                    // name, or if a configured switch is named "*", which collides with the default's
                    // pattern.
                    this.configuredPatterns.Add(CleanRegexPattern(ts.DisplayName), ts);
                    this.traceSwitches.Add(ts.DisplayName, ts);
                }
            }
        }

        /// <summary>
        /// Retrieves a list of <see cref="TraceSwitch"/>es from the Service Configuration.
        /// </summary>
        /// <returns>A list of <see cref="TraceSwitch"/>es from the Service Configuration.</returns>
        internal IEnumerable<TraceSwitch> GetConfiguredTraceSwitches()
        {
            var traceSwitches = new List<TraceSwitch>();
            string t;
            var configurationSettingIndex = 0;
            // Settings are read from index 0 upward and stop at the first missing index. A gap,
            // for example no setting at 1, hides every later setting.
            while (this.RoleEnvironment.TryGetConfigurationSettingValue(
                TraceSwitchKey(configurationSettingIndex++),
                out t))
            {
                // The category text is the name of LogLevel.Off, written straight to
                // System.Diagnostics.Trace, bypassing the switches being built.
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, Strings.FoundATraceSetting, t), LogLevel.Off.ToString());

                // A malformed setting throws here and aborts the whole reset, before any switch is
                // replaced.
                var ts = GetTraceSwitch(t);

                traceSwitches.Add(ts);
            }

            System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, Strings.FoundNumberOfTraceSettings, traceSwitches.Count), LogLevel.Off.ToString());

            return traceSwitches;
        }

        /// <summary>
        /// Retrieves the default <see cref="TraceSwitch"/>.
        /// </summary>
        /// <param name="traceLevel">The default <see cref="LogLevel"/> if none is specified.</param>
        /// <returns>The default <see cref="TraceSwitch"/>.</returns>
        internal TraceSwitch GetDefaultTraceSwitch(LogLevel traceLevel)
        {
            string switchValue;
            TraceSwitch ret;

            if (this.RoleEnvironment.TryGetConfigurationSettingValue(DefaultTraceSwitchKey, out switchValue))
            {
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, Strings.FoundADefaultTraceSetting, switchValue), LogLevel.Off.ToString());
 
                // A bare level such as "Verbose" becomes "*|Verbose", so the default can be given
                // as just a level.
                if (switchValue.Split(TraceDataSeparator).Length == 1)
                {
                    switchValue = string.Format(CultureInfo.InvariantCulture, @"{0}|{1}", TraceSwitchWildcard, switchValue);
                }

                ret = GetTraceSwitch(switchValue);
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, Strings.DidNotFindADefaultTraceSetting, DefaultTraceSwitchKey, traceLevel), LogLevel.Off.ToString());
                ret = new TraceSwitch(TraceSwitchWildcard.ToString(CultureInfo.InvariantCulture), string.Empty, traceLevel);
            }

            return ret;
        }

        /// <summary>
        /// Resets the trace switches when a trace switch configuration setting has changed.
        /// </summary>
        /// <param name="sender">Object calling the event which this handler is subscribed to.</param>
        /// <param name="e">The <see cref="RoleEnvironmentChangedEventArgs"/> instance containing the event data.</param>
        internal void RoleEnvironmentChangedHandler(object sender, RoleEnvironmentChangedEventArgs e)
        {
            // Only changes to settings whose names start with TraceSwitchKeyBase trigger a
            // rebuild. Other setting and topology changes are ignored.
            if (!e.Changes
                .Where(rec => rec is RoleEnvironmentConfigurationSettingChange)
                .Cast<RoleEnvironmentConfigurationSettingChange>()
                .Any(recsc => recsc.ConfigurationSettingName.StartsWith(WindowsAzureTraceSwitchProvider.TraceSwitchKeyBase, StringComparison.Ordinal)))
            {
                return;
            }

            // The rebuild discards every cached resolution, so later GetSwitch calls resolve again
            // against the new configuration.
            this.ResetTraceSwitches(this.defaultTraceLevel);
        }

        /// <summary>
        /// Releases all resources used by this <see cref="WindowsAzureTraceSwitchProvider"/>.
        /// </summary>
        /// <param name="disposing">A <see cref="Boolean"/> value representing that dispose is being called.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // Unsubscribing stops the role environment from calling into a disposed provider
                // and from keeping it alive through the event.
                this.RoleEnvironment.Changed -= this.RoleEnvironmentChangedHandler;
            }

            this.disposed = true;
        }
    }
}
