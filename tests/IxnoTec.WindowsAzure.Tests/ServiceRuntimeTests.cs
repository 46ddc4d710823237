/*
 * Reads role data through the wrappers RoleEnvironmentWrapper and RoleInstanceWrapper and checks
 * DefaultTraceErrorArguments. The class inherits RoleEnvironmentTestBase, so each test starts with
 * an available environment and no settings. Each test writes its values straight to
 * RoleEnvironment's static members and then observes them through the wrapper.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using IxnoTec.WindowsAzure.ServiceRuntime;
using IxnoTec.WindowsAzure.ServiceRuntime.Diagnostics;
using Microsoft.WindowsAzure.ServiceRuntime;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class ServiceRuntimeTests : RoleEnvironmentTestBase
    {
        [Fact]
        public void RoleEnvironmentWrapperReadsSettingsAndPassesChangingOn()
        {
            // Settings written directly into the dictionary are visible to the wrapper without any
            // change event.
            RoleEnvironment.ConfigurationSettings["Setting"] = "value";
            var roleEnvironment = new RoleEnvironmentWrapper();
            string value;

            Assert.True(roleEnvironment.IsAvailable);
            Assert.True(roleEnvironment.TryGetConfigurationSettingValue("Setting", out value));
            Assert.Equal("value", value);
            // A missing key returns false and sets value to null.
            Assert.False(roleEnvironment.TryGetConfigurationSettingValue("Missing", out value));
            Assert.Null(value);

            var changed = new List<string>();
            // Records the name of the first change in each event, which is enough because each
            // change here touches one setting.
            System.EventHandler<RoleEnvironmentChangingEventArgs> handler = (sender, e) =>
                changed.Add(((RoleEnvironmentConfigurationSettingChange)e.Changes[0]).ConfigurationSettingName);
            roleEnvironment.Changing += handler;
            RoleEnvironment.ChangeConfigurationSetting("Setting", "new value");
            // After unsubscribing, the "Other" change must not reach the handler, so changed holds
            // only "Setting"; the wrapper forwards both add and remove.
            roleEnvironment.Changing -= handler;
            RoleEnvironment.ChangeConfigurationSetting("Other", "value");
            Assert.Equal(new[] { "Setting" }, changed);

            // When the environment is unavailable, lookup fails even though "Setting" is still
            // stored.
            RoleEnvironment.IsAvailable = false;
            Assert.False(roleEnvironment.IsAvailable);
            Assert.False(roleEnvironment.TryGetConfigurationSettingValue("Setting", out value));
        }

        [Fact]
        public void RoleInstanceWrapperDescribesTheCurrentInstance()
        {
            // The arguments are id, update domain 1, fault domain 2, role and named endpoints,
            // matching the values asserted below.
            RoleEnvironment.CurrentRoleInstance = new RoleInstance("web_IN_0", 1, 2, new Role("web"),
                new Dictionary<string, RoleInstanceEndpoint>
                {
                    { "http", new RoleInstanceEndpoint(new IPEndPoint(IPAddress.Loopback, 80)) },
                    { "admin", new RoleInstanceEndpoint(new IPEndPoint(IPAddress.Loopback, 8080)) }
                });

            // Reads go through IRoleInstance, and the endpoint dictionary comes through with both
            // entries and their ports.
            IRoleInstance instance = new RoleInstanceWrapper(RoleEnvironment.CurrentRoleInstance);

            Assert.Equal("web_IN_0", instance.Id);
            Assert.Equal(1, instance.UpdateDomain);
            Assert.Equal(2, instance.FaultDomain);
            Assert.Equal("web", instance.Role.Name);
            Assert.Equal(2, instance.InstanceEndpoints.Count);
            Assert.Equal(80, instance.InstanceEndpoints["http"].IPEndpoint.Port);
            Assert.Equal(8080, instance.InstanceEndpoints["admin"].IPEndpoint.Port);
        }

        [Fact]
        public void DefaultTraceErrorArgumentsWritesAnErrorEvent()
        {
            using (var listener = new CollectingListener())
            {
                // The composite format is filled before writing, so the listener sees one Error
                // event with "failed 1 of 2".
                new DefaultTraceErrorArguments().Error("failed {0} of {1}", 1, 2);

                Assert.Equal(TraceEventType.Error, Assert.Single(listener.Events));
                Assert.Equal(new[] { "failed 1 of 2" }, listener.Lines);
            }
        }
    }
}
