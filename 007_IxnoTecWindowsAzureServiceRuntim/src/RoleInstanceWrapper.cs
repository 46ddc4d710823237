/*
 * Adapts a service runtime role instance to IRoleInstance by forwarding its simple properties and
 * wrapping related objects. Role and InstanceEndpoints build fresh wrappers on every read instead
 * of caching them.
 */
using System.Collections.Generic;

using IxnoTec.WindowsAzure.Core;
using Microsoft.WindowsAzure.ServiceRuntime;
using RoleInstance = Microsoft.WindowsAzure.ServiceRuntime.RoleInstance;

namespace IxnoTec.WindowsAzure.ServiceRuntime
{
	public class RoleInstanceWrapper : IRoleInstance
	{
		private readonly RoleInstance roleInstance;

		public RoleInstanceWrapper(RoleInstance roleInstance)
		{
			this.roleInstance = roleInstance;
		}

		public string Id
		{
			get { return roleInstance.Id; }
		}

		public int UpdateDomain
		{
			get { return roleInstance.UpdateDomain; }
		}

		public int FaultDomain
		{
			get { return roleInstance.FaultDomain; }
		}

		public IRole Role
		{
			// Each access creates a new RoleWrapper, so two reads return distinct objects.
			get { return new RoleWrapper(roleInstance.Role); }
		}

		public IDictionary<string, IRoleInstanceEndpoint> InstanceEndpoints
		{
			get
			{
				// Builds a new dictionary on each read, keyed by the same endpoint names, with
				// each value wrapped. Adding or removing entries in the result does not change the
				// underlying instance.
				var roleInstanceEndpoints = new Dictionary<string, IRoleInstanceEndpoint>();
				roleInstance.InstanceEndpoints.ForEach(keyValuePair =>
					                                       {
						                                       roleInstanceEndpoints. Add(
								                                       keyValuePair.Key,
								                                       new RoleInstanceEndpointWrapper(
										                                       keyValuePair.Value));
					                                       });
				return roleInstanceEndpoints;
			}
		}
	}
}
