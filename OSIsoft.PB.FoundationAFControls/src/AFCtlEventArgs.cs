/*
 * Event data pairing the AF object acted on with a caller context; the property view's
 * double-click forwarding passes a null context.
 */
using System;
using OSIsoft.AF;

namespace OSIsoft.PB.FoundationAFControls
{
	public delegate void AFCtlEventHandler(object sender, AFCtlEventArgs e);

	public class AFCtlEventArgs : System.EventArgs
	{
		public AFObject afObject;
		public object oContext;

		public AFCtlEventArgs(AFObject afObject, object context)
		{
			this.afObject = afObject;
			oContext = context;
		}
	}
}
