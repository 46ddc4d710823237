namespace IxnoTec.WindowsAzure.Utils
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using IxnoTec.WindowsAzure.Properties;

    /// <summary>
    /// Extends <see cref="IEnumerable{T}"/> and <see cref="IEnumerable"/>.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Takes a list of items of one type and transforms it into a list
        /// of items from a different type using the specified conversion function.
        /// </summary>
        /// <typeparam name="T">Type of list to convert from.</typeparam>
        /// <typeparam name="U">Type of list to convert into.</typeparam>
        /// <param name="ts">List of items to convert.</param>
        /// <param name="conversionFunction">Conversion function to use for each item.</param>
        /// <returns>List of converted items.</returns>
        public static IEnumerable<U> ConvertList<T, U>(this IEnumerable<T> ts, Func<T, U> conversionFunction)
        {
            // Deferred query: conversionFunction runs once per item each time the result is
            // enumerated, not when this method is called.
            return
                from T t in ts
                select conversionFunction(t);
        }

        /// <summary>
        /// Determines whether any element of a sequence satisfies a condition.
        /// </summary>
        /// <typeparam name="T">The type of the elements of source.</typeparam>
        /// <param name="enumerable">An System.Collections.IEnumerable to check for the predicate.</param>
        /// <param name="predicate">A function to test each element for a condition.</param>
        /// <returns>true if any elements in the source sequence pass the test in the specified predicate; otherwise, false.</returns>
        public static bool EnumerableAny<T>(this IEnumerable enumerable, Func<T, bool> predicate) where T : class
        {
            // Any stops at the first match, so items after it are never cast and a wrong-typed
            // item there does not throw.
            return enumerable.ToTypedEnumerable<T>().Any(predicate);
        }

        /// <summary>
        /// Returns an <see cref="IEnumerable{T}"/> that is type-converting.
        /// </summary>
        /// <typeparam name="T">The type to convert the items to.</typeparam>
        /// <param name="enumerable">The collection of items to convert.</param>
        /// <returns>A new collection of the converted items.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if an item in the collection to be converted does not support conversion because its type does not extend 
        /// or implement <typeparamref name="T"/>.
        /// </exception>
        public static IEnumerable<T> ToTypedEnumerable<T>(this IEnumerable enumerable) where T : class
        {
            // A null collection yields an empty sequence instead of throwing.
            if (enumerable != null)
            {
                foreach (object item in enumerable)
                {
                    // The as cast keeps reference identity; no conversion operators are applied,
                    // only the item's own type and its bases or interfaces.
                    T doubleCastItem = item as T;

                    if (doubleCastItem == null)
                    {
                        // Because this is an iterator, the exception is thrown while enumerating,
                        // at the offending item, after earlier items were already yielded.
                        throw new ArgumentOutOfRangeException(
                            "enumerable",
                            StringExtensions.FormatInvariant(Strings.AtLeastOneItemIsOfWrongType, item.GetType().FullName, typeof(T).FullName));
                    }

                    yield return doubleCastItem;
                }
            }

            yield break;
        }

        /// <summary>
        /// Lazy: action runs only as the result is enumerated, once per item per enumeration;
        /// calling this without enumerating does nothing.
        /// </summary>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
            {
                // The action runs before the item is yielded, so the consumer sees each item after
                // its side effect.
                action(item);
                yield return item;
            }

            yield break;
        }
    }
}
