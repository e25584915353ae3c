using System;
using System.Runtime.InteropServices;

using OSIsoft.AF.Time;
using OSIsoft.PB.AF2.Properties;
using OSIsoft.PB.Utilities;

using PITimeServer;

namespace OSIsoft.PB.AF2
{
	/// <summary>
	/// COM-visible clock that reports the current AF SDK time; TimeZoneInfo is null, so no zone
	/// information is supplied.
	/// </summary>
	[Guid("454285CB-2000-4A8D-B318-DD08686E0B6F")]
	[ComVisible(true)]
	public class ClockSource : IClockSource
	{
		#region Constructors

		public ClockSource()
		{
		}
		#endregion

		#region IClockSource Implementation

		public string Description
		{
			get
			{
				return Resources.TITLE_CLOCK_SOURCE;
			}
		}

		public string Name
		{
			get
			{
				return Resources.TITLE_CLOCK_SOURCE;
			}
		}

		public PITimeZoneInfo TimeZoneInfo
		{
			get
			{
				return null;
			}
		}

		public double UTCSeconds
		{
			get
			{
				return OSIsoft.AF.Time.AFTime.Now.UtcSeconds;
			}
		}
		#endregion
	}
}
