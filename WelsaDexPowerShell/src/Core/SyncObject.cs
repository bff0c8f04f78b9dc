/*
 * Describes an object to be paired during synchronisation, tagged with a SyncObjectType. IsMatch
 * decides whether two such objects refer to the same identity by comparing user principal names
 * and email addresses in all four combinations.
 */
using System;

namespace WelsaDex.Powershell.Core
{
    public class SyncObject
    {
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string UserPrincipalName
        {
            get { return userPrincipalName; }
            set { userPrincipalName = value; }
        }

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public object Link
        {
            get { return link; }
            set { link = value; }
        }

        public string MatchId
        {
            get { return matchId; }
            set { matchId = value; }
        }

        public SyncObjectType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// The strings start empty rather than null, which IsMatch depends on because it calls
        /// Equals on this object's values. A compared property set to null makes IsMatch throw when
        /// its pair is reached.
        /// </summary>
        private string id = string.Empty;
        private string name = string.Empty;
        private string userPrincipalName = string.Empty;
        private string emailAddress = string.Empty;
        private object link;
        private string matchId = string.Empty;
        private SyncObjectType type;

        public SyncObject(SyncObjectType syncObjectType)
        {
            this.type = syncObjectType;
        }

        /// <summary>
        /// Objects of different types never match. Otherwise each pair is compared ignoring case
        /// and counts only when at least one side is non-empty, so two objects with all four values
        /// empty do not match. For example, "User1" as this object's principal name against "USER1"
        /// as the other's email matches through the third test.
        /// </summary>
        public bool IsMatch(SyncObject other)
        {
            Errors.AssertNotNull(other);

            if (!this.type.Equals(other.type))
            {
                return false;
            }

            if ((!string.IsNullOrEmpty(this.UserPrincipalName) || !string.IsNullOrEmpty(other.UserPrincipalName)) && this.UserPrincipalName.Equals(other.UserPrincipalName, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if ((!string.IsNullOrEmpty(this.EmailAddress) || !string.IsNullOrEmpty(other.UserPrincipalName)) && this.EmailAddress.Equals(other.UserPrincipalName, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if ((!string.IsNullOrEmpty(this.UserPrincipalName) || !string.IsNullOrEmpty(other.EmailAddress)) && this.UserPrincipalName.Equals(other.EmailAddress, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if ((!string.IsNullOrEmpty(this.EmailAddress) || !string.IsNullOrEmpty(other.EmailAddress)) && this.EmailAddress.Equals(other.EmailAddress, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }
    }
}
