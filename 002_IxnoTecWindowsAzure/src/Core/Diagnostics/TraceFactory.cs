/*
 * Returns a new DefaultTrace on every get, so no instance is shared.
 */
namespace IxnoTec.WindowsAzure.Core.Diagnostics
{
	public static class TraceFactory
	{
		public static ITrace CreateDefaultTrace
		{
			get { return new DefaultTrace(); }
		}
	}
}
