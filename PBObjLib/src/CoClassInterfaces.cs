// The coclass interfaces: each joins a wrapper's default interface and its events.
using System.Collections;
using System.Runtime.InteropServices;
using stdole;
using static System.Runtime.InteropServices.TypeLibTypeFlags;

namespace PBObjLib
{
	/// <summary>
	/// Each coclass interface here has a CoClass attribute, so C# accepts new AddInDataset(). That
	/// call creates an AddInDatasetClass and returns it typed as this interface. The body is empty,
	/// so every member comes from the base interface.
	/// </summary>
	[ComImport, Guid("BDFA58F9-8504-C53D-9B83-3950F28BA716"), CoClass(typeof(AddInDatasetClass))]
	public interface AddInDataset : IDualAddInDataset {}

	/// <summary>
	/// With two bases, one Application reference reaches both the IDualApplication members and the
	/// EApplication_Event members without a cast. Each interface below that names an _Event base
	/// follows the same pattern.
	/// </summary>
	[ComImport, Guid("D7C84FF9-3BDE-45C8-B775-F4C161DCAAE9"), CoClass(typeof(ApplicationClass))]
	public interface Application : IDualApplication, EApplication_Event {}

	[ComImport, Guid("C4679B3E-4E36-7B3B-B9F6-6CA75C49594A"), CoClass(typeof(AttachmentsClass))]
	public interface Attachments : IDualAttachments {}

	[ComImport, Guid("7171C9D8-64E1-9D32-A135-6E69184CA693"), CoClass(typeof(ColumnsClass))]
	public interface Columns : IDualColumns {}

	[ComImport, Guid("5A67BD45-EB84-474B-AE98-4BBEB568038E"), CoClass(typeof(CompositeClass))]
	public interface Composite : IDualComposite {}

	[ComImport, Guid("09365A3B-4890-8F37-8E7F-CA7B78CDE2E9"), CoClass(typeof(DatasetClass))]
	public interface Dataset : IDualDataset {}

	[ComImport, Guid("C98C5E50-0028-4678-9187-966D56F7FBB1"), CoClass(typeof(DatasetsClass))]
	public interface Datasets : IDualDatasets {}

	[ComImport, Guid("6B8D4FA6-40DA-1935-8922-2B00850A62CF"), CoClass(typeof(DisplayClass))]
	public interface Display : IDualDisplay, EDisplay_Event {}

	[ComImport, Guid("D7AE546D-F2FB-273D-8818-788E3E1E2E62"), CoClass(typeof(EntriesClass))]
	public interface Entries : IDualEntries {}

	[ComImport, Guid("94FAA971-B815-B63B-9C78-D5FD94C43E48"), CoClass(typeof(EntryClass))]
	public interface Entry : IDualEntry {}

	[ComImport, Guid("EE1EBDE0-4019-11D1-8EFF-00AA00B74348"), CoClass(typeof(GroupedSymbolsClass))]
	public interface GroupedSymbols : IDualGroupedSymbols {}

	[ComImport, Guid("AB96CB9D-C859-4E42-98CD-C09B0EF42108"), CoClass(typeof(LayerSymbolsClass))]
	public interface LayerSymbols : IDualLayerSymbols, ELayerSymbolsEvents_Event {}

	[ComImport, Guid("B9D88E8A-096B-4A1A-8EC4-73E830AF3E97"), CoClass(typeof(LayersClass))]
	public interface Layers : IDualLayers, ELayersEvents_Event {}

	/// <summary>
	/// The default interface here is IDualState, not a name built from MSState, so look for
	/// MSState's members in IDualState.
	/// </summary>
	[ComImport, Guid("955E3D70-025F-11D3-9E5E-00C04F53FF0D"), CoClass(typeof(MSStateClass))]
	public interface MSState : IDualState {}

	[ComImport, Guid("2A12FB94-01BC-4A1E-BEDF-BB8DF96804E0"), CoClass(typeof(MultiStateClass))]
	public interface MultiState : IDualMultiState, EMultiState_Event {}

	[ComImport, Guid("34FDCB34-32AE-49D5-9074-C55550DA2CCE"), CoClass(typeof(ODBCDatasetClass))]
	public interface ODBCDataset : IDualODBCDataset {}

	[ComImport, Guid("CC9D35B4-8B1F-45B4-9F3E-E7425DBAD87E"), CoClass(typeof(OLEObjectClass))]
	public interface OLEObject : IDualOLEObject {}

	[ComImport, Guid("00BCECC0-EDEB-11D2-B076-00104B2D6CEE"), CoClass(typeof(OLEObjectsClass))]
	public interface OLEObjects : IDualOLEObjects {}

