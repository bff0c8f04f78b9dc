/*
 * Attribute for properties that stores the name of another property. The constructor asserts the
 * name is not null, empty or whitespace.
 */
using System;

namespace WelsaDex.Api
{
	[AttributeUsage(AttributeTargets.Property)]
	public class LookupPropertyAttribute : Attribute
	{
		#region Methods
		public LookupPropertyAttribute(string propertyName)
		{
			Errors.AssertNotNullNorWhiteSpace(propertyName, $"{nameof(propertyName)} should not be null nor whitespace.");
			PropertyName = propertyName;
		}

		#endregion

		#region Properties

		public string PropertyName { get; set; }

		#endregion
	}
}
