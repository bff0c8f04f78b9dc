using System;

namespace WelsaDex
{
    /// <summary>
    /// To compare FileVersions, use ToString() in order to normailize the leading zeros in the FileVersion's numbers.
    /// </summary>
    public class FileVersion : IComparable<FileVersion>
    {
        /// <summary>
        /// The format string for number of leading zeros to represent the build version.
        /// </summary>
        public const string BUILD_VERSION_FORMAT_STRING = "00000";
        /// <summary>
        /// The format string for number of leading zeros to represent the revision version.
        /// </summary>
        public const string REVISION_VERSION_FORMAT_STRING = "00000";
        /// <summary>
        /// The prime number used in building the graph hash code.
        /// </summary>
        public const int PRIME_NUMBER_FOR_HASH_CODE = 23;

        /// <summary>
        /// Gets the MajorVersion of this FileVersion.
        /// </summary>
        public int MajorVersion { get; }

        /// <summary>
        /// Gets the MinorVersion of this FileVersion.
        /// </summary>
        public int MinorVersion { get; }

        /// <summary>
        /// Gets the BuildVersion of this FileVersion.
        /// </summary>
        public int BuildVersion { get; }

        /// <summary>
        /// Gets the RevisionVersion of this FileVersion.
        /// </summary>
        public int RevisionVersion { get; }

        /// <summary>
        /// Initializes a new instance of the FileVersion class.
        /// </summary>
        /// <param name="fileVersion">The file version string.</param>
        public FileVersion(string fileVersion)
        {
            // TryParse turns any exception raised from here on into a false result, so each check
            // in this constructor doubles as a parse failure.
            Errors.AssertNotNullNorEmpty(fileVersion, "Invalid fileVersion string.");
            string[] fileVersionSegments = fileVersion.Split('.');
            // Only one to four dot-separated segments pass, so "1.2.3.4.5" fails here. An empty
            // segment, as in "1..2", is accepted here and then fails parsing.
            Errors.Assert(fileVersionSegments.Length > 0 && fileVersionSegments.Length < 5, "Invalid fileVersion string.");

            this.MajorVersion = this.ParseVersionFromString(fileVersionSegments[0]);
            if (fileVersionSegments.Length == 1)
            {
                return;
            }
            this.MinorVersion = this.ParseVersionFromString(fileVersionSegments[1]);
            if (fileVersionSegments.Length == 2)
            {
                return;
            }
            this.BuildVersion = this.ParseVersionFromString(fileVersionSegments[2]);
            if (fileVersionSegments.Length == 3)
            {
                return;
            }
            this.RevisionVersion = this.ParseVersionFromString(fileVersionSegments[3]);
        }

        /// <summary>
        /// Determines whether the given object is a FileVersion with the same version numbers.
        /// </summary>
        /// <param name="obj">The object to compare to.</param>
        /// <returns>true if the versions are equal; false, otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (Utils.IsNull(obj))
            {
                return false;
            }

            FileVersion other = obj as FileVersion;

            if (Utils.IsNull(other))
            {
                return false;
            }

            return (
                this.MajorVersion == other.MajorVersion &&
                this.MinorVersion == other.MinorVersion &&
                this.BuildVersion == other.BuildVersion &&
                this.RevisionVersion == other.RevisionVersion);
        }