	[ComImport, Guid("E1681163-8897-4166-9AFB-3C5EAF9774A1"), CoClass(typeof(PBCommandBarActiveXClass))]
	public interface PBCommandBarActiveX : IDualCommandBarActiveX {}

	[ComImport, Guid("951464E0-1232-11D4-80FA-00C04F556C75"), CoClass(typeof(PBCommandBarButtonClass))]
	public interface PBCommandBarButton : IDualCommandBarButton, ECommandBarButtonEvents_Event {}

	[ComImport, Guid("167C1E0A-8392-7A3B-A384-D0640A93571B"), CoClass(typeof(PBCommandBarClass))]
	public interface PBCommandBar : IDualCommandBar, ECommandBarEvents_Event {}

	[ComImport, Guid("97BDF8F0-1558-11D4-80FA-00C04F556C75"), CoClass(typeof(PBCommandBarComboBoxClass))]
	public interface PBCommandBarComboBox : IDualCommandBarComboBox, ECommandBarComboBoxEvents_Event {}

	[ComImport, Guid("752EE1A1-107B-11D4-80F8-00C04F556C75"), CoClass(typeof(PBCommandBarControlClass))]
	public interface PBCommandBarControl : IDualCommandBarControl {}

	[ComImport, Guid("BAE7ECA0-0FB0-11D4-80F6-00C04F556C75"), CoClass(typeof(PBCommandBarControlsClass))]
	public interface PBCommandBarControls : IDualCommandBarControls {}

	[ComImport, Guid("A9DFBAF0-123A-11D4-80FA-00C04F556C75"), CoClass(typeof(PBCommandBarPopupClass))]
	public interface PBCommandBarPopup : IDualCommandBarPopup {}

	[ComImport, Guid("EED18C30-1558-11D4-80FA-00C04F556C75"), CoClass(typeof(PBCommandBarScrollClass))]
	public interface PBCommandBarScroll : IDualCommandBarScroll, ECommandBarScrollEvents_Event {}

	[ComImport, Guid("AE4F4901-0AF5-11D4-80F6-00C04F556C75"), CoClass(typeof(PBCommandBarsClass))]
	public interface PBCommandBars : IDualCommandBars, ECommandBarsEvents_Event {}

	[ComImport, Guid("AD25DFC0-7C47-7032-A246-A36355EE0F8C"), CoClass(typeof(PBControlViewClass))]
	public interface PBControlView : IDualControlView {}

	[ComImport, Guid("C6814786-EC2E-523C-9B9B-7F5CEEA37780"), CoClass(typeof(PBDataObjectClass))]
	public interface PBDataObject : IDualDataObject {}

	[ComImport, Guid("F1EF231E-8F7E-793B-A7DA-1055D5040EB4"), CoClass(typeof(PBDataObjectFilesClass))]
	public interface PBDataObjectFiles : IDualDataObjectFiles {}

	[ComImport, Guid("7C6D3784-8D8B-45D0-BC4C-97B6F3A27185"), CoClass(typeof(PBDockWindowClass))]
	public interface PBDockWindow : IDualDockWindow, EPBDockWindow_Event {}

	/// <summary>
	/// This Guid is the same as the Guid on IDualDockWindows. A query for this interface therefore
	/// asks the object for the same IID as its default interface. Symbols and ContextHandler follow
	/// the same rule.
	/// </summary>
	[ComImport, Guid("326A107E-B94E-43C8-AA5F-49F65B54AFB3"), CoClass(typeof(PBDockWindowsClass))]
	public interface PBDockWindows : IDualDockWindows {}

	[ComImport, Guid("95196191-3F7B-C935-8384-CA611E5E1112"), CoClass(typeof(PIExpressionDatasetClass))]
	public interface PIExpressionDataset : IDualExpressionDataset {}

	[ComImport, Guid("9084B6A0-DCD2-4A5F-933B-8FE8874A8261"), CoClass(typeof(PISummaryDatasetClass))]
	public interface PISummaryDataset : IDualPISummaryDataset {}

	[ComImport, Guid("FB16477C-7236-4B21-B14E-09C5A2FC0089"), CoClass(typeof(PlaceholderClass))]
	public interface Placeholder : IDualPlaceholder {}

	[ComImport, Guid("7A5B5A94-0B50-4DA9-AD72-3F67977432DF"), CoClass(typeof(PlaceholdersClass))]
	public interface Placeholders : IDualPlaceholders {}

	[ComImport, Guid("0590B287-40F4-4B82-A905-3037D7EA27B8"), CoClass(typeof(ProcBookClass))]
	public interface ProcBook : IDualProcBook, EProcBook_Event {}

	[ComImport, Guid("3B810F72-F689-11CF-9E3D-00AA003DE8D7"), CoClass(typeof(ProcBooksClass))]
	public interface ProcBooks : IDualProcBooks {}

