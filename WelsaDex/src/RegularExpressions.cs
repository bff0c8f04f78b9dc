using System.Text.RegularExpressions;

namespace WelsaDex
{
	public static class RegularExpressions
    {
		/// <summary>
		/// The maximum "Anything" case length is set to 5,000 here.
		/// </summary>
		public const string Anything = @"[\s\S]{0,5000}";
		/// <summary>
		/// Month first (MM/dd/yyyy); only the shape is checked, so a day of 31 passes for any
		/// month.
		/// </summary>
		public const string Date = @"^(0[\d]{1,1}|10|11|12)/([0-2]{1,1}[\d]{1,1}|30|31)/[\d]{4,4}$";
		/// <summary>
		/// Same date shape followed by one whitespace character and 24-hour HH:mm:ss; seconds are
		/// required.
		/// </summary>
		public const string DateTime = @"^(0[\d]{1,1}|10|11|12)/([0-2]{1,1}[\d]{1,1}|30|31)/[\d]{4,4}\s([0-1][\d]{1,1}|20|21|22|23):[0-5][\d]{1,1}:[0-5][\d]{1,1}$";
		public const string EmailAddresses = @"^([a-zA-Z0-9_/=`~%'!#\\\$\&\?\*\+\-\^\.\{\|\}]{1,150}@[^\s@]+\.[a-zA-Z]{2,63}[,;]{0,1})+$";
		/// <summary>
		/// The lookaheads demand a digit, a letter and a character that is none of letter, digit or
		/// space; total length is 8 to 52 (one char, 6 to 50, one char), with no whitespace at
		/// either end.
		/// </summary>
		public const string Password = @"(?=.*[\d].*)(?=.*[A-Za-z].*)(?=.*[^A-Za-z\d ].*)^[^\s].{6,50}[^\s]$";
		public const string LotusServerName = @"^bt-.*$";
		public const string ServerElement = @"^[a-zA-Z0-9-]+$";
		/// <summary>
		/// The three named groups let a replacement such as "${content}new.txt${quote}" change only
		/// the name value.
		/// </summary>
		public const string MIMEContentName = @"(?<content>Content-Type:.*;\s*name=""\s*)(?<nameValue>[^""]+)(?<quote>"")";
		/// <summary>
		/// Up to 15 characters, with no dot and none of \ / : * " &lt; &gt; |.
		/// </summary>
		public const string NetBIOSMachineName = @"^[^\\\/:\*\""<>|\.]{1,15}$";

		public const string Number1Digit = @"^[\d]{1,1}$";
		/// <summary>
		/// "NonZero" means no leading zero: "10" passes Number2DigitsNonZero while "0" and "05"
		/// fail; the AllowNegative forms add an optional '-', so "-7" passes and "-0" fails.
		/// </summary>
		public const string Number1DigitNonZero = @"^[1-9]{1,1}$";
		public const string Number2Digits = @"^[\d]{1,2}$";
		public const string Number2DigitsNonZero = @"^[1-9]{1,1}[\d]{0,1}$";
		public const string Number3Digits = @"^[\d]{1,3}$";
		public const string Number3DigitsNonZero = @"^[1-9]{1,1}[\d]{0,2}$";
		public const string Number4Digits = @"^[\d]{1,4}$";
		public const string Number4DigitsNonZeroAllowNegative = @"^[\-]{0,1}[1-9]{1,1}[\d]{0,3}$";
		public const string Number4DigitsNonZero = @"^[1-9]{1,1}[\d]{0,3}$";
		public const string Number5Digits = @"^[\d]{1,5}$";
		public const string Number5DigitsNonZero = @"^[1-9]{1,1}[\d]{0,4}$";
		public const string Number6Digits = @"^[\d]{1,6}$";
		public const string Number6DigitsNonZero = @"^[1-9]{1,1}[\d]{0,5}$";
		public const string Number6DigitsNonZeroAllowNegative = @"^[\-]{0,1}[1-9]{1,1}[\d]{0,5}$";
		public const string Number7Digits = @"^[\d]{1,7}$";
		public const string Number7DigitsNonZero = @"^[1-9]{1,1}[\d]{0,6}$";

