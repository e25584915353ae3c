using PBObjLib;
using PBSymLib;
using PISDK;
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
namespace SvgConverter
{
    /// <summary> Contains the details of pi trace values.</summary>
	[Guid("4CDCA56C-E204-411F-8D7E-BEDC030EF57C")]
	[ProgId("SvgConverter.cTraceValue")]
	public class cTraceValue
	{
		
		public delegate void TraceValueCreatedEventHandler(cTraceValue oTraceValue);

		/// <summary>  the value of the trace object  </summary>
		private object mvTraceValue;
		
		/// <summary>  the status of the trace object  </summary>
		private object mvStatus;
		
		/// <summary>  false when status is not good  </summary>
		private bool mbIsGood;
		
		/// <summary>  the timestamp of when the trace was taken  </summary>
		private string msTraceValueDateTime;
		
		/// <summary>  the status icon associated with the trace value  </summary>
		private MSXML2.IXMLDOMElement moIcon;
		
		/// <summary>  human readable string representation of the trace value  </summary>
		private string msTraceStringValue;

		/// <summary>  the ordinal which preserves the UI order of the trace values  </summary>
		private int mlTraceValueIndex;

		/// <summary>  the URI to the bitmap of the status icon to use  </summary>
		private string msIconPath;

		private void  Class_Terminate()
		{
			moIcon = null;
		}
		
		// **********************
		// ***  Public Events ***
		// **********************

		public event TraceValueCreatedEventHandler TraceValueCreated
		{
			add
			{
				// Lock-free subscribe: the combined delegate is published only if no other thread
				// changed the field meanwhile, otherwise the loop retries with the newer list.
				TraceValueCreatedEventHandler handlerTemp = TraceValueCreatedEvent;
				TraceValueCreatedEventHandler comparand, newHandler;
                do
				{
					comparand = handlerTemp;
					newHandler = (TraceValueCreatedEventHandler)System.Delegate.Combine(comparand, value);
					handlerTemp = System.Threading.Interlocked.CompareExchange<TraceValueCreatedEventHandler>(ref TraceValueCreatedEvent, newHandler, comparand);
				}
				while (handlerTemp != comparand);
			}
			remove
			{
				// Same compare-and-swap retry as add, so a concurrent add or remove is never lost.
				TraceValueCreatedEventHandler handlerTemp = TraceValueCreatedEvent;
				TraceValueCreatedEventHandler comparand, newHandler;
				do
				{
					comparand = handlerTemp;
					newHandler = (TraceValueCreatedEventHandler)System.Delegate.Remove(comparand, value);
					handlerTemp = System.Threading.Interlocked.CompareExchange(ref TraceValueCreatedEvent, newHandler, comparand);
				} while (handlerTemp != comparand);
			}
		}

		private TraceValueCreatedEventHandler TraceValueCreatedEvent;

		// *******************************
		// ***  Public Functions Start ***
		// *******************************

		/// <summary> Initializes an instance of this class with the PI data to run the algorithm.</summary>
		public void  Init(MSXML2.DOMDocument30 oDoc, PBSymLib.Trend oTrend, int lIndex)
		{
			object oWriterTag = null;
			object PIValueObject;
			
			PISDK.PIValue oNextValue;
			
			PITIMEDLLLib.PITimeDLLObject oPITimeDLL = new PITIMEDLLLib.PITimeDLLObject();
			
			// The trend's trace indexes are one-based, so the zero-based lIndex is shifted by one;
			// checked makes int.MaxValue throw OverflowException instead of wrapping.
			oNextValue = ((PISDK.PIValue) ((IDualTrend) oTrend).GetTracePIValue(checked(lIndex + 1)));
			
			if (!(oNextValue == null))
			{
				var selfTemp = oNextValue;
				PIValueObject = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(selfTemp.Value);
				
				// The timestamp goes through the PI time object so it is stored in that object's
				// date text form rather than the raw local date's string.
				oPITimeDLL.BSTRDate = Conversions.ToString(selfTemp.TimeStamp.LocalDate);
				msTraceValueDateTime = oPITimeDLL.BSTRDate;
				
				// oWriterTag is still null on this branch, so Status is always set to null here;
				// it is only filled by GetValue in the else branch, and that result is not stored.
				mvStatus = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(oWriterTag);
				
				mbIsGood = selfTemp.IsGood();
				
				// Only the local alias is cleared; oNextValue still holds the value and is passed
				// on for the icon lookup.
				selfTemp = null;
				
				// The icon is picked from the full PI value, so quality as well as the number can
				// change which icon is used.
				moIcon = Globals.GetIconForValueAttributeXMLElem(oDoc, oNextValue);
			}
			else
			{
				((IDualTrend) oTrend).GetValue(out PIValueObject, out oWriterTag);
			}
			
		}
		
