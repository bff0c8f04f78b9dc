using System;

namespace WelsaDex.Api
{
	/// <summary>
	/// The ExcludeFromPowerShellGenerationAttribute marks a property to be left out of PowerShell generation.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ExcludeFromPowerShellGenerationAttribute : Attribute
	{
		#region Methods
		/// <summary>
		/// This is a marker only, with no data. Its presence on a property is the whole signal.
		/// </summary>
		public ExcludeFromPowerShellGenerationAttribute()
		{
		}

		#endregion
	}
}
