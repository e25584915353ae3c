using System.Runtime.InteropServices;

namespace OSIsoft.ProcessBook.BatchView
{
	/// <summary>
	/// Coclass interfaces: each carries the Guid of its default interface. Interfaces whose IID
	/// the code does not give are declared without ComImport.
	/// </summary>
	[ComImport, Guid("C31E99B0-6CBD-498F-AE81-655E54674B4C"), CoClass(typeof(BatchGroupClass))]
	public interface BatchGroup : IDualBatchSymGroup, EBatchSymGroup_Event
	{
	}

	[ComImport, Guid("41578B38-AF69-4746-9B5A-2D3FFB164706"), CoClass(typeof(BatchTrendClass))]
	public interface BatchTrend : IDualBatchTrend, EBatchTrend_Event
	{
	}

	[ComImport, Guid("18036CB6-C693-11D2-BF03-00104B2E26BA"), CoClass(typeof(BatchTrendDefClass))]
	public interface BatchTrendDef : IDualBatchTrendDef
	{
	}

	[ComImport, Guid("9837578D-5608-4177-8D4A-010D9669A8A5"), CoClass(typeof(BatchTrendsClass))]
	public interface BatchTrends : IDualBatchTrends
	{
	}

	[ComImport, Guid("3CF07521-91AE-44FC-88CB-D1D2421DE912"), CoClass(typeof(BatchResultsSymbolClass))]
	public interface BatchResultsSymbol : IDualBatchResultsSymbol, EBatchResultsSymbol_Event
	{
	}

	[ComImport, Guid("F65097C7-5B8C-4F9E-89C3-E9E37C2D4141")]
	public interface BatchGantt : IDualBatchGantt, EBatchGantt_Event
	{
	}

	/// <summary>
	/// Newest search symbol interface; BatchSearchSymbolClass implements only the v3_015 members,
	/// so it adds none.
	/// </summary>
	public interface IDualBatchSearchSymbol : IDualBatchSearchSymbol_v3_015
	{
	}

	public interface BatchSearchSymbol : IDualBatchSearchSymbol, EBatchSearchSymbol_Event
	{
	}

	/// <summary>
	/// Source interface of the search symbol. Its sink helper handles no event, so it has no
	/// member; the Guid is the one its event provider connects to.
	/// </summary>
	[ComImport, Guid("3CE26E70-3EB1-45D8-A167-00A3E59F4DCC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface EBatchSearchSymbol
	{
	}

	[ComImport, Guid("120B9B97-FD87-11D2-BF19-00104B2E26BA"), CoClass(typeof(CursorValuesClass))]
	public interface CursorValues : IDualCursorValues
	{
	}

	[ComImport, Guid("53F629F8-F27D-11D2-BF14-00104B2E26BA"), CoClass(typeof(CursorsClass))]
	public interface Cursors : IDualCursors
	{
	}

	[ComImport, Guid("652CB603-ACA3-11D2-BEE8-00104B2E26BA"), CoClass(typeof(LiveBatchesClass))]
	public interface LiveBatches : IDualLiveBatches
	{
	}

	[ComImport, Guid("652CB5E7-ACA3-11D2-BEE8-00104B2E26BA"), CoClass(typeof(PIBatchesClass))]
	public interface PIBatches : IDualPIBatches
	{
	}

	[ComImport, Guid("6935661A-CBF8-11D2-BF06-00104B2E26BA"), CoClass(typeof(TagsClass))]
	public interface Tags : IDualTags
	{
	}

	[ComImport, Guid("F3053981-3B59-4F41-BDB2-B4EBBEE50CBA")]
	public interface Tag : IDualTag
	{
	}

	[ComImport, Guid("652CB5FF-ACA3-11D2-BEE8-00104B2E26BA"), CoClass(typeof(TracesClass))]
	public interface Traces : IDualTraces
	{
	}

	[ComImport, Guid("7D78A9BD-41B2-440B-A792-8DF6388DBDE0"), CoClass(typeof(TraceClass))]
	public interface Trace : IDualTrace
	{
	}

	[ComImport, Guid("0AEF76C2-E6E8-11D2-BF11-00104B2E26BA"), CoClass(typeof(ElementsClass))]
	public interface Elements : IDualElements
	{
	}

	/// <summary>
	/// Items that are only passed along or returned; no member is used.
	/// </summary>
	public interface LiveBatch
	{
	}

	public interface PIBatch
	{
	}

	public interface Cursor
	{
	}

	public interface CursorValue
	{
	}

	public interface Element
	{
	}

	public interface BatchTimeAlias
	{
	}

	/// <summary>
	/// Which label a trend's start and end time aliases take; no caller names a member.
	/// </summary>
	public enum pbTIMELABELTYPE
	{
	}
}
