/*
 * PITime that carries only a UTC seconds value fixed at construction. The UTCSeconds getter
 * returns that value. Every other member, including Clone, LocalDate, UTCFileTime, SetToCurrent
 * and the UTCSeconds setter, throws NotSupportedException, so callers can only read the time.
 */
using System;

using PITimeServer;

namespace OSIsoft.PB.AF2
{

	public class AFPITime : PITime
	{		 
		#region Fields

		double utcSeconds=0;

		#endregion

		#region Constructors

		public AFPITime(double _utcSeconds)
		{
			utcSeconds = _utcSeconds;
		}
		#endregion

		#region ICloneable Members

		public PITime Clone()
		{
			throw new NotSupportedException();
		}

		#endregion

		#region _PITime Members

		public DateTime LocalDate
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public void SetToCurrent()
		{
			throw new NotSupportedException();
		}

		public decimal UTCFileTime
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public double UTCSeconds
		{
			get
			{
				return (double)utcSeconds;
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		#endregion
	}
}
