// Enums that IDualNamedValues and the converter (018, as PBObjLib types) use. Where no local copy
// gives the values they are numbered here: the line weights and ends, the capability id and
// pbsPenSymbol are assumed, PB_CONNECTOR and pbsArcSymbol are the pbSYMBOLTYPE codes.
namespace PBObjLib
{
	public enum PBpinvRegistryKeyConstants
	{
	}

	public enum PBpinvRegistryOptions
	{
		PBpinvNoOptions
	}

	public enum PB_LINE_WEIGHTS
	{
		PB_LINE_WEIGHT_VERY_THIN = 1,
		PB_LINE_WEIGHT_THIN,
		PB_LINE_WEIGHT_MEDIUM,
		PB_LINE_WEIGHT_THICK,
		PB_LINE_WEIGHT_VERY_THICK
	}

	/// <summary>
	/// Flags: a line with no end marks has End 0, and both ends set both bits.
	/// </summary>
	public enum PB_LINE_END
	{
		PB_LINE_END_START = 1,
		PB_LINE_END_FINISH = 2,
		PB_LINE_END_BOTH = 3
	}

	public enum PB_SYMBOL_TYPE
	{
		PB_CONNECTOR = pbSYMBOLTYPE.pbSymbolConnector
	}

	public enum PBSYMBOL_CAPABILITIES
	{
		pbsTransformRotation = 1
	}

	public enum PBSYMBOL_TYPES
	{
		pbsPenSymbol = 8,
		pbsArcSymbol = pbSYMBOLTYPE.pbSymbolArc
	}

	public enum pidbPlaceholderType
	{
		pidbTypeNumeric,
		pidbTypeString,
		pidbTypeBlob,
		pidbTypePILink
	}
}
