using System;

namespace WelsaDex.Security
{
	/// <summary>
	/// The RequireRoleAttribute attribute requires that any user calling this class must have a system role associated.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RequireRoleAttribute : Attribute
	{
		#region Methods

		/// <summary>
		/// The roles are stored as given, with no validation, so any UserRoles value is accepted,
		/// including a combined or zero value.
		/// </summary>
		public RequireRoleAttribute(UserRoles userRoles)
		{
			UserRoles = userRoles;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets user roles.
		/// </summary>
		/// <value>
		/// <see cref="WelsaDex.Security.UserRoles" />
		/// </value>
		public UserRoles UserRoles { get; set; }

		#endregion
	}
}
