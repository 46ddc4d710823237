// Stand-in for the Windows Azure role host (Microsoft.WindowsAzure.ServiceRuntime). There is no
// fabric behind it: the hosting code sets whether a role environment is available, its
// configuration settings and its current instance, and changes a setting as the host does:
// Changing is raised while the old value is in place, then the value is set and Changed is raised.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;

namespace Microsoft.WindowsAzure.ServiceRuntime
{
    public static class RoleEnvironment
    {
        private static readonly Dictionary<string, string> settings = new Dictionary<string, string>();

        /// <summary>
        /// Settable here, unlike the SDK, where IsAvailable is read-only and set by the role host.
        /// </summary>
        public static bool IsAvailable { get; set; }

        /// <summary>
        /// Also settable here; the SDK's CurrentRoleInstance is read-only.
        /// </summary>
        public static RoleInstance CurrentRoleInstance { get; set; }

        /// <summary>
        /// The configuration settings, filled by the hosting code.
        /// </summary>
        public static IDictionary<string, string> ConfigurationSettings
        {
            get { return settings; }
        }

        public static event EventHandler<RoleEnvironmentChangingEventArgs> Changing;

        public static string GetConfigurationSettingValue(string configurationSettingName)
        {
            string value;
            if (!IsAvailable || !settings.TryGetValue(configurationSettingName, out value))
            {
                throw new RoleEnvironmentException("Unknown configuration setting: " + configurationSettingName);
            }
            return value;
        }

        public static event EventHandler<RoleEnvironmentChangedEventArgs> Changed;

        public static void ChangeConfigurationSetting(string configurationSettingName, string value)
        {
            var changes = new RoleEnvironmentChange[] { new RoleEnvironmentConfigurationSettingChange(configurationSettingName) };
            var changing = Changing;
            if (changing != null)
            {
                changing(null, new RoleEnvironmentChangingEventArgs(changes));
            }

            settings[configurationSettingName] = value;
            var changed = Changed;
            if (changed != null)
            {
                changed(null, new RoleEnvironmentChangedEventArgs(changes));
            }
        }
    }

    public class RoleEnvironmentException : Exception
    {
        public RoleEnvironmentException(string message) : base(message) { }
    }

    /// <summary>
    /// Lacks the SDK's Cancel property, so a Changing handler here cannot ask for the instance to
    /// be restarted instead of taking the change.
    /// </summary>
    public class RoleEnvironmentChangingEventArgs : EventArgs
    {
        public RoleEnvironmentChangingEventArgs(IList<RoleEnvironmentChange> changes)
        {
            Changes = new ReadOnlyCollection<RoleEnvironmentChange>(changes);
        }

        public ReadOnlyCollection<RoleEnvironmentChange> Changes { get; private set; }
    }

    public class RoleEnvironmentChangedEventArgs : EventArgs
    {
        public RoleEnvironmentChangedEventArgs(IList<RoleEnvironmentChange> changes)
        {
            Changes = new ReadOnlyCollection<RoleEnvironmentChange>(changes);
        }

        public ReadOnlyCollection<RoleEnvironmentChange> Changes { get; private set; }
    }

    public abstract class RoleEnvironmentChange
    {
    }

    public class RoleEnvironmentConfigurationSettingChange : RoleEnvironmentChange
    {
        public RoleEnvironmentConfigurationSettingChange(string configurationSettingName)
        {
            ConfigurationSettingName = configurationSettingName;
        }

        public string ConfigurationSettingName { get; private set; }
    }

    public class RoleInstance
    {
        public RoleInstance(string id, int updateDomain, int faultDomain, Role role,
            IDictionary<string, RoleInstanceEndpoint> instanceEndpoints)
        {
            Id = id;
            UpdateDomain = updateDomain;
            FaultDomain = faultDomain;
            Role = role;
            InstanceEndpoints = instanceEndpoints;
        }

        public string Id { get; private set; }
        public int UpdateDomain { get; private set; }
        public int FaultDomain { get; private set; }
        public Role Role { get; private set; }
        public IDictionary<string, RoleInstanceEndpoint> InstanceEndpoints { get; private set; }
    }

    public class Role
    {
        public Role(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class RoleInstanceEndpoint
    {
        public RoleInstanceEndpoint(IPEndPoint ipEndpoint)
        {
            IPEndpoint = ipEndpoint;
        }

        public IPEndPoint IPEndpoint { get; private set; }
    }
}
