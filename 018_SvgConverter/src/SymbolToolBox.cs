using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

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
    [ProgId("SvgConverter.SymbolToolBox")]
	[Guid("5f9a2639-90f4-45af-acbb-53a83c61cae6")]
	public class SymbolToolBox : _SymbolBase
	{
		private const short pbSymbolTBSymbol = 16;
		private const short pbTBFileTypeJPEG = 4;

		// base classes
		_SymbolBase oSymbolBase;
		Frame oFrame;


		public SymbolToolBox() : base()
		{
			//base construct
			oSymbolBase = new SymbolBase();
			//Frame construct
			oFrame = new Frame();

		}

	}
}
