using System.Text.RegularExpressions;

namespace WelsaDex
{
    public static class XmlUtils
    {
        /// <summary>
        /// Removes the characters that XML 1.0 does not allow.
        /// </summary>
        public static string Cleanup(string text)
        {
            return Regex.Replace(text, @"[^\u0009\u000A\u000D\u0020-\uD7FF\uE000-\uFFFD\uD800-\uDBFF\uDC00-\uDFFF]", string.Empty);
        }
    }
}