	[ComImport, Guid("3B810F74-F689-11CF-9E3D-00AA003DE8D7"), CoClass(typeof(SelectedSymbolsClass))]
	public interface SelectedSymbols : IDualSelectedSymbols {}

	[ComImport, Guid("F784DE75-EB8C-48B9-8D8B-48BFD3021E15"), CoClass(typeof(SymbolAttachmentsClass))]
	public interface SymbolAttachments : IDualSymbolAttachments {}

	[ComImport, Guid("64F2E871-99CE-4A52-9648-42C9DCA7856B"), CoClass(typeof(SymbolClass))]
	public interface Symbol : IDualSymbol {}

	[ComImport, Guid("DDBF2D11-0757-11D1-AA98-00A0C923693B"), CoClass(typeof(SymbolExtenderClass))]
	public interface SymbolExtender : ISymExtender, ESymExtender_Event {}

	[ComImport, Guid("5046A5D1-4DF6-11D4-BE0B-00C04F396A09"), CoClass(typeof(SymbolsClass))]
	public interface Symbols : IDualSymbols {}

	// The coclass interfaces without a wrapper class; their default interfaces hold the members that
	// callers in the other parts use.
	[ComImport, Guid("1F7D43EE-51AC-093E-80EB-713D19E90169")]
	public interface Attachment {}

	/// <summary>
	/// This interface has no base and no members, so a ConnectionPoint reference offers nothing to
	/// call early-bound. It only gives a type to the object that is passed around.
	/// </summary>
	[ComImport, Guid("0EE34217-1C89-9338-B517-CB51F26BD35F")]
	public interface ConnectionPoint {}

	[ComImport, Guid("AA25813C-84B4-1835-943F-9AAE798D71E4")]
	public interface ConnectionPoints {}

	/// <summary>
	/// Connectors has a base but no CoClass attribute, so C# rejects new Connectors(). Get an
	/// instance from the host instead.
	/// </summary>
	[ComImport, Guid("0FCB15B0-381B-4B41-910B-4AE87966CB20")]
	public interface Connectors : IDualConnectors {}

