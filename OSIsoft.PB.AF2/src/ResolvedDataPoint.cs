using System;

using OSIsoft.AF.Asset;
using OSIsoft.AF.UnitsOfMeasure;

using PITimeServer;

namespace OSIsoft.PB.AF2
{
	/// <summary>
	/// A column resolved to its attribute and UOM, cached under the column text. LastAccess is the
	/// refresh cycle that last used it; an attribute with a data reference has a clock source.
	/// </summary>
	internal class ResolvedDataPoint : IDisposable
	{
		public ResolvedDataPoint(AFAttribute attribute, UOM uom, int lastAccess, bool supportsEventPipe)
		{
			Attribute = attribute;
			Uom = uom;
			LastAccess = lastAccess;
			SupportsAFEventPipes = supportsEventPipe;
			if (attribute.DataReference != null)
				ClockSource = new ClockSource();
		}

		public AFAttribute Attribute { get; private set; }

		public UOM Uom { get; private set; }

		public IClockSource ClockSource { get; private set; }

		public int LastAccess { get; set; }

		public bool SupportsAFEventPipes { get; private set; }

		public void Dispose()
		{
			Attribute = null;
			Uom = null;
			ClockSource = null;
		}
	}
}
