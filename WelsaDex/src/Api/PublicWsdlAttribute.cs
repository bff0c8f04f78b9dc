using System;

namespace WelsaDex.Api
{
	/// <summary>
	/// Marks a type that is published in the service contract.
	/// </summary>
	public class PublicWsdlAttribute : Attribute
	{
	}
}
