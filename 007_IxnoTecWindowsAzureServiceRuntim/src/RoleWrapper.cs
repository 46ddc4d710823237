using Microsoft.WindowsAzure.ServiceRuntime;

namespace IxnoTec.WindowsAzure.ServiceRuntime
{
	/// <summary>
	/// Adapts the SDK's Role to IRole.
	/// </summary>
	public class RoleWrapper : IRole
	{
		private readonly Role role;

		public RoleWrapper(Role role)
		{
			this.role = role;
		}

		public string Name
		{
			get { return role.Name; }
		}
	}
}
