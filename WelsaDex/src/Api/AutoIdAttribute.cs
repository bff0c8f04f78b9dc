using System;

namespace WelsaDex.Api
{

	/// <summary>
	/// Specifies whether a service/controller class has automatically generated Id properties.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class AutoIdAttribute : Attribute
	{
		#region Methods

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoIdAttribute" /> class.
		/// </summary>
		/// <param name="hasAutoId">Value to determine whether the service has autoId or not.</param>
		public AutoIdAttribute(bool hasAutoId)
		{
			// The flag is stored as passed. An explicit false marks a service class as having no
			// automatically generated Id properties.
			HasAutoId = hasAutoId;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets whether the service has autoId or not.
		/// </summary>
		public bool HasAutoId { get; set; }

		#endregion
	}
}
