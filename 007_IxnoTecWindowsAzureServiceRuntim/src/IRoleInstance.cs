using System.Collections.Generic;

namespace IxnoTec.WindowsAzure.ServiceRuntime
{
	/// <summary>
	/// An instance of a role, as the hosting environment describes it.
	/// </summary>
	public interface IRoleInstance
	{
		string Id { get; }
		int UpdateDomain { get; }
		int FaultDomain { get; }
		IRole Role { get; }
		IDictionary<string, IRoleInstanceEndpoint> InstanceEndpoints { get; }
	}
}
