using System;
using System.Collections.Generic;

namespace WelsaDex.Api
{
	/// <summary>
	/// This exception wraps a list/collection of BusinessExceptions.
	/// </summary>
	public class AggregateBusinessException : AggregateException
	{
		/// <summary>
		/// Every wrapped item is a BusinessException, so handlers can flatten the aggregate and
		/// expect only that type.
		/// </summary>
		public AggregateBusinessException(IEnumerable<BusinessException> businessExceptions)
			: base(businessExceptions)
		{
		}

		public AggregateBusinessException(BusinessException businessException)
			: base(businessException)
		{
		}
	}
}
