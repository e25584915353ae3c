using Microsoft.VisualBasic;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PHD;


namespace SvgConverter
{
    /// <summary>
    /// Registered for COM under this ProgId and Guid; changing either breaks existing
    /// registrations.
    /// </summary>
    [ProgId("SvgConverter.SymbolText")]
	[Guid("16141fe3-cceb-4c86-9a8a-91efd8c9044b")]
	public class SymbolText : _SymbolBase
	{

		// base classes
		_SymbolBase oSymbolBase;
		Frame oFrame;

		public SymbolText() : base()
		{
			//base construct
			oSymbolBase = new SymbolBase();
			//Frame construct
			oFrame = new Frame();

		}

	}
}
