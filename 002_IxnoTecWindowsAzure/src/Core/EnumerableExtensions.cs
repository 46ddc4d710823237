using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IxnoTec.WindowsAzure.Properties;

namespace IxnoTec.WindowsAzure.Core
{
	public static class EnumerableExtensions
	{
		public static IEnumerable<TOut> Convert<TIn, TOut>(this IEnumerable<TIn> ts,
			Func<TIn, TOut> conversionFunction)
		{
			Assumes.NotNull(conversionFunction, "conversionFunction");
			return ts.Select(conversionFunction);
		}

		public static bool EnumerableAny<T>(this IEnumerable enumerable, Func<T, bool> predicate)
			where T : class
		{
			// A null predicate gives false without enumerating.
			return predicate != null && enumerable.ToTypedEnumerable<T>().Any(predicate);
		}

		/// <summary>
		/// Items are checked lazily, as enumeration reaches them. A wrong-typed item throws at that
		/// point, after earlier items were already yielded.
		/// </summary>
		public static IEnumerable<T> ToTypedEnumerable<T>(this IEnumerable enumerable)
			where T : class
		{
			foreach(var item in enumerable)
			{
				var typedItem = item as T;
				// A null item also fails the 'as' cast and ends up here. item.GetType() then
				// throws NullReferenceException instead.
				if (typedItem == null)
				{
					throw new ArgumentOutOfRangeException("enumerable", 
						String.Format(
						Strings.AtLeastOneItemIsOfWrongType, item.GetType().FullName, typeof(T).FullName));
				}
				
				yield return typedItem;
			}
		}

		/// <summary>
		/// Performs the specified action on each element of the System.Collection.Generic.IEnumerable`1.
		/// </summary>
		/// <remarks>
		/// Don't do anyting if items or action are null.
		/// </remarks>
		/// <param name="items">An System.Collection.Generic.IEnumerable`1 to perform an action on.</param>
		/// <param name="action">The System.Action to perform on each element of the System.Collection.Generic.IEnumerable`1.</param>
		public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
		{
			if (items == null || action == null)
			{
				return;
			}

			foreach (var item in items)
			{
				action(item);
			}
		}
	}
}