		/// <summary>
		/// Records the UI order index, looks up the quality icon and raises TraceValueCreated; a
		/// null oPV still raises the event, with IconElement and IconPath left unset.
		/// </summary>
		public void  Init2(MSXML2.DOMDocument30 oDoc, PISDK.PIValue oPV, int lTraceValueIndex)
		{
			mlTraceValueIndex = lTraceValueIndex;
			
			if (!(oPV == null))
			{
				// our caller did the work of setting the value string and color.  if this fails we don't haveto undo that.
				moIcon = Globals.GetIconForValueAttributeXMLElem(oDoc, oPV);
				if (!(moIcon == null))
				{
					// Cached so callers can read the icon's link target without going back to the
					// XML element.
					msIconPath = Conversions.ToString(moIcon.getAttribute("xlink:href"));
				}
			}
			// Copied to a local before invoking so an unsubscribe on another thread between the
			// check and the call cannot cause a null call.
			TraceValueCreatedEventHandler TraceValueCreatedEvent = this.TraceValueCreatedEvent;
			TraceValueCreatedEvent?.Invoke(this);
		}

		/// <summary> Gets the index of this trace in the trend</summary>
		public int TraceValueIndex
		{
			get
			{
				int result = mlTraceValueIndex;
				return result;
			}
		}
		
		/// <summary> Gets or sets the value of the trace object</summary>
		public object TraceValue
		{
			get
			{
				object result = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(mvTraceValue);
				return result;
			}
			set
			{
				mvTraceValue = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value);
			}
		}
		
		/// <summary> Gets or Sets the status of the trace object</summary>
		public object Status
		{
			get
			{
				object result = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(mvStatus);
				return result;
			}
			set
			{
				mvStatus = System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(value);
			}
		}
		
		/// <summary> Gets or Sets false when status is not good  </summary>
		public bool IsGood
		{
			get
			{
				bool result = mbIsGood;
				return result;
			}
			set
			{
				mbIsGood = value;
			}
		}
		
		/// <summary> Gets or Sets the status icon associated with the trace value  </summary>
		public MSXML2.IXMLDOMElement IconElement
		{
			get
			{
				MSXML2.IXMLDOMElement result = moIcon;
				return result;
			}
			set
			{
				moIcon = value;
			}
		}
		
		/// <summary> Gets or Sets The timestamp of when the trace was taken  </summary>
		public string TraceValueDateTime
		{
			get
			{
				string result = msTraceValueDateTime;
				return result;
			}
			set
			{
				msTraceValueDateTime = value;
			}
		}
		
		/// <summary> Gets or Sets the human readable string representation of the trace value  </summary>
		public string TraceStringValue
		{
			get
			{
				string result = msTraceStringValue;
				return result;
			}
			set
			{
				msTraceStringValue = value;
			}
		}

		/// <summary> Gets the path of the icon for the values quality property.  </summary>
		public string IconPath
		{
			get
			{
				string result = msIconPath;
				return result;
			}
		}
	}
}
