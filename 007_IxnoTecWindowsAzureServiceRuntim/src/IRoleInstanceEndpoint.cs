/*
 * Exposes the IP address and port of one role instance endpoint.
 */
using System.Net;

namespace IxnoTec.WindowsAzure.ServiceRuntime
{
	public interface IRoleInstanceEndpoint
	{
		IPEndPoint IPEndpoint { get; }
	}
}
