/*
 * String helpers that join URL segments and take the path, root or absolute form of a site URL,
 * plus one that swaps a Uri's scheme. The string overloads parse with new Uri and pass the result
 * to the Uri overloads, so malformed input throws from the constructor. Combine joins exactly two
 * segments with one slash between them. RelativeCombine joins any number of relative segments,
 * logs invalid ones and skips them instead of failing.
 */
using WelsaDex.Diagnostics;
using System;
using System.Text;
using System.Web;

namespace WelsaDex
{
    public static class UriUtils
    {
        /// <summary>
        /// Only forward slashes are trimmed; backslashes are kept.
        /// </summary>
        private static readonly char[] combiners = new[] { '/' };

        public static string Combine(string urlSegment1, string urlSegment2)
        {
            Errors.AssertNotNull(urlSegment1, "urlSegment1");
            Errors.AssertNotNull(urlSegment2, "urlSegment2");

            // An empty first segment yields a root-relative path, so ("", "//a") gives "/a".
            if (urlSegment1.Length == 0)
            {
                return "/" + urlSegment2.TrimStart(combiners);
            }
            else if (urlSegment2.Length == 0)
            {
                // An empty second segment only gets a slash appended, so ("x", "") gives "x/".
                return urlSegment1 + "/";
            }
            else
            {
                // All trailing slashes of the first segment and all leading slashes of the second
                // collapse to one, so ("a/", "/b") gives "a/b".
                return urlSegment1.TrimEnd(combiners) + "/" + urlSegment2.TrimStart(combiners);
            }
        }

        public static string GetAbsoluteUrlForSite(string anySiteUrl, string rootRelativeUrl)
        {
            Errors.AssertNotNullNorWhiteSpace(anySiteUrl, "anySiteUrl");
            Errors.AssertNotNullNorWhiteSpace(rootRelativeUrl, "rootRelativeUrl");

            return GetAbsoluteUrlForSite(new Uri(anySiteUrl), rootRelativeUrl);
        }

        public static string GetAbsoluteUrlForSite(Uri anySiteUri, string rootRelativeUrl)
        {
            Errors.AssertNotNull(anySiteUri, "anySiteUri");
            Errors.AssertNotNull(rootRelativeUrl, "rootRelativeUrl");

            return new Uri(anySiteUri, rootRelativeUrl).ToString();
        }

        public static string GetPath(string url)
        {
            Errors.AssertNotNull(url, "url");

            return GetPath(new Uri(url));
        }

        public static string GetPath(Uri uri)
        {
            Errors.AssertNotNull(uri, "uri");

            // AbsolutePath leaves out the query and the fragment.
            return uri.AbsolutePath;
        }

        public static string GetRoot(string anySiteUrl)
        {
            Errors.AssertNotNullNorWhiteSpace(anySiteUrl, "anySiteUrl");

            return GetRoot(new Uri(anySiteUrl));
        }

        public static string GetRoot(Uri anySiteUri)
        {
            Errors.AssertNotNull(anySiteUri, "anySiteUri");

            StringBuilder sb = new StringBuilder();
            sb.Append(anySiteUri.Scheme);
            sb.Append("://");
            sb.Append(anySiteUri.Host);

            // The port is written only when it differs from the default of http or https. For any
            // other scheme it is never written.
            if ((String.Equals(anySiteUri.Scheme, Uri.UriSchemeHttp, StringComparison.InvariantCultureIgnoreCase) && anySiteUri.Port != 80)
             || (String.Equals(anySiteUri.Scheme, Uri.UriSchemeHttps, StringComparison.InvariantCultureIgnoreCase) && anySiteUri.Port != 443))
            {
                sb.Append(":");
                sb.Append(anySiteUri.Port);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Combine any {urlSegments}, trimming corresponding '/'s from both ends of omitting any empty or whitespace segments.
        /// Use these for relative URIs.
        /// </summary>
        public static string RelativeCombine(params string[] segments)
        {
            if (!Utils.HasData(segments))
            {
                return string.Empty;
            }

            var uriBuilder = new StringBuilder("");
            foreach (var segment in segments)
            {
                if (!string.IsNullOrWhiteSpace(segment))
                {
                    // Each segment loses its edge slashes, is checked as a relative URI and gets
                    // one trailing slash, so ["/a/", "b"] builds "a/b/" before the final trim.
                    if (Uri.TryCreate(segment.Trim(combiners), UriKind.Relative, out var relativeUri))
                    {
                        uriBuilder.Append(VirtualPathUtility.AppendTrailingSlash(relativeUri.ToString()));
                    }
                    else
                    {
                        Log.Warning("RelativeCombine segment is invalid: {segment}", segment.Trim(combiners));
                    }
                }
            }

            // The final trim removes the slash left by the last segment. The result is empty if
            // every segment was skipped.
            return uriBuilder.ToString().Trim(combiners);
        }

        public static Uri ChangeScheme(Uri absoluteUri, string scheme, bool shouldOverwriteDefaultPort = true)
        {
            Errors.AssertNotNull(absoluteUri, "absoluteUri");
            Errors.Assert(absoluteUri.IsAbsoluteUri, "IsAbsoluteUri");
            Errors.AssertNotNullNorWhiteSpace(scheme, "scheme");

            var uriBuilder = new UriBuilder(absoluteUri) { Scheme = scheme };
            if (absoluteUri.IsDefaultPort && shouldOverwriteDefaultPort)
            {
                uriBuilder.Port = -1;
            }

            return uriBuilder.Uri;
        }
    }
}
