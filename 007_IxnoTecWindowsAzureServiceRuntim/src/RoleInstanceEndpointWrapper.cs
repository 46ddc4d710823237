/*
 * Wraps one SDK RoleInstanceEndpoint and reads its IPEndpoint on each access instead of copying it
 * at construction.
 */
using System.Net;
using Microsoft.WindowsAzure.ServiceRuntime;

namespace IxnoTec.WindowsAzure.ServiceRuntime
{
	/// <summary>
	/// Adapts the SDK's RoleInstanceEndpoint to IRoleInstanceEndpoint.
	/// </summary>
	public class RoleInstanceEndpointWrapper : IRoleInstanceEndpoint
	{
		private readonly RoleInstanceEndpoint roleInstanceEndpoint;

		/// <summary>
		/// A null endpoint is accepted here and only fails when IPEndpoint is read.
		/// </summary>
		public RoleInstanceEndpointWrapper(RoleInstanceEndpoint roleInstanceEndpoint)
		{
			this.roleInstanceEndpoint = roleInstanceEndpoint;
		}

		public IPEndPoint IPEndpoint
		{
			get { return roleInstanceEndpoint.IPEndpoint; }
		}
	}
}
