/*
 * Maps component switch names to TraceSwitch levels read from the role's configuration settings,
 * and rebuilds the map when those settings change. ResetTraceSwitches reads an optional default
 * setting and a numbered series of switch settings. GetTraceSwitch parses each of them from
 * 'name|level|description' text, and they are stored as wildcard regex patterns. GetSwitch matches
 * a requested name against those patterns under a shared lock, prefers the longest configured
 * name, and caches the result per name. The Changed subscription made on the first reset triggers
 * a full reload whenever a setting under TraceSwitchKeyBase changes, and Dispose removes that
 * subscription.
 */
namespace IxnoTec.WindowsAzure.Diagnostics
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Microsoft.WindowsAzure.Diagnostics;
    using IxnoTec.WindowsAzure.ServiceRuntime;
    using IxnoTec.WindowsAzure.Properties;
    using IxnoTec.WindowsAzure.Utils;

    /// <summary>
    /// This provider reads a role instance's switches for traces in 
    /// Windows Azure and allows for run-time change of the switches.
    /// </summary>
    public class WindowsAzureTraceSwitchProvider : ITraceSwitchProvider, IDisposable
    {
        /// <summary>
        /// Prefix of every setting this provider reads, built from the type's full name; the change
        /// handler reloads when any changed setting starts with it, which includes the Default key.
        /// </summary>
        public static readonly string TraceSwitchKeyBase = typeof(WindowsAzureTraceSwitchProvider).FullName + ".Setting.";

        /// <summary>
        /// Setting read by GetDefaultTraceSwitch; its value may be a bare level, such as 'Verbose',
        /// or full switch data.
        /// </summary>
        public static readonly string DefaultTraceSwitchKey = TraceSwitchKeyBase + "Default";

        /// <summary>
        /// Stands for any run of characters in a switch name; CleanRegexPattern turns it into a
        /// lazy regex wildcard, and the default switch is named with it alone.
        /// </summary>
        public const char TraceSwitchWildCard = '*';

        /// <summary>
        /// Splits switch data into two or three parts: name, level and optional description.
        /// </summary>
        public const char TraceDataSeparator = '|';

        /// <summary>
        /// Splits a part into an explicit key and its value, as in 's:MyApp.*'.
        /// </summary>
        public const char KeyValueSeparator = ':';

        private TraceSwitch defaultTraceSwitch;

        /// <summary>
        /// Kept so that a reload from the change handler uses the level passed to the constructor.
        /// </summary>
        private TraceLevel defaultTraceLevel;
        /// <summary>
        /// Cache from the exact requested switch name to the resolved switch; it is seeded with the
        /// configured switches and extended by GetSwitch.
        /// </summary>
        private IDictionary<string, TraceSwitch> traceSwitches;
        /// <summary>
        /// Regex pattern made by CleanRegexPattern, mapped to its switch; after a reset it always
        /// holds the default '*' pattern.
        /// </summary>
        private IDictionary<string, TraceSwitch> configuredPatterns;
        /// <summary>
        /// Guards the collections and the default switch, which a reload replaces while GetSwitch
        /// may be reading them.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Set on the first reset and then kept; settings are read and Changed is subscribed
        /// through it.
        /// </summary>
        internal IRoleEnvironment RoleEnvironment;

        /// <summary>
        /// Builds the key of a numbered switch setting; for example, index 2 gives
        /// TraceSwitchKeyBase followed by '2', so the key ends in '.Setting.2'.
        /// </summary>
        public static string TraceSwitchKey(int index)
        {
            if (index < 0) throw new ArgumentOutOfRangeException("index", index, Strings.HasToBeZeroOrMore);

            return TraceSwitchKeyBase + index.ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureTraceSwitchProvider"/> class.
        /// </summary>
        /// <param name="defaultTraceLevel">The default trace level (optional, default: TraceLevel.Warning).</param>
        public WindowsAzureTraceSwitchProvider(TraceLevel defaultTraceLevel = TraceLevel.Warning)
            : this(roleEnvironment: null, defaultTraceLevel: defaultTraceLevel)
        { }

        /// <summary>
        /// A null environment makes the first reset wrap the real role environment.
        /// </summary>
        public WindowsAzureTraceSwitchProvider(IRoleEnvironment roleEnvironment, TraceLevel defaultTraceLevel = TraceLevel.Warning)
        {
            ResetTraceSwitches(roleEnvironment, defaultTraceLevel);
        }

        /// <summary>
        /// Subscribes to the Changed event only on the first call, so later reloads from the
        /// handler never add a second subscription. The passed environment is used only on that
        /// first call.
        /// </summary>
        internal void ResetTraceSwitches(IRoleEnvironment roleEnvironment, TraceLevel defaultTraceLevel)
        {
            if (RoleEnvironment == null)
            {
                RoleEnvironment = roleEnvironment ?? new ServiceRuntime.RoleEnvironment.WrappedRoleEnvironment();
                RoleEnvironment.Changed += new EventHandler<Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironmentChangedEventArgs>(RoleEnvironmentChangedHandler);
            }

            // The configuration is read before the switches are replaced, so a malformed setting
            // throws here and leaves them in place.
            var defaultTraceSwitch = GetDefaultTraceSwitch(defaultTraceLevel);
            var traceSwitches = GetConfiguredTraceSwitches();

            // The switches are replaced under the lock GetSwitch takes.
            lock (syncRoot)
            {
                // Every reload starts from empty collections, so switches removed from config and
                // names cached by earlier GetSwitch calls are dropped.
                this.defaultTraceLevel = defaultTraceLevel;
                configuredPatterns = new Dictionary<string, TraceSwitch>();
                this.traceSwitches = new Dictionary<string, TraceSwitch>();

                // Set default indiscriminate TraceSwitch

                this.defaultTraceSwitch = new TraceSwitch(
                    TraceSwitchWildCard.ToString(),
                    defaultTraceSwitch.Description,
                    defaultTraceSwitch.Level.ToString());

                // The default switch is renamed to '*' just above, so only the description and
                // level of the default setting survive. It is registered as pattern '.*?', which
                // matches every switch name.
                configuredPatterns.Clear();
                configuredPatterns.Add(
                    CleanRegexPattern(this.defaultTraceSwitch.DisplayName),
                    this.defaultTraceSwitch);

                this.traceSwitches.Clear();
                foreach (var ts in traceSwitches)
                {
                    // Dictionary.Add throws on a duplicate key. Two configured switches with the
                    // same name, or one named '*' colliding with the default, make the reload fail
                    // with an ArgumentException.
                    configuredPatterns.Add(CleanRegexPattern(ts.DisplayName), ts);
                    // Seeding the cache lets an exact-name request return its configured switch
                    // without regex matching.
                    this.traceSwitches.Add(ts.DisplayName, ts);
                }
            }
        }

        internal IEnumerable<TraceSwitch> GetConfiguredTraceSwitches()
        {
            var tmpTraceSwitches = new List<TraceSwitch>();

            string traceSwitchData;
            var i = 0;
            // Reads settings '.Setting.0', '.Setting.1' and so on until the first missing index;
            // with settings 0, 1 and 3 present, only 0 and 1 are read. Each value is parsed at
            // once, so one malformed entry throws out of the whole scan.
            while (RoleEnvironment.TryGetConfigurationSettingValue(TraceSwitchKey(i++), out traceSwitchData))
            {
                Trace.WriteLine("Found a trace setting in Windows Azure config with the value: '{0}'".F(traceSwitchData), TraceLevel.Verbose.ToString());

                var traceSwitch = GetTraceSwitch(traceSwitchData);

                tmpTraceSwitches.Add(traceSwitch);
            }

            Trace.WriteLine("Found a total of {0} trace settings in Windows Azure config.".F(tmpTraceSwitches.Count), TraceLevel.Verbose.ToString());

            return tmpTraceSwitches;
        }

        internal TraceSwitch GetDefaultTraceSwitch(TraceLevel defaultTraceLevel)
        {
            string defaultTraceSwitchData;
            if (RoleEnvironment.TryGetConfigurationSettingValue(DefaultTraceSwitchKey, out defaultTraceSwitchData))
            {
                Trace.WriteLine("Found a default trace setting in Windows Azure config with the value: '{0}'".F(defaultTraceSwitchData), TraceLevel.Verbose.ToString());
                // A value without '|' is taken as a bare level: 'Verbose' becomes '*|Verbose',
                // which parses to name '*' and level 'Verbose'.
                if (defaultTraceSwitchData.Split(TraceDataSeparator).Length == 1)
                {
                    defaultTraceSwitchData = string.Format("{0}{1}{2}", TraceSwitchWildCard, TraceDataSeparator, defaultTraceSwitchData);
                }

                return GetTraceSwitch(defaultTraceSwitchData);
            }
            else
            {
                Trace.WriteLine("Did not find a default trace setting '{0}' in Windows Azure config. Using default trace level {1} all over.".F(DefaultTraceSwitchKey, defaultTraceLevel), TraceLevel.Verbose.ToString());
                // Without a Default setting, the constructor's level applies to every name that no
                // configured pattern matches.
                return new TraceSwitch(TraceSwitchWildCard.ToString(), null)
                {
                    Level = defaultTraceLevel
                };
            }
        }

        /// <summary>
        /// Parses positional or keyed parts. For example, 'MyApp.Data|Verbose|Data layer' gives
        /// name 'MyApp.Data', level 'Verbose' and description 'Data layer'; 's:MyApp.*|t:Error'
        /// uses explicit keys instead.
        /// </summary>
        internal static TraceSwitch GetTraceSwitch(string traceSwitchData)
        {
            if (string.IsNullOrEmpty(traceSwitchData)) throw new ArgumentNullException("traceSwitchData", Strings.TraceSwitchDataCannotBeNullOrEmpty);

            string name = null;
            string description = null;
            string traceLevel = null;

            var traceSwitchDataParts = traceSwitchData.Split(TraceDataSeparator);
            // Fewer than two or more than three '|' parts cannot carry both a name and a level.
            if (traceSwitchDataParts.Length < 2 || traceSwitchDataParts.Length > 3)
            {
                throw new ArgumentException(string.Format("Unable to parse the configured switch data: <{0}>", traceSwitchData));
            }

            var i = 0;
            string[] keys = { "switch", "tracelevel", "description" };
            foreach (var traceSwitchDataPart in traceSwitchDataParts.Select(tsdp => tsdp.Split(KeyValueSeparator)))
            {
                var traceSwitchDataPartParts = traceSwitchDataPart;
                // A part without ':' takes its key from its position: the first bare part is the
                // name, the second the level and the third the description, whatever keys the
                // earlier parts used.
                if (traceSwitchDataPartParts.Length == 1)
                {
                    traceSwitchDataPartParts = new[]
                    {
                        keys[i],
                        traceSwitchDataPartParts[0]
                    };
                }

                // Keys are case-insensitive and accept one-letter short forms; any other key
                // throws. If a value itself contains ':', only its text up to the next ':' is
                // kept.
                switch (traceSwitchDataPartParts[0].ToLower())
                {
                    case "switch":
                    case "s":
                        name = traceSwitchDataPartParts[1];
                        break;
                    case "tracelevel":
                    case "t":
                        traceLevel = traceSwitchDataPartParts[1];
                        break;
                    case "description":
                    case "d":
                        description = traceSwitchDataPartParts[1];
                        break;
                    default:
                        throw new ArgumentException("The data read from config has to have the format 'switch:{switch}|tracelevel:{tracelevel}[|description:{description}]'");
                }

                i++;
            }

            if (traceLevel == "Information") traceLevel = TraceLevel.Info.ToString(); // We generously overlook this one since TraceLevel.Information does not exist, but maybe it ought to.
            // A later part with the same key overwrites an earlier one; the name and the level
            // must end up non-empty.
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("The data read from config does not contain the data for 'switch'.");
            if (string.IsNullOrEmpty(traceLevel)) throw new ArgumentException("The data read from config does not contain the data for 'tracelevel'.");

            return new TraceSwitch(name, description, traceLevel);
        }

        internal void RoleEnvironmentChangedHandler(object sender, Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironmentChangedEventArgs e)
        {
            // Only configuration setting changes are checked. A reload happens when any changed
            // setting name starts with TraceSwitchKeyBase, which covers both the numbered settings
            // and Default.
            if (
                e.Changes
                .Where(rec => rec is Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironmentConfigurationSettingChange)
                .Cast<Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironmentConfigurationSettingChange>()
                .Any(recsc => recsc.ConfigurationSettingName.StartsWith(TraceSwitchKeyBase)))
            {
                // Reloads with the level given at construction; the stored environment stays in
                // use.
                ResetTraceSwitches(null, defaultTraceLevel);
            }
        }

        public void Dispose()
        {
            // A new delegate for the same instance and method compares equal to the subscribed
            // one, so this removes that subscription.
            RoleEnvironment.Changed -= new EventHandler<Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironmentChangedEventArgs>(RoleEnvironmentChangedHandler);
        }

        /// <summary>
        /// Retrieves the <see cref="TraceSwitch"/> of an <see cref="ITraceSwitchable"/> object to determine the
        /// level at which the object should trace.
        /// </summary>
        /// <param name="traceSwitchable">
        /// The object to represent by the returned <see cref="TraceSwitch"/>.
        /// </param>
        public TraceSwitch GetSwitch(ITraceSwitchable traceSwitchable)
        {
            // Uses the same lock as a reload, so a lookup sees either the old or the new
            // collections, and its cache write cannot race another lookup.
            lock (syncRoot)
            {
                // quick cached response check for previously used trace switches
                if (traceSwitches.ContainsKey(traceSwitchable.Switch))
                {
                    return traceSwitches[traceSwitchable.Switch];
                }

                // if not previously queried/returned switch, attempt to match against the configured
                // patterns; the longest, most specific name wins
                var tmpTraceSwitch =
                    (from kvp in configuredPatterns
                     where Regex.IsMatch(traceSwitchable.Switch, kvp.Key)
                     select kvp.Value)
                    .OrderByDescending(ts => ts.DisplayName.Length)
                    .FirstOrDefault();

                // Patterns are not anchored, so 'Data' also matches 'MyApp.Data.Sql'. For example,
                // with 'MyApp.*' and 'MyApp.Data.*' configured, the request 'MyApp.Data.Sql'
                // matches both plus the default '*', and 'MyApp.Data.*' wins as the longest name.
                // The chosen switch is cached under the requested name, so later calls skip
                // matching until the next reload.
                if (tmpTraceSwitch == null)
                {
                    // assign default switch
                    tmpTraceSwitch = defaultTraceSwitch;
                }

                // cached recently queried switch/level
                traceSwitches.Add(traceSwitchable.Switch, tmpTraceSwitch);

                // return accurate switch mapping
                return tmpTraceSwitch;
            }
        }

        /// <summary>
        /// Escapes '.' and turns each '*' into '.*?', so 'MyApp.*' becomes 'MyApp\..*?'. Null or
        /// empty input is returned unchanged, and other regex characters pass through as they are.
        /// </summary>
        internal static string CleanRegexPattern(string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return pattern;
            }

            // escape the dots and turn the wild card into a lazy regex wild card
            var ret = new StringBuilder((int)(pattern.Length * 1.5) + 3);
            foreach (var c in pattern)
            {
                switch (c)
                {
                    case '.':
                        ret.Append("\\.");
                        break;
                    case '*':
                        ret.Append(".*?");
                        break;
                    default:
                        ret.Append(c);
                        break;
                }
            }

            return ret.ToString();
        }
    }
}