        /// <summary>
        /// Retrieve the hash code for FileVersion.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return this.MajorVersion * PRIME_NUMBER_FOR_HASH_CODE +
                this.MinorVersion * PRIME_NUMBER_FOR_HASH_CODE +
                this.BuildVersion * PRIME_NUMBER_FOR_HASH_CODE +
                this.RevisionVersion * PRIME_NUMBER_FOR_HASH_CODE;
        }

        /// <summary>
        /// Returns a human readable string representing this instance.
        /// </summary>
        /// <returns>The human readable string.</returns>
        public override string ToString()
        {
            return string.Format(
                "{0}.{1}.{2}.{3}",
                this.MajorVersion,
                this.MinorVersion,
                this.BuildVersion.ToString(BUILD_VERSION_FORMAT_STRING),
                this.RevisionVersion.ToString(REVISION_VERSION_FORMAT_STRING));
        }

        /// <summary>
        /// Tests for value equality between two FileVersion objects.
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        /// <returns>true if a and b are equal; false, otherwise.</returns>
        public static bool operator ==(FileVersion a, FileVersion b)
        {
            // This covers two nulls and the same instance, so a null left operand is never
            // dereferenced below.
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }

            // Exactly one side is null here, and null never equals a version.
            if (Utils.IsNull(a) || Utils.IsNull(b))
            {
                return false;
            }

            return a.Equals(b);
        }

        /// <summary>
        /// Tests for value non-equality between two FileVersion objects.
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        /// <returns>true if a and b are not equal; false, otherwise.</returns>
        public static bool operator !=(FileVersion a, FileVersion b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Tests for value greater than relationship between two FileVersion objects.
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        /// <returns>true if a is greater than b; false, otherwise.</returns>
        public static bool operator >(FileVersion a, FileVersion b)
        {
            // Ordering needs both operands; a null is not sorted first but goes to the assertion.
            Errors.AssertNotNull(a, "Invalid FileVersion.");
            Errors.AssertNotNull(b, "Invalid FileVersion.");

            // Fields are compared from major to revision, and the first one that differs decides;
            // missing segments count as 0.
            if (a.MajorVersion != b.MajorVersion)
            {
                return a.MajorVersion > b.MajorVersion;
            }

            if (a.MinorVersion != b.MinorVersion)
            {
                return a.MinorVersion > b.MinorVersion;
            }

            if (a.BuildVersion != b.BuildVersion)
            {
                return a.BuildVersion > b.BuildVersion;
            }

            return a.RevisionVersion > b.RevisionVersion;
        }

        /// <summary>
        /// Tests for value less than relationship between two FileVersion objects.
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        /// <returns>true if a is less than b; false, otherwise.</returns>
        public static bool operator <(FileVersion a, FileVersion b)
        {
            // This is derived from > and ==, so it inherits the non-null requirement of >.
            return !(a > b) && !(a == b);
        }

        /// <summary>
        /// Tests for value less than or equal to relationship between two FileVersion objects.
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        /// <returns>true if a is less than or equal to b; false, otherwise.</returns>
        public static bool operator <=(FileVersion a, FileVersion b)
        {
            // Both <= and >= pass through >, so a null operand reaches the assertion here too.
            return (a < b || a == b);
        }

        /// <summary>
        /// Tests for value greater than or equal to relationship between two FileVersion objects.
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        /// <returns>true if a is greater than or equal to b; false, otherwise.</returns>
        public static bool operator >=(FileVersion a, FileVersion b)
        {
            return (a > b || a == b);
        }

        /// <summary>
        /// Try to parse fileVersionString to FileVersion.
        /// </summary>
        /// <param name="fileVersionString">The string of file version.</param>
        /// <param name="fileVersionResult">FileVersion object of fileVersionString.</param>
        /// <returns>true if parsed sucessfully; false, otherwise.</returns>
        public static bool TryParse(string fileVersionString, out FileVersion fileVersionResult)
        {
            // On failure the out value is left null.
            fileVersionResult = null;

            try
            {
                fileVersionResult = new FileVersion(fileVersionString);
                return true;
            }
            catch
            {
                // A segment outside the int range makes int.TryParse return false, which fails the
                // assertion and ends up here.
                return false;
            }
        }

        /// <summary>
        /// Parse the string to version.
        /// </summary>
        /// <param name="versionString">The version string.</param>
        /// <returns>The version number.</returns>
        private int ParseVersionFromString(string versionString)
        {
            int version = 0;
            // int.TryParse with default styles allows surrounding whitespace and a sign, so " 7"
            // and "+7" parse as 7. "-1" parses and is then rejected by the next check.
            Errors.Assert(
                int.TryParse(versionString, out version),
                "Invalid version {0}.",
                versionString);

            // Negative parts are rejected. "-0" parses to 0 and passes.
            Errors.Assert(
                version >= 0,
                "Invalid version {0}.",
                versionString);

            return version;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer indicates whether the current
        /// instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="other">The FileVersion object to compare to.</param>
        /// <returns>1 if this instance is greater, 0 if equal, -1 otherwise.</returns>
        public int CompareTo(FileVersion other)
        {
            // A null other goes to the assertion in > rather than returning 1.
            if (this > other)
            {
                return 1;
            }

            // Both versions are non-null here, so this is a pure value comparison.
            if (this == other)
            {
                return 0;
            }

            return -1;
        }
    }
}
