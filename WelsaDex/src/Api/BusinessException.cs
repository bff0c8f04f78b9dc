using System;

namespace WelsaDex.Api
{
	/// <summary>
	/// An error raised by the business rules of the service.
	/// </summary>
	public class BusinessException : Exception
	{
	}
}
