namespace IxnoTec.WindowsAzure.Core.Diagnostics
{
	/// <summary>
	/// Reports errors as a composite format string and its arguments.
	/// </summary>
	public interface ITraceErrorArguments
	{
		void Error(string message, params object[] args);
	}
}
