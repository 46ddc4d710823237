/*
 * Shared plumbing for the tests. CollectingListener adds itself to Trace.Listeners when
 * constructed and removes itself on Dispose, so a using block captures exactly the trace output
 * written inside it. RoleEnvironmentTestBase resets RoleEnvironment before and after each test. It
 * also writes trace switch settings under the keys that WindowsAzureTraceSwitchProvider builds.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Xunit;

// The stand-in role environment, the crash dump record and the trace listeners are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxnoTec.WindowsAzure.Tests
{
    /// <summary>
    /// Collects what reaches the trace listeners while it is attached.
    /// </summary>
    internal sealed class CollectingListener : TraceListener
    {
        /// <summary>
        /// Lines gets every message from every write path; Events gets an entry only from
        /// TraceEvent, so Write and WriteLine add a line without an event.
        /// </summary>
        public readonly List<string> Lines = new List<string>();
        public readonly List<TraceEventType> Events = new List<TraceEventType>();

        public CollectingListener()
        {
            // Capture begins at construction; listeners already registered stay attached and keep
            // receiving output too.
            Trace.Listeners.Add(this);
        }

        public override void Write(string message)
        {
            Lines.Add(message);
        }

        public override void WriteLine(string message)
        {
            Lines.Add(message);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            Events.Add(eventType);
            Lines.Add(message);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            // The arguments are formatted before delegating, so Lines holds the final text, for
            // example "failed {0} of {1}" with 1, 2 becomes "failed 1 of 2"; with null args the
            // format string is kept unchanged.
            TraceEvent(eventCache, source, eventType, id, args == null ? format : string.Format(format, args));
        }

        protected override void Dispose(bool disposing)
        {
            // Without removal the listener would stay registered and keep collecting output from
            // later tests.
            Trace.Listeners.Remove(this);
            base.Dispose(disposing);
        }
    }
}

namespace IxnoTec.WindowsAzure.Tests
{
    using System;
    using IxnoTec.WindowsAzure.Diagnostics;
    using Microsoft.WindowsAzure.ServiceRuntime;

    /// <summary>
    /// Gives each test an available stand-in role environment with no settings, and clears it after.
    /// </summary>
    public abstract class RoleEnvironmentTestBase : IDisposable
    {
        protected RoleEnvironmentTestBase()
        {
            // Each test begins with an available environment and an empty settings dictionary.
            RoleEnvironment.IsAvailable = true;
            RoleEnvironment.ConfigurationSettings.Clear();
        }

        protected static void DefaultSetting(string value)
        {
            // Writes under the provider's default-level key, which applies to switches no numbered
            // setting matches.
            RoleEnvironment.ConfigurationSettings[WindowsAzureTraceSwitchProvider.DefaultTraceSwitchKey] = value;
        }

        protected static void Setting(int index, string value)
        {
            // Numbered settings live under TraceSwitchKey(index), and the provider reads them
            // starting from index 0.
            RoleEnvironment.ConfigurationSettings[WindowsAzureTraceSwitchProvider.TraceSwitchKey(index)] = value;
        }

        protected static void ChangeSetting(string configurationSettingName, string value)
        {
            // Unlike Setting, this goes through the change path, so Changing subscribers run and
            // may reload.
            RoleEnvironment.ChangeConfigurationSetting(configurationSettingName, value);
        }

        public void Dispose()
        {
            // Leaves the environment unavailable and empty, so no settings leak into the next
            // test.
            RoleEnvironment.IsAvailable = false;
            RoleEnvironment.ConfigurationSettings.Clear();
        }
    }
}
