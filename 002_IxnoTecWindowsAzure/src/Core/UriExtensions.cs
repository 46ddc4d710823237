/*
 * URI helpers that build a URL-encoded key from the absolute URI, append a relative path with one
 * slash between the parts, and take a child's path relative to a parent folder.
 */
using System;
using System.Web;

namespace IxnoTec.WindowsAzure.Core
{
	public static class UriExtensions
	{
		public const Char Slash = '/'; 
		public static String ExtractUniqueUrlSafeKeyFromUri(this Uri uri)
		{
			if (uri == null)
			{
				throw new ArgumentNullException("uri");
			}

			var encodedUri = HttpUtility.UrlEncode(uri.AbsoluteUri);

			if (encodedUri == null)
			{
				return String.Empty;
			}

			// Replacing the escape marker keeps '%' out of the key; for example "/" encodes to
			// "%2f" and then becomes "A2f".
			return encodedUri.Replace('%', 'A');
		}

		public static Uri Append(this Uri baseUri, string relativePathToAppend)
		{
			if (String.IsNullOrEmpty(relativePathToAppend))
			{
				return baseUri;
			}

			var builder = new UriBuilder(baseUri); 
			// Trimming both sides means "/a/" plus "/b" gives "/a/b", and repeated slashes at the
			// joint are removed as well.
			string path = builder.Path.TrimEnd(Slash);
			relativePathToAppend = relativePathToAppend.TrimStart(Slash);
			builder.Path = path + '/' + relativePathToAppend;
			return builder.Uri;    
		}

		public static String GetFileName(this Uri uri, Uri parentFolderUri)
		{
			if (uri == null)
			{
				throw new ArgumentNullException("uri");
			}

			if (parentFolderUri == null)
			{
				throw new ArgumentNullException("parentFolderUri");
			}

			// Only a leading parent path is removed, so a root parent or a repeat deeper in the path
			// keeps the slashes and names that follow it.
			var diffPath = uri.AbsolutePath.StartsWith(parentFolderUri.AbsolutePath, StringComparison.Ordinal)
				? uri.AbsolutePath.Substring(parentFolderUri.AbsolutePath.Length)
				: uri.AbsolutePath;
			return diffPath.Trim(Slash);
		}
	}
}
