/*
 * Declares the three trace levels, Information, Warning and Error. Each level takes either a plain
 * message or a composite format string with typed arguments: up to four arguments for Information,
 * two for Warning and three for Error.
 */
namespace IxnoTec.WindowsAzure.Core.Diagnostics
{
	/// <summary>
	/// Core trace contract. Messages with arguments are composite format strings.
	/// </summary>
	public interface ITrace
	{
		void Information(string message);
		void Information<TArg>(string message, TArg arg);
		void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);
		void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);
		void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);

		void Warning(string message);
		void Warning<TArg>(string message, TArg arg);
		void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);

		void Error(string message);
		void Error<TArg1>(string message, TArg1 arg);
		void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2);
		void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3);
	}
}
