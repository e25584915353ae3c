using System;
using System.Globalization;

namespace OSIsoft.PB.AF2
{
	/// <summary>
	/// The date after which the assembly that carries it refuses to load (Connect.CheckTimeOut).
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class AssemblyTimeOutDateAttribute : Attribute
	{
		public AssemblyTimeOutDateAttribute(string timeOutDate)
		{
			TimeOutDate = DateTime.Parse(timeOutDate, CultureInfo.InvariantCulture);
		}

		public DateTime TimeOutDate { get; private set; }
	}
}
