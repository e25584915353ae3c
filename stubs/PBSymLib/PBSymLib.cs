// Stand-in for the host's symbol library: the interfaces of its trend, value, bar, arc, connector, line, polyline, polygon, text and button symbols, holding the members the project calls.
using System.Runtime.InteropServices;
using PBObjLib;

namespace PBSymLib
{
    [ComImport, Guid("EAE3D313-C576-4F98-BBF9-842F7B5D8FC4"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDualTrend
    {
        [DispId(1)] int Top { get; set; }
        [DispId(2)] int Left { get; set; }
        [DispId(3)] int Width { get; }
        [DispId(4)] string Name { get; }
        [DispId(5)] int TraceCount { get; }
        [DispId(6)] short CurrentTrace { get; set; }
        [DispId(7)] int TraceValuesCount { get; }
        [DispId(8)] int CursorCount { get; }
        [DispId(9)] short CurrentCursor { get; set; }
        [DispId(10)] string ConfigStartTime { get; }
        [DispId(11)] string ConfigEndTime { get; }
        [DispId(12)] PBObjLib.pbTagInfoType TagInfoType { get; }
        [DispId(13)] PBObjLib.pbTagInfoType ResolvedTagInfoType { get; }
        [DispId(14)] IDualDataPoint DataPoint { get; }
        [DispId(15)] string GetTagName(int index);
        [DispId(16)] string GetResolvedTagName(int index);
        [DispId(17)] void SetTagName(int index, string tagName);
        [DispId(18)] void AddTrace(string tagName);
        [DispId(19)] object GetTracePIValue(int index);
        [DispId(20)] void GetTraceValue(int index, out object time, out object value);
        [DispId(21)] object GetValue(out object date, out object status);
        [DispId(22)] TrendFormat GetFormat();
    }

    [ComImport, Guid("EAE3D313-C576-4F98-BBF9-842F7B5D8FC4")]
    public interface Trend : IDualTrend
    {
    }

    [ComImport, Guid("619C73B4-9B3A-4A08-8AC0-914B2918A0C3"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDualValue
    {
        [DispId(1)] int Top { get; set; }
        [DispId(2)] int Left { get; set; }
        [DispId(3)] int Height { get; set; }
        [DispId(4)] string Name { get; }
        [DispId(5)] bool IsMultiState { get; }
        [DispId(6)] PBObjLib.pbTagInfoType TagInfoType { get; }
        [DispId(7)] PBObjLib.pbTagInfoType ResolvedTagInfoType { get; }
        [DispId(8)] IDualDataPoint DataPoint { get; }
        [DispId(9)] string GetTagName(int index);
        [DispId(10)] string GetResolvedTagName(int index);
        [DispId(11)] void SetTagName(string tagName);
        [DispId(12)] MultiState GetMultiState();
    }

    [ComImport, Guid("619C73B4-9B3A-4A08-8AC0-914B2918A0C3")]
    public interface Value : IDualValue
    {
    }

    [ComImport, Guid("11BC376F-8B50-4103-A65A-37551D7A02D5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDualBar
    {
        [DispId(1)] int Top { get; set; }
        [DispId(2)] int Left { get; set; }
        [DispId(3)] int Height { get; set; }
        [DispId(4)] int Width { get; set; }
        [DispId(5)] string Name { get; }
        [DispId(6)] bool IsMultiState { get; }
        [DispId(7)] PBObjLib.pbTagInfoType TagInfoType { get; }
        [DispId(8)] PBObjLib.pbTagInfoType ResolvedTagInfoType { get; }
        [DispId(9)] IDualDataPoint DataPoint { get; }
        [DispId(10)] string GetTagName(int index);
        [DispId(11)] string GetResolvedTagName(int index);
        [DispId(12)] void SetTagName(string tagName);
        [DispId(13)] MultiState GetMultiState();
    }

    [ComImport, Guid("11BC376F-8B50-4103-A65A-37551D7A02D5")]
    public interface Bar : IDualBar
    {
    }

    [ComImport, Guid("88180E1B-0F09-4EF3-A481-DA8444320A8A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDualArc
    {
        [DispId(1)] int Top { get; set; }
        [DispId(2)] int Left { get; set; }
        [DispId(3)] int Height { get; set; }
        [DispId(4)] int Width { get; set; }
        [DispId(5)] int StartAngle { get; set; }
        [DispId(6)] int EndAngle { get; set; }
        [DispId(7)] Endpoints svgEndpoints2 { get; }
    }

    [ComImport, Guid("88180E1B-0F09-4EF3-A481-DA8444320A8A")]
    public interface Arc : IDualArc
    {
    }

    [ComImport, Guid("D7235E0D-CF8E-42E2-82C4-8072A44DB7E5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Connector
    {
        [DispId(1)] Endpoints Endpoints { get; }
    }

    // The points of a connector or arc, numbered from 1.
    [ComImport, Guid("8D17AA76-57E1-45AD-9D66-FE181FD4FEFF"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Endpoints
    {
        [DispId(1)] int Count { get; }
        [DispId(2)] Endpoint Item(int index);
        [DispId(3)] void Add(int x, int y);
    }

    [ComImport, Guid("CFDE8B43-8729-4753-8D53-E359249929B1"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Endpoint
    {
        [DispId(1)] int x { get; }
        [DispId(2)] int y { get; }
    }

    [ComImport, Guid("327FE175-7874-435E-8EA6-63F449F05CFB"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface TrendFormat
    {
        [DispId(1)] bool ShowTagName { get; }
        [DispId(2)] bool ShowValue { get; }
        [DispId(3)] bool ShowEngUnits { get; }
    }

    [ComImport, Guid("53A41A7D-8B65-4CE6-A147-C46B12DB791D"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface TrendElements
    {
    }

    [ComImport, Guid("D3952383-C359-4BFC-8A63-661C4C0FF3EA"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface TrendElement
    {
    }

    [ComImport, Guid("94F5C593-6C3E-4D64-B311-7C858136F2D3"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDualButtonDefinition
    {
        [DispId(1)] string Action { get; set; }
        [DispId(2)] string RelativePath { get; }
    }

    [ComImport, Guid("94F5C593-6C3E-4D64-B311-7C858136F2D3")]
    public interface ButtonDefinition : IDualButtonDefinition
    {
    }

    // The data point behind a value, bar or trend trace.
    [ComImport, Guid("86A00B92-56B2-40E6-B6AC-EDD4963E9CDB"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDualDataPoint
    {
    }

    /// <summary>How a symbol's tag is given: a PI point, a dataset column (context), or a name without a server.</summary>
    public enum pbTagInfoType
    {
        pbTagInfoStandard,
        pbTagInfoContext,
        pbTagUnqualified
    }

    [ComImport, Guid("6B1D5A0E-2F4C-4E0B-9B7A-1C3E5D7F9A01"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Line
    {
        [DispId(1)] Endpoints Endpoints { get; }
    }

    [ComImport, Guid("6B1D5A0E-2F4C-4E0B-9B7A-1C3E5D7F9A02"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Polyline
    {
        [DispId(1)] Endpoints Endpoints { get; }
    }

    [ComImport, Guid("6B1D5A0E-2F4C-4E0B-9B7A-1C3E5D7F9A03"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Polygon
    {
        [DispId(1)] Endpoints Endpoints { get; }
    }

    [ComImport, Guid("6B1D5A0E-2F4C-4E0B-9B7A-1C3E5D7F9A04"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Text
    {
        [DispId(1)] string Contents { get; set; }
    }

    [ComImport, Guid("6B1D5A0E-2F4C-4E0B-9B7A-1C3E5D7F9A05"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Button
    {
        [DispId(1)] string Contents { get; set; }
        [DispId(2)] ButtonDefinition ButtonDefinition { get; }
    }
}

namespace PBSymLib
{
    using System.Runtime.InteropServices;

    // The events of a trend: new data for a trace, a cursor dropped at a time, a zoom, a new time range.
    [ComImport, Guid("0E5B7F43-2B1C-4C7E-9E36-5A3C0D7B9A12"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ETrend
    {
        [DispId(1)] void DataUpdate(short nTrace);
        [DispId(2)] void DropCursorUTC(ref bool bCancel, short nCursor, double dNewTime);
        [DispId(3)] void Zoom();
        [DispId(4)] void TimeRangeChangeUTC(double StartTime, double EndTime);
    }
}
