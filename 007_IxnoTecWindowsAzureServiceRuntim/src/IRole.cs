/*
 * Exposes only the name of the role an instance belongs to.
 */
namespace IxnoTec.WindowsAzure.ServiceRuntime
{
	public interface IRole
	{
		string Name { get; }
	}
}
