/*
 * Declares a COM-registered class with a fixed GUID and ProgID whose public constructor only runs
 * an empty Class_Initialize method.
 */
using Microsoft.VisualBasic;

namespace SvgConverter
{
    [System.Runtime.InteropServices.GuidAttribute("A5A53CBF-407C-4607-A3C7-5EEC11108FB4")]
    [System.Runtime.InteropServices.ProgIdAttribute("SvgConverter.MultiState")]
    public class MultiState
    {
        private const string CONTEXT_MARKER = "SVG MODULE CONTEXT";

		void Class_Initialize()
		{
		}
		public MultiState() : base()
		{
			Class_Initialize();
		}
    }
}
