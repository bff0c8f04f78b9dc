using System;

namespace WelsaDex.Api
{
	/// <summary>
	/// Marks an error code as belonging to the given products.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ProductErrorAttribute : Attribute
	{
		public ProductErrorAttribute(params Products[] products)
		{
		}

		public ProductErrorAttribute(bool value, params Products[] products)
		{
		}
	}

	public enum Products
	{
		SalesAutomation,
		Activation
	}
}