	// A named context that resolves a display's context data through its resolver.
	[ComImport, Guid("A34DF8D5-71A9-2635-91B6-FA79D3CDB25C"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualContextHandler
	{
		/// <summary>
		/// Name is read-only here, while Description can also be set.
		/// </summary>
		[DispId(1)] string Name { get; }
		[DispId(2)] string Description { get; set; }
		[DispId(3)] void ContextUpdated(Display Display);
		/// <summary>
		/// This is written as a method because a C# property other than an indexer cannot take the
		/// Display argument. Pass the display whose context string you want.
		/// </summary>
		[DispId(4)] string get_CurrentContext(Display Display);
	}

	[ComImport, Guid("A34DF8D5-71A9-2635-91B6-FA79D3CDB25C")]
	public interface ContextHandler : IDualContextHandler {}

	// The application's context handlers; Add registers a resolver (an IContextDataResolver) by name.
	[ComImport, Guid("FA0218AE-EC87-673A-8666-0AA48F815F1D"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualContextHandlers : IEnumerable
	{
		/// <summary>
		/// DispId 0 makes Item the default member for late-bound callers. vSelector travels as a
		/// VARIANT, so either a number or a name can be passed, and the host decides how to match
		/// it.
		/// </summary>
		[DispId(0)] ContextHandler Item(object vSelector);
		/// <summary>
		/// Resolver is marshalled as a bare IUnknown pointer rather than as a VARIANT or IDispatch.
		/// The bool comes back exactly as the host returns it.
		/// </summary>
		[DispId(1)] bool Add(string Name, string Description, [MarshalAs(UnmanagedType.IUnknown)] object Resolver);
		[DispId(2)] void Remove(object vSelector);
		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator. The new keyword hides IEnumerable.GetEnumerator, so
		/// foreach on a ContextHandlers reference goes through this call. MarshalTypeRef names the
		/// same marshaler that other files give as a string.
		/// </summary>
		[DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))] new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// This interface shares its Guid with IDualContextHandlers and adds nothing, so a cast from
	/// one to the other asks the object for the same IID.
	/// </summary>
	[ComImport, Guid("FA0218AE-EC87-673A-8666-0AA48F815F1D")]
	public interface ContextHandlers : IDualContextHandlers {}

	/// <summary>
	/// ConvertOption is empty here, yet BeforeConvert hands one to its handlers. Anything read from
	/// it must go through late binding or a cast to another interface.
	/// </summary>
	[ComImport, Guid("495AB8DD-E5BB-1535-90C1-B894E2575B6E")]
	public interface ConvertOption {}

	// A dataset column bound to a symbol. It has no IDualDataPoint here: the symbol library has one.
	[ComImport, Guid("A806628E-44A5-DC38-8911-BD6F9F7F770D")]
	public interface DataPoint
	{
		/// <summary>
		/// All three properties are get-only, so on this interface only SetPlaceholders changes the
		/// data point.
		/// </summary>
		[DispId(1)] string ColumnName { get; }
		[DispId(2)] Symbol Symbol { get; }
		[DispId(3)] bool Updating { get; }
		/// <summary>
		/// Placeholders are read and written through a Get/Set pair of methods rather than a
		/// property. A change therefore takes a SetPlaceholders call with a whole Placeholders
		/// collection.
		/// </summary>
		[DispId(4)] Placeholders GetPlaceholders();
		[DispId(5)] void SetPlaceholders(Placeholders Placeholders);
	}

	/// <summary>
	/// IDualDataPoints does not extend IEnumerable and has no GetEnumerator, so foreach does not
	/// compile on it. Walk it with Count and Item instead.
	/// </summary>
	[ComImport, Guid("B7583512-3E95-9633-9FF4-9AB96BACB4FB"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDataPoints
	{
		[DispId(0)] DataPoint Item(object vSelector);
		[DispId(1)] int Count { get; }
	}

	[ComImport, Guid("B7583512-3E95-9633-9FF4-9AB96BACB4FB")]
	public interface DataPoints : IDualDataPoints {}

	[ComImport, Guid("3B810F6A-F689-11CF-9E3D-00AA003DE8D7")]
	public interface Displays : IDualDisplays {}

	/// <summary>
	/// FHidden hides the interface from type browsers, FDual marks it as dual, and FDispatchable
	/// lets it be called through IDispatch.
	/// </summary>
	[ComImport, Guid("1A6BD067-FB73-F834-ACBC-D4FE330B6117"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualLayer
	{
		/// <summary>
		/// Name has no setter, so a layer cannot be renamed through this interface. Active, Locked
		/// and Visible can all be set.
		/// </summary>
		[DispId(1)] string Name { get; }
		[DispId(2)] bool Active { get; set; }
		[DispId(3)] bool Locked { get; set; }
		[DispId(4)] bool Visible { get; set; }
		[DispId(5)] PBNamedValues NamedValues { get; }
		/// <summary>
		/// LayerSymbols returns this layer's symbol collection, whose type also carries the
		/// ELayerSymbolsEvents_Event base.
		/// </summary>
		[DispId(6)] LayerSymbols LayerSymbols { get; }
	}

	[ComImport, Guid("1A6BD067-FB73-F834-ACBC-D4FE330B6117")]
	public interface Layer : IDualLayer {}

	[ComImport, Guid("A1A868B4-9375-373C-A548-8EA5BE234DA8"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualLineStyle
	{
		/// <summary>
		/// Both values are get-only ints, so a line style can be read but not changed through this
		/// interface.
		/// </summary>
		[DispId(1)] int Weight { get; }
		[DispId(2)] int End { get; }
	}

	[ComImport, Guid("A1A868B4-9375-373C-A548-8EA5BE234DA8")]
	public interface LineStyle : IDualLineStyle {}

	[ComImport, Guid("DE738013-219B-7E36-8BB9-4491257209CB"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualNamedValue
	{
		/// <summary>
		/// Value has DispId 0, so a late-bound read of a named value with no member name yields
		/// Value. It travels as a VARIANT, so any type the host supports may come back.
		/// </summary>
		[DispId(0)] object Value { get; set; }
		[DispId(1)] string Name { get; }
	}

	[ComImport, Guid("DE738013-219B-7E36-8BB9-4491257209CB")]
	public interface PBNamedValue : IDualNamedValue {}

	[ComImport, Guid("41EFB3F8-1AED-4D4F-B727-B239B98FD71E")]
	public interface PBNamedValues : IDualNamedValues {}

	[ComImport, Guid("BA5CBD26-C300-4136-98FB-6BF002A513F6")]
	public interface PBTabWindow : IDualTabWindow {}

	[ComImport, Guid("33B4B118-735E-434B-96C3-ACF076EAF606")]
	public interface PBView : IDualView {}

	[ComImport, Guid("001D2765-E28C-4898-8F73-21954D37434B")]
	public interface PBViews : IDualViews {}

	/// <summary>
	/// IDualEndpoints declares no members and no coclass interface here wraps it, so a reference of
	/// this type offers nothing to call early-bound.
	/// </summary>
	[ComImport, Guid("C14E140E-7D42-A034-AD26-5048E4672759"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualEndpoints
	{
	}
}
