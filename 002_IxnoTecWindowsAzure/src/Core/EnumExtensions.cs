/*
 * Parses the object's ToString() text as a member name of enum T, case-sensitively, and throws on
 * null.
 */
using System;

namespace IxnoTec.WindowsAzure.Core
{
	public static class EnumExtensions
	{
		public static T ToEnum<T>(this object enumerableInstance)
		{
			if (enumerableInstance == null)
			{
				throw new ArgumentNullException("enumerableInstance");
			}
			return (T)Enum.Parse(typeof(T), enumerableInstance.ToString());
		}
	}
}