		/// <summary>
		/// This is a list of coupon codes to check against that is separated by spaces such as WelsaDex Coupon Codes and Coupon Codes.
		/// </summary>
		public const string CouponCodes = @"^([\dA-Za-z\+/]{10,30}={0,3}\s*)+$";

		/// <summary>
		/// This is a single coupon code to check against.
		/// </summary>
		public const string CouponCode = @"^[\dA-Za-z\+/]{10,30}={0,3}$";

		/// <summary>
		/// Eight letter-digit pairs, 16 characters, for example "A1B2C3D4E5F6A7B8"; the letter is
		/// A–F and the digit 1–9, so '0' never appears.
		/// </summary>
		public const string QuoteCode = @"^([A-Fa-f][1-9]){8}$";

		/// <summary>
		/// Same pair shape as QuoteCode but ten pairs, 20 characters.
		/// </summary>
		public const string WelsaDexCouponCode = @"^([A-Fa-f][1-9]){10}$";

		public const string MapiHeadersEmailAddresses = @"(?!\B""[^""]*),(?![^""]*""\B)";

		/// <summary>
		/// Commas that sit inside &lt;...&gt; are not treated as separators.
		/// </summary>
		public const string MapiHeaderEmailSeparator = @",(?![^<]*>)(?![^""']*[""']+\s+)";

		/// <summary>
		/// Matches a single- or double-quoted run ending with the same quote character that opened
		/// it; a backslash-escaped quote does not end it.
		/// </summary>
		public const string MetadataLookupString = @"([""'])(?:(?=(\\?))\2.)*?\1";

		public const string NoWhiteSpaceWithinText = @"^[\s]*[^\s]+[\s]*$";

		/// <summary>
		/// Either two or three non-empty segments joined by backslashes, or one token with no
		/// backslash and no inner whitespace.
		/// </summary>
		public const string AllowSlashOrNoWhiteSpaceWithinText = @"^[^\\]+(\\[^\\]+){1,2}$|^([\s]*[^\s\\]+[\s]*)$";

