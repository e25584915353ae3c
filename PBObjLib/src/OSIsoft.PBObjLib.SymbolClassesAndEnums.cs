/*
 * Declares the COM interop types for a symbol library: two imported coclasses whose members
 * forward through the runtime to a registered COM object, and the enums and constants passed to
 * and from those calls. A caller gets a SymbolsClass collection and adds symbols by passing a
 * pbSYMBOLTYPE value. It reads them back through the Item default member or a foreach loop, and
 * removes them by selector. SymbolExtenderClass raises its events through the ESymExtender source
 * interface. The enums hold no logic; only their numbers cross the COM boundary, and several
 * members are aliases that share one value.
 */
namespace PBObjLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with the class GUID means that constructing this class activates the registered
    /// COM class. ComSourceInterfaces exposes the ESymExtender outgoing events as .NET events
    /// through ESymExtender_Event.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden), ComImport, Guid("46E12E81-0758-11D1-AA98-00A0C923693B"), ComSourceInterfaces("PBObjLib.ESymExtender\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class SymbolExtenderClass : ISymExtender, SymbolExtender, ESymExtender_Event
    {
        /// <summary>
        /// Neither method has a managed body: InternalCall with the Runtime code type makes the CLR
        /// dispatch the call to the COM object. PreserveSig keeps the signature as declared instead
        /// of turning a hidden HRESULT into an exception.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-801), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-804), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Index();
    }

    /// <summary>
    /// DefaultMember("Item") and Item's DispId 0, which is the standard DISPID_VALUE, let
    /// late-bound callers index the collection directly without naming Item.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("3B810F75-F689-11CF-9E3D-00AA003DE8D7"), DefaultMember("Item"), ClassInterface(ClassInterfaceType.None)]
    public class SymbolsClass : IDualSymbols, Symbols, IEnumerable
    {
        /// <summary>
        /// Unlike Add, this hidden variant takes no ProgID and returns the new object as a raw
        /// IDispatch rather than a typed Symbol.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object _xAdd([In] pbSYMBOLTYPE lType);
        /// <summary>
        /// The selector is marshaled as a VARIANT, so the COM side decides which argument kinds it
        /// accepts. The bool result comes straight from the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Symbol Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// that the COM object returns in an IEnumerator, which is what lets foreach walk a
        /// SymbolsClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// When ProgID is omitted, interop passes Type.Missing, which is sent as a VARIANT marked
        /// parameter-not-found, so the COM side applies its own default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Symbol Add([In] pbSYMBOLTYPE lType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ProgID);

        /// <summary>
        /// Count has no cached field; each read calls the COM object, so it reflects adds and
        /// removes made through any reference to the same collection.
        /// </summary>
        [DispId(0x20002)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("FD8C59FC-7592-4154-98B7-7FCA922A041A")]
    public enum pbAttachmentPosition
    {
        pbAPLeft,
        pbAPRight,
        pbAPTop,
        pbAPBottom
    }

    public enum pbBarPosition
    {
        pbBarLeft,
        pbBarTop,
        pbBarRight,
        pbBarBottom,
        pbBarFloating,
        pbBarPopup
    }

    public enum pbBarType
    {
        pbBarTypeNormal,
        /// <summary>
        /// Value 1 has no name here, so casting 1 to pbBarType gives a value for which
        /// Enum.IsDefined returns false.
        /// </summary>
        pbBarTypePopup = 2
    }

    public enum pbButtonStyle
    {
        pbButtonAutomatic,
        pbButtonIcon,
        pbButtonCaption,
        pbButtonIconAndCaption
    }

    public enum pbClipboardFormats
    {
        /// <summary>
        /// The positive values match the Windows standard clipboard format IDs: CF_TEXT, CF_BITMAP,
        /// CF_METAFILEPICT, CF_DIB, CF_PALETTE, CF_ENHMETAFILE and CF_HDROP. The two negative
        /// values lie outside that range.
        /// </summary>
        pbCFLink = -16640,
        pbCFText = 1,
        pbCFBitmap = 2,
        pbCFMetafile = 3,
        pbCFDIB = 8,
        pbCFPalette = 9,
        pbCFEMetafile = 14,
        pbCFFiles = 15,
        pbCFRTF = -16639
    }

    public enum pbComboStyle
    {
        pbComboNormal,
        pbComboLabel
    }

    [Guid("1FBA6399-F7E2-465F-8686-0D4EF11EA33C")]
    public enum pbConnPtAddAction
    {
        /// <summary>
        /// Numbering starts at 1, so default(pbConnPtAddAction), which is 0, is not a named action.
        /// An unassigned field of this type holds no valid choice. The same holds for the delete
        /// and rename enums below.
        /// </summary>
        pbCPAAdd = 1,
        pbCPACancelAdd,
        pbCPAUseNearestCP,
        pbCPAUseProvidedCP
    }

    [Guid("49C3D3ED-30B3-481A-98BF-B4B309E469B4"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum pbConnPtDeleteAction
    {
        pbCPDDelete = 1,
        pbCPDCancelDelete,
        pbCPDAuto
    }

    [Guid("964F81F1-1D95-4E3B-ABD5-53185FD7EB27"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum pbConnPtRenameAction
    {
        pbCPRRename = 1,
        pbCPRCancelRename
    }

    public enum pbConnectEnum
    {
        pbConnectRetry,
        pbConnectDefault,
        pbConnectFail
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("11D873AF-16FA-47BE-BC53-A0191C5CF674")]
    public enum pbConnectionDirection
    {
        pbCDLeft,
        pbCDRight,
        pbCDTop,
        pbCDBottom,
        pbCDCenter,
        pbCDTopLeft,
        pbCDBottomLeft,
        pbCDTopRight,
        pbCDBottomRight
    }

    public static class pbConstants
    {
        /// <summary>
        /// ColorNone and pbColorNone are both -1, so comparisons against either name behave the
        /// same. The hidden one is kept out of the type library.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        public const int ColorNone = -1;
        /// <summary>
        /// The ready states take the values 1, 2 and 4; 3 has no name.
        /// </summary>
        public const int pbAppReadyStateAddInsLoaded = 4;
        public const int pbAppReadyStateLoaded = 2;
        public const int pbAppReadyStateLoading = 1;
        public const int pbColorNone = -1;
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("EFC6D431-02B8-4946-B2BD-95FEF0D99D40")]
    public enum pbContextType
    {
        pbContextData,
        pbContextTime,
        pbContextUOM
    }

    public enum pbControlType
    {
        /// <summary>
        /// The values are not contiguous: -1, 1, 6, 7, 10, and then 0x3e9 (1001) and 0x3ea (1002).
        /// A switch or range check cannot assume a dense range.
        /// </summary>
        pbControlUnknown = -1,
        pbControlButton = 1,
        pbControlPopup = 10,
        pbControlScroll = 0x3e9,
        pbControlComboBox = 0x3ea,
        pbControlSplitDropdown = 6,
        pbControlActiveX = 7,
        // Names that callers in the other parts use for the same values.
        pbControlTypeActiveX = pbControlActiveX
    }

    public enum pbConvertOption
    {
        pbPromptConvert,
        pbConvert,
        pbNotConvert
    }

    public enum pbDatasetType
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a defined dataset type.
        /// </summary>
        pbDatasetODBC = 1,
        pbDatasetPISummary,
        pbDatasetAddIn,
        pbDatasetPIExpression
    }

    public enum pbDockPosition
    {
        pbDockLeft,
        pbDockTop,
        pbDockRight,
        pbDockBottom,
        pbDockFloating,
        // Names that callers in the other parts use for the same values.
        pbDockPositionLeft = pbDockLeft,
        /// <summary>
        /// Because several names share each value, Enum.ToString on 4 may return pbDockFloating,
        /// pbDockPositionFloating, pbDockFloat or pbFloat, and which one is not guaranteed. Compare
        /// numeric values rather than names; Enum.Parse accepts any alias.
        /// </summary>
        pbDockPositionTop = pbDockTop,
        pbDockPositionRight = pbDockRight,
        pbDockPositionBottom = pbDockBottom,
        pbDockPositionFloating = pbDockFloating,
        pbDockFloat = pbDockFloating,
        pbFloat = pbDockFloating
    }

    public enum pbDockWindowType
    {
        pbTypeSingleViewWindow,
        pbTypeTabWindow,
        // Names that callers in the other parts use for the same values.
        pbDockWindowView = pbTypeSingleViewWindow,
        pbDockWindowTypeStandard = pbTypeSingleViewWindow
    }

    public enum pbDropEffect
    {
        pbDropEffectNone,
        pbDropEffectCopy,
        pbDropEffectMove,
        /// <summary>
        /// pbDropEffectScroll is int.MinValue, which has only the sign bit set, so it can be ORed
        /// with Copy or Move without overlap. For example, Scroll | Copy is -2147483647.
        /// </summary>
        pbDropEffectScroll = -2147483648
    }

    public enum pbEntryLinkType
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a defined link type.
        /// </summary>
        pbEntryPDIEmbeddedInLocalPIW = 1,
        pbEntryLinkedPDI,
        pbEntryLinkedPIW,
        pbEntryLabel,
        pbEntryOS,
        pbEntryUnknown
    }

    public enum pbErrorValueEnum
    {
        /// <summary>
        /// Members are listed alphabetically, not by value, so the order here says nothing about
        /// numeric order. Values run from pbErrUnknown (0x2007) up to pbErrLast (0x20cf), which is
        /// above every other code listed. For example, 0x2080 is 8320 in decimal.
        /// </summary>
        pbErrArgumentOutofRange = 0x2080,
        pbErrCannotChangeDatasetName = 0x20ae,
        pbErrCannotSetDataset = 0x20ad,
        pbErrCannotUndo = 0x206d,
        pbErrCountLessThanTwo = 0x208c,
        pbErrDataProviderBadStatusField = 0x2095,
        pbErrDataProviderBadTimeField = 0x2094,
        pbErrDataProviderNoDataField = 0x2096,
        pbErrDataProviderNoMatchingField = 0x2098,
        pbErrDataProviderTypeMisMatchField = 0x2097,
        pbErrDatasetReadOnly = 0x20ac,
        pbErrDirectoryNotExist = 0x206e,
        pbErrDisplayNotFound = 0x206f,
        pbErrDuplicateTag = 0x2087,
        pbErrEndpointsReadOnly = 0x20a7,
        pbErrFileAlreadyExists = 0x20b6,
        pbErrFileLocked = 0x20b7,
        pbErrFileNotExist = 0x2070,
        pbErrFileOpen = 0x20c0,
        pbErrFileRead = 0x20bd,
        pbErrFormatBeingChanged = 0x20a1,
        pbErrFormatPenSameAsBkgrnd = 0x20a0,
        pbErrImageFormatValue = 0x20ba,
        pbErrImageSizingValue = 0x20bc,
        pbErrImport = 0x2071,
        pbErrInitDataProviderFailed = 0x2093,
        pbErrInsertPBFailed = 0x209c,
        pbErrInvalidCurrentTraceIndex = 0x2086,
        pbErrInvalidDataset = 0x20aa,
        pbErrInvalidFileFormat = 0x20bb,
        pbErrInvalidFileName = 0x20bf,
        pbErrInvalidImage = 0x20c1,
        pbErrInvalidNullPointer = 0x20a2,
        pbErrInvalidQuery = 0x20ab,
        pbErrInvalidServer = 0x2083,
        pbErrInvalidTag = 0x2082,
        pbErrInvalidTimeRange = 0x2084,
        pbErrInvalidTypeParameter = 0x2081,
        pbErrInvalidValueFormat = 0x2088,
        pbErrInvalidWidthHeight = 0x20be,
        pbErrItemNotExist = 0x20a4,
        pbErrItemNotRemoved = 0x209b,
        pbErrItemZombified = 0x209e,
        pbErrLabelNotUnique = 0x20af,
        pbErrLast = 0x20cf,
        pbErrLoadIconFailed = 0x209d,
        pbErrMaximumPoints = 0x20a6,
        pbErrMinimumPoints = 0x20a5,
        pbErrMissingArgument = 0x2085,
        pbErrNameNotUnique = 0x2073,
        pbErrNoDataInDataProvider = 0x2099,
        pbErrNoFlipping = 0x2074,
        pbErrNoIcons = 0x2075,
        pbErrNoMemory = 0x2076,
        pbErrNoMoreCursors = 0x2077,
        pbErrNoMoreTraces = 0x2078,
        pbErrNoPIData = 0x2079,
        pbErrNoSelectedSymbols = 0x2091,
        pbErrNotEnoughSpace = 0x20b9,
        pbErrNotExpressionDS = 0x20a8,
        pbErrNotSummaryDS = 0x20a9,
        pbErrNotSupportedArgument = 0x209a,
        pbErrNoTrace = 0x208a,
        pbErrNoWindows = 0x207a,
        pbErrNothingToUndo = 0x207b,
        pbErrOutsideDisplay = 0x207c,
        pbErrParentNotSet = 0x2089,
        pbErrPartEventFailed = 0x209f,
        pbErrPrinter = 0x207d,
        pbErrPublishFileFailed = 0x20a3,
        pbErrRelativePathNotAllowed = 0x20b8,
        pbErrRequiredBuildMode = 0x2090,
        pbErrRequiredCurrentCursor = 0x2092,
        pbErrServerNotFound = 0x207e,
        pbErrUnableToSave = 0x208f,
        pbErrUnableToWriteToDevice = 0x207f,
        pbErrUnknown = 0x2007,
        pbErrUnSupported = 0x208b,
        pbErrUnSupportedInEmbed = 0x208e,
        pbErrUnSupportedParam = 0x208d
    }

    [Guid("1E163A01-4166-11D4-BDFA-00C04F396A09"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum pbFlipType
    {
        pbFlipHorizontal,
        pbFlipVertical,
        pbFlipNone,
        pbFlipBoth
    }

    [Guid("58C83CB6-E76D-4F2E-8ACC-9E1072990CD3"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum pbFlowDirection
    {
        pbFDForward,
        pbFDReverse,
        pbFDBidirectional,
        pbFDNone
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("1FEA7DB4-6B68-4B85-8688-20EA6942F5AA")]
    public enum pbLinkOptions
    {
        /// <summary>
        /// The values are the bits 1, 2 and 8, so callers can combine them with |. The enum has no
        /// [Flags] attribute, so ToString on pbLinkOpenNewWindow | pbLinkIgnoreDefaultShellCommand,
        /// which is 9, yields "9" rather than the names.
        /// </summary>
        pbLinkOpenNewWindow = 1,
        pbLinkUseRelativePathFirst = 2,
        pbLinkIgnoreDefaultShellCommand = 8
    }

    public enum pbMousePointer
    {
        pbMPDefault,
        pbMPArrow,
        pbMPCross,
        pbMPIBeam,
        /// <summary>
        /// Values 4 and 5 are skipped, so pbMPSizeNESW is 6 and the run continues to pbMPSizeAll at
        /// 15. pbMPCustom jumps to 0x63, which is 99.
        /// </summary>
        pbMPSizeNESW = 6,
        pbMPSizeNS,
        pbMPSizeNWSE,
        pbMPSizeWE,
        pbMPUpArrow,
        pbMPHourGlass,
        pbMPNoDrop,
        pbMPAppStarting,
        pbMPHelp,
        pbMPSizeAll,
        pbMPCustom = 0x63
    }

    public enum pbPlaceholderType
    {
        pbPlaceholderPiTag,
        pbPlaceholderStartTime,
        pbPlaceholderEndTime,
        pbPlaceholderText,
        pbPlaceholderUnk
    }

    /// <summary>
    /// These numbers are what SymbolsClass.Add and _xAdd pass to the COM object, so renumbering a
    /// member changes which symbol kind gets created.
    /// </summary>
    public enum pbSYMBOLTYPE
    {
        pbSymbolComposite,
        pbSymbolLine,
        pbSymbolRectangle,
        pbSymbolEllipse,
        pbSymbolText,
        pbSymbolPolyline,
        pbSymbolPolygon,
        pbSymbolValue,
        /// <summary>
        /// After pbSymbolValue (7) the numbering skips 8. Later members are also sparse: 16, 21,
        /// 24, 27 and 29.
        /// </summary>
        pbSymbolButton = 9,
        pbSymbolTrend,
        pbSymbolArc,
        pbSymbolBar,
        pbSymbolBitmap,
        pbSymbolControl,
        pbSymbolTBSymbol = 0x10,
        pbSymbolBTrend = 0x15,
        pbSymbolSQC = 0x18,
        pbSymbolConnector = 0x1b,
        pbSymbolBGroup = 0x15,
        pbSymbolXYPlot = 0x1d,
        // Names that callers in the other parts use for the same values.
        pbSYMBOLTYPE_VALUE = pbSymbolValue,
        pbSYMBOLTYPE_TREND = pbSymbolTrend,
        pbSYMBOLTYPE_BARCHART = pbSymbolBar,
        pbSYMBOLTYPE_XYPLOT = pbSymbolXYPlot
    }

    public enum pbScrollBarStatus
    {
        pbOff,
        pbOn,
        pbAuto
    }

    public enum pbScrollType
    {
        pbScrollLineBack,
        pbScrollLineForward,
        pbScrollPageBack,
        pbScrollPageForward,
        pbScrollThumbPos,
        pbScrollThumbTrack,
        pbScrollMin,
        pbScrollMax
    }

    public enum pbTabOrientation
    {
        pbTabOrientationTop,
        pbTabOrientationBottom,
        pbTabOrientationLeft,
        pbTabOrientationRight
    }

    [Guid("A35BDB03-04E0-445F-830E-37F02F16944A")]
    public enum pbTagInfoType
    {
        pbPITag,
        pbDataSet,
        pbContext,
        pbUndetermined
    }

    [Guid("4F2D43C8-8786-45C4-9F50-BD64436365AE")]
    public enum pbTimeFormat
    {
        /// <summary>
        /// pbPITimeFormat is 0 and pbLocalWindowsFormat is 1.
        /// </summary>
        pbPITimeFormat,
        pbLocalWindowsFormat,
        // Names that callers in the other parts use for the same values.
        pbLocalTimeFormat = pbLocalWindowsFormat
    }

    public enum pbTrendORIENTATION
    {
        pbTrendEndTimeTop,
        pbTrendEndTimeBottom,
        pbTrendEndTimeRight
    }

    public enum pbViewType
    {
        pbControlViewType,
        // Names that callers in the other parts use for the same values.
        pbControlView = pbControlViewType,
        /// <summary>
        /// The enum has a single value, 0, under three names.
        /// </summary>
        pbViewTypeControl = pbControlViewType
    }

    public enum pbWindowState
    {
        pbWindowStateNormal,
        pbWindowStateMinimized,
        pbWindowStateMaximized
    }

    public enum pbpdFILEFORMAT
    {
        /// <summary>
        /// Values run from 0 (pbpdFormatDisplay) to 5 (pbpdFormatSVG), and pbpdFileFormatPNG equals
        /// 4.
        /// </summary>
        pbpdFormatDisplay,
        pbpdFormatJPEG,
        pbpdFormatBitmap,
        pbpdFormatMetafile,
        pbpdFormatPNG,
        pbpdFormatSVG,
        // Names that callers in the other parts use for the same values.
        pbpdFileFormatPNG = pbpdFormatPNG
    }
}
