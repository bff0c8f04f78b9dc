using System;

namespace WelsaDex.Api
{

	/// <summary>
	/// The ConversionTypesAttribute attribute marks a property with its allowed conversion types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ConversionTypesAttribute : Attribute
	{
		#region Methods

		public ConversionTypesAttribute(params Type[] types)
		{
			// At least one type is required. A null or empty list fails the assertion while the
			// attribute is being constructed.
			Errors.AssertHasData(types, $"{nameof(types)} cannot be null or empty.");
			Types = types;
		}

		#endregion

		#region Properties

		public Type[] Types { get; }

		#endregion
	}
}
