using System.Diagnostics.CodeAnalysis;

namespace IxnoTec.WindowsAzure.Core
{
	public static class ObjectEqualityHelpers
	{
		/// <summary>
		/// Determines whether either of the specified objects is null.
		/// </summary>
		/// <param name="first">The first object to compare.</param>
		/// <param name="second">The second object to compare.</param>
		/// <returns>
		///   <c>true</c> if either is null; otherwise, <c>false</c>.
		/// </returns>
		public static bool EitherIsNull(object first, object second)
		{
			return Equals(first, null) || Equals(second, null);
		}

		/// <summary>
		/// This is true when exactly one argument is null, like an exclusive or of the two null
		/// checks.
		/// </summary>
		public static bool OnlyOneIsNull(object first, object second)
		{
			return (Equals(first, null) && !Equals(second, null)) || (!Equals(first, null) && Equals(second, null));
		}

		/// <summary>
		/// Determines whether the specified objects cannot be compared because at least one is null.
		/// </summary>
		/// <param name="first">The first.</param>
		/// <param name="second">The second.</param>
		/// <param name="result"><c>true</c> if both are null; otherwise, <c>false</c>.</param>
		/// <returns>
		/// True if not equatable, otherwise false
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#", 
			Justification = "There are three outcomes of this method that's why using two booleans is correct. When the return is true the value of the out is used.")]
		public static bool NotEquatable(object first, object second, out bool result)
		{
			if (EitherIsNull(first, second))
			{
				result = !OnlyOneIsNull(first, second);
				return true;
			}

			result = false;
			return false;
		}
	}
}