		public const string NoEmailAddress = @"^[^@]*$";
		public const string NoLeadingOrTrailingWhiteSpace = @"^(?!\s).*[^\s]$";
		public const string EmailInsideAngleBracket = @"<(?<email>[^>]+)>";
		public const string UserAndEmailGroup = @"(?<user>[^\s<]+)\s*<(?<email>[^>]+)>";
		/// <summary>
		/// A path starting with neither '/' nor '\' and containing no backslash, or exactly "/".
		/// </summary>
		public const string PublicFolderPath = @"(^[^\\\/][^\\]*$)|(^\/$)";
		public const string ValidationEmailAddress = @"^(?("")("".+?(?<!\\)""@)|(([_0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<!\.)@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]*\.)+[a-zA-Z0-9][\-a-zA-Z0-9]{0,22}[a-zA-Z0-9]))$";
		public const string EmailAddress = @"^[a-zA-Z0-9_/=`~%'!#\\\$\&\?\*\+\-\^\.\{\|\}]{1,150}@[^\s@]+\.[a-zA-Z]{2,63}$";
		public const string DomainName = @"^([a-zA-Z0-9-]{1,50}\.)+[a-zA-Z]{2,63}$";
		public const string LocalPart = @"^[a-zA-Z0-9_/=`~%'!#\\\$\&\?\*\+\-\^\.\{\|\}]{1,150}$";
		public const string ServerName = @"^[\w.\-]+$";
		/// <summary>
		/// Only http or https, with 1 to 2048 characters after "://"; any character outside the
		/// class, such as '#' or '+', fails the whole match.
		/// </summary>
		public const string Url = @"^http[s]{0,1}://[\w/.\-?_=\\%&:@]{1,2048}$";
		public const string ContainsUrl = @"http[s]{0,1}:\/\/[\w/.\-?_=\\%&:@]{1,2048}";
		public const string ContainsWebHost = @"(\w+\.){2,}(\w{2,})";
		/// <summary>
		/// The scheme is optional; anything with a dot that has text on both sides, like
		/// "example.com", matches.
		/// </summary>
		public const string PartnerRegistrationHomepageUrl = @"(http(s)?:\/\/)?.+\..+";
		/// <summary>
		/// Month first, two digits each, with no range check, so "13-40" matches.
		/// </summary>
		public const string DayMonth = @"^(?<month>\d{2})-(?<day>\d{2})$";
		public const string Name = @"^[\w.\s\-'!@#$%\^&*()_+\-={}|[\]\\:;,.?/]{1,100}$";
		/// <summary>
		/// Digits only, 13 to 16; the friendly form below also allows one space or dash between
		/// digits and takes 13 to 19 digits.
		/// </summary>
		public const string CreditCardNumber = @"^[\d]{13,16}$";
		public const string CreditCardCvm = @"^[\d]{3,4}$";
		public const string InvalidOffice365NameCharacterSet = @"[\?\@\\+]";
		public const string InvalidOffice365EmailCharacterSet = @"[\[\!\#\$\%\&\*\+\/\=\?\^\`\{\}\]]";
		/// <summary>
		/// Either digits with one or two decimals (".5" and "12.34" match) or a whole number; "5."
		/// fails and there is no sign or thousands separator.
		/// </summary>
		public const string Currency = @"^(\d*\.\d{1,2}|\d+)$";
		/// <summary>
		/// The class is negated: it matches one disallowed character, so IsMatch returning true
		/// means the alias is invalid.
		/// </summary>
		public const string ValidDistributionGroupO365AliasSet = @"[^a-zA-Z0-9!#$%&'*+\-/=?^_`{|}~]";
		public const string ValidGuid = @"[A-Za-z0-9]{8}-([A-Za-z0-9]{4}-){3}[A-Za-z0-9]{12}";
		public const string MicrosoftPartnerNetworkId = @"^[0-9]{5,7}$";
		/// <summary>
		/// \w also accepts '_' and non-ASCII letters, exactly 32 of them.
		/// </summary>
		public const string GuidWithoutDash = @"^\w{32}$";
		public const string Base64String = @"^[a-zA-Z\d\+/]+={0,3}$";
		/// <summary>
		/// One or two letter groups of up to 8 letters joined by at most one hyphen, such as "en"
		/// or "en-US".
		/// </summary>
		public const string Language = @"^[a-zA-Z]{1,8}[\-]{0,1}[a-zA-Z]{0,8}$";
		/// <summary>
		/// The leading lookahead rejects a single repeated digit ("5555555") and pure ascending or
		/// descending runs that wrap between 9 and 0 ("7890123"); the rest allows an optional '+',
		/// one parenthesized group, and digits mixed with '-', '.' or spaces, ending in a digit.
		/// </summary>
		public const string PhoneNumber = @"^(?!(\d)\1+$|(?:0(?=1)|1(?=2)|2(?=3)|3(?=4)|4(?=5)|5(?=6)|6(?=7)|7(?=8)|8(?=9)|9(?=0)){1,}\d$|(?:0(?=9)|1(?=0)|2(?=1)|3(?=2)|4(?=3)|5(?=4)|6(?=5)|7(?=6)|8(?=7)|9(?=8)){1,}\d$)(\+?(\d[\d-\.\s]*)?(\([\d-\.\s]+\))?[\d-\.\s]+\d)$";
		public const string JiraKey = @"[a-zA-Z]+-\d+";

		/// <summary>
		/// The month may drop its leading zero, so "3/2024" and "03/2024" both match.
		/// </summary>
		public static readonly Regex MmYyyyDateRegex = new Regex(@"^(1[0-2]|0?[1-9])\/[0-9]{4}$");

