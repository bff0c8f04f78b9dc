using WelsaDex.Diagnostics;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace WelsaDex
{
    public class InternetEmailAddressHelper
    {
        // This regular expression comes from http://www.regular-expressions.info/email.html.  It wasn't without
        // its faults but I don't have time to look for something better.
        // Audited with http://www.regexr.com/
        //
        // Here's a breakdown of the regular expression:
        //
        //     - ^     no extra chracters at the beginning
        //     - (?(") The whole local part is enclosed in quotes
        //       - (".+?(?<!\\)"@) .. it would be good to instead leave this as "?, but my current .net version can't work with that expression,
        //           it hits overflow problems so I had to use the +? non-greedy version instead.
        //     - or it's not enclosed in quotes:
        //       - (([0-9a-zA-Z]((\.(?!\.))                                    A "." isn't allowed if it's the last character of the local part.
        //       - |[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])                             | Any of these characters can appear in the local part AND a "."
        //          *(?<!\.))  These characters can occur zero or more times   | followed by one of these characters.  The "." cannot be the last character.
        //       - @)) The local part always ends in an "@"
        //     - (?(\[) If the domain is an IP address, it could be enclosed in brackets
        //       - (\[ ( same idea as above )  \])
        //     - |  OR
        //       - (([0-9a-zA-Z][-\w]*[0-9a-zA-Z]*\.)+  Match this section as many times as possible
        //                                              At least one character followed by an optional hyphen.  Alternating until we run out
        //                                              of alphanums and hyphens, with maybe an alphanum in the middle.
        //           [a-zA-Z][-0-9a-zA-Z]{0,22}         at least one alpha character, then maybe some letters, numbers and hyphens.  The
        //                                              end domain has to be between 2 and 23 characters.
        //        [a-zA-Z0-9]                           The last character has to be alphanumeric.
        //     )
        //     - $ ... end of string
        private const string EMAIL_REGULAR_EXPRESSION =
            @"^(?("")("".+?(?<!\\)""@)|(([_0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<!\.)@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]*\.)+[a-zA-Z0-9][\-a-zA-Z0-9]{0,22}[a-zA-Z0-9]))$";

        /// <summary>
        /// These IMCEA prefixed email addresses are invalid according to the regular expression test.
        /// These will be converted into SMTP addresses for the UserOut CSVs.
        /// </summary>
        public const string IMCEAEX_PREFIX = "IMCEAEX-";
        private bool invalidDomain = false;

        public bool GetIsSmtpAddress(string emailAddress)
        {
            invalidDomain = false;

            if (string.IsNullOrEmpty(emailAddress) || emailAddress.StartsWith(IMCEAEX_PREFIX))
            {
                return false;
            }

            try
            {
                emailAddress = Regex.Replace(emailAddress, @"(@)(.+)$", this.GetDomainMapper(), RegexOptions.None, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }

            if (invalidDomain)
            {
                return false;
            }

            try
            {
                return Regex.IsMatch(emailAddress, EMAIL_REGULAR_EXPRESSION, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException)
            {
                // This does happen in production, this function isn't crucial, so let's just warn and continue.
                Log.Warning("Timeout when trying to match email address regular expression for address: {emailAddress} Timeout value: {timeout}ms", emailAddress, 250);
                return false;
            }
        }

        private MatchEvaluator GetDomainMapper()
        {
            return delegate(Match match)
            {
                IdnMapping mapping = new IdnMapping();
                string domainPortion = match.Groups[2].Value;
                try
                {
                    // For Unicode domain name, convert it into ASCII evailuate.
                    domainPortion = mapping.GetAscii(domainPortion);
                }
                catch (ArgumentException)
                {
                    // We have issue with converting to ascii, it is invalid domain.
                    invalidDomain = true;
                }

                return match.Groups[1].Value + domainPortion;
            };
        }
    }
}
