using System;

namespace WelsaDex.Api
{
	[AttributeUsage(AttributeTargets.Property)]
	public class EncryptedPropertyAttribute : Attribute
	{
		#region Constructors
		/// <summary>
		/// Names a sibling property in the same dto that holds the encrypted form of this property.
		/// The name must not be null or whitespace.
		/// </summary>
		public EncryptedPropertyAttribute(string propertyName)
		{
			Errors.AssertNotNullNorWhiteSpace(propertyName);

			PropertyName = propertyName;
		}

		#endregion
		#region Properties
		/// <summary>
		/// A property in the dto containing the encrypted version of this property.
		/// </summary>
		public string PropertyName { get; private set; }

		#endregion
	}
}
