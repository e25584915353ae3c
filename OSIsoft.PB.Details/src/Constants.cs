using PBObjLib;

namespace PB.Details
{
    /// <summary>
    /// Symbol types the details code tells apart, as the host numbers them. File and analog-event
    /// symbols have no number among the host's symbol types: their values match no symbol.
    /// </summary>
    enum EPBSymbolType
    {
        pbTextSymbol = pbSYMBOLTYPE.pbSymbolText,
        pbPictSymbol = pbSYMBOLTYPE.pbSymbolBitmap,
        pbTrendSymbol = pbSYMBOLTYPE.pbSymbolTrend,
        pbSQCSymbol = pbSYMBOLTYPE.pbSymbolSQC,
        pbXYPlot = pbSYMBOLTYPE.pbSymbolXYPlot,
        pbFileSymbol = -1,
        pbAnalogEventFlash = -2,
    }

    /// <summary>
    /// The symbol types the option views switch on.
    /// </summary>
    enum Symbols
    {
        Value = pbSYMBOLTYPE.pbSymbolValue,
        Bar = pbSYMBOLTYPE.pbSymbolBar,
        SQC = pbSYMBOLTYPE.pbSymbolSQC,
        XYPlot = pbSYMBOLTYPE.pbSymbolXYPlot,
    }

    static class PB48TypeID
    {
        internal const int pbTypeTrend = (int)pbSYMBOLTYPE.pbSymbolTrend;
        internal const int pbTypeXYPlot = (int)pbSYMBOLTYPE.pbSymbolXYPlot;
    }

    /// <summary>
    /// A custom symbol has no number among the host's symbol types: its value matches no symbol.
    /// </summary>
    enum pbObjectTypes
    {
        pbCustomSymbol = -3,
    }

    /// <summary>
    /// The cells of the Q, A and S image columns in a row of the raw-data grid (colShowAll3, 5, 4).
    /// </summary>
    enum ColumnPositions
    {
        minQColumn = 2,
        minAnnotated = 3,
        minSubstituted = 4,
    }

    /// <summary>
    /// The status GetLimit gives for a limit that is a constant value rather than a tag.
    /// </summary>
    enum LimitErrors
    {
        LIMIT_ERROR_DEFAULTTAG = 1,
    }

    /// <summary>
    /// The ReleaseCOM() calls on host objects go to the shared library's guarded helper.
    /// </summary>
    static class ComExtensions
    {
        internal static void ReleaseCOM(this object o)
        {
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(o);
        }
    }
}