		/// <summary>
		/// A regular expression object to match MIME content name values.
		/// </summary>
		public static readonly Regex MIMEContentNameRegex = new Regex(MIMEContentName, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching quote code values.
		/// </summary>
		public static readonly Regex QuoteCodeRegex = new Regex(QuoteCode, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching coupon codes.
		/// </summary>
		public static readonly Regex WelsaDexCouponCodeRegex = new Regex(WelsaDexCouponCode, RegexOptions.Compiled);
		public static readonly Regex NoLeadingOrTrailingWhiteSpaceRegex = new Regex(NoLeadingOrTrailingWhiteSpace, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching email addresses inside angle brackets (i.e. &lt;email&gt;).
		/// </summary>
		public static readonly Regex EmailInsideAngleBracketRegex = new Regex(EmailInsideAngleBracket, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching a user followed by an email address inside angle brackets (i.e. user &lt;email&gt;).
		/// </summary>
		public static readonly Regex UserAndEmailGroupRegex = new Regex(UserAndEmailGroup, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching public folder names.
		/// </summary>
		public static readonly Regex PublicFolderPathRegex = new Regex(PublicFolderPath, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching email addresses.
		/// </summary>
		public static readonly Regex EmailAddressRegex = new Regex(EmailAddress, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching domain names.
		/// </summary>
		public static readonly Regex DomainNameRegex = new Regex(DomainName, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching email name parts.
		/// </summary>
		public static readonly Regex LocalPartRegex = new Regex(LocalPart, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching server names.
		/// </summary>
		public static readonly Regex ServerNameRegex = new Regex(ServerName, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching URLs.
		/// </summary>
		public static readonly Regex UrlRegex = new Regex(Url, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for checking if the string contains a url.
		/// </summary>
		public static readonly Regex ContainsUrlRegex = new Regex(ContainsUrl, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for checking if the string contains at least 2 URL segments separated by periods (i.e. foo.com, bar.test.com, x.y.z).
		/// </summary>
		public static readonly Regex ContainsWebHostRegex = new Regex(ContainsWebHost, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching partner registration homepage urls, allowing domains without extensions.
		/// </summary>
		public static readonly Regex PartnerRegistrationHomepageUrlRegex = new Regex(PartnerRegistrationHomepageUrl, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching day and month.
		/// </summary>
		public static readonly Regex DayMonthRegex = new Regex(DayMonth, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression pattern for matching digits and commas.
		/// </summary>
		public static readonly string NumbersAndCommas = @"^[\d,]*";

		/// <summary>
		/// A regular expression object for matching digits and commas.
		/// </summary>
		public static readonly Regex NumbersAndCommasRegex = new Regex(NumbersAndCommas, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching names.
		/// </summary>
		public static readonly Regex NameRegex = new Regex(Name, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching credit card numbers.
		/// </summary>
		public static readonly Regex CreditCardNumberRegex = new Regex(CreditCardNumber, RegexOptions.Compiled);

		public static readonly Regex FriendlyCreditCardNumberRegex = new Regex(@"^(\d[- ]?){12,18}\d$", RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching credit card CVMs.
		/// </summary>
		public static readonly Regex CreditCardCvmRegex = new Regex(CreditCardCvm, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching  characters that are not allowed in office 365 user name/ alias.
		/// </summary>
		public static readonly Regex InvalidOffice365NameCharacterSetRegex = new Regex(InvalidOffice365NameCharacterSet, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching  characters that are not allowed in office 365 user email text fields.
		/// </summary>
		public static readonly Regex InvalidOffice365EmailCharacterSetRegex = new Regex(InvalidOffice365EmailCharacterSet, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching  characters that are also illegeal in Office 365 Distribution Groups Aliases.
		/// </summary>
		public static readonly Regex ValidDistributionGroupO365AliasRegex = new Regex(ValidDistributionGroupO365AliasSet, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching GUIDs.
		/// </summary>
		public static readonly Regex ValidGuidRegex = new Regex(ValidGuid, RegexOptions.Compiled);

		/// <summary>
		/// A regular expression object for matching a Microsoft Partner Network Id.
		/// </summary>
		public static readonly Regex MicrosoftPartnerNetworkIdRegex = new Regex(MicrosoftPartnerNetworkId, RegexOptions.Compiled);

		public static readonly Regex GuidWithoutDashRegex = new Regex(GuidWithoutDash, RegexOptions.Compiled);

		public static readonly Regex Base64StringRegex = new Regex(Base64String, RegexOptions.Compiled);

		/// <summary>
		/// Checks to see if a string contains a valid language designation.
		/// </summary>
		public static readonly Regex LanguageRegex = new Regex(Language, RegexOptions.Compiled);

		/// <summary>
		/// Checks to see if a string contains a valid phone number designation.
		/// </summary>
		public static readonly Regex PhoneNumberRegex = new Regex(PhoneNumber, RegexOptions.Compiled);
	}
}
