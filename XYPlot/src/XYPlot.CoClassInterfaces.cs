namespace XYPlot
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces: each carries the Guid of its default interface. Interfaces whose IID
    /// the code does not give are declared without ComImport.
    /// </summary>
    [ComImport, Guid("2A3D2C03-48F8-4EF5-96AC-959AF245C088"), CoClass(typeof(XYPlotClass))]
    public interface XYPlot : IDualXYPlot, EXYPlot_Event
    {
    }

    [ComImport, Guid("C2C3B765-F109-4D79-B19C-A9400705C5D8"), CoClass(typeof(XYTagClass))]
    public interface XYTag : IDualXYTag
    {
    }

    [ComImport, Guid("495ED95B-F77F-46DB-9B54-895EED831238"), CoClass(typeof(XYTagsClass))]
    public interface XYTags : IDualXYTags
    {
    }

    [ComImport, Guid("F9FC7846-476D-44D9-8E0B-2AD63F2F08D4"), CoClass(typeof(XYStatsClass))]
    public interface XYStats : IDualXYStats
    {
    }

    [ComImport, Guid("64C13314-717A-4010-9BB4-9007343F0AC1")]
    public interface XYPairs : IDualXYPairs
    {
    }

    [ComImport, Guid("A4B5D01D-19B9-4BD1-8B0A-073B14F3F26B")]
    public interface XYPair : IDualXYPair
    {
    }

    [ComImport, Guid("8997E4AD-D7F0-43DB-8753-3F73419857DA")]
    public interface XYCursors : IDualXYCursors
    {
    }

    public interface IDualXYDefinition
    {
        [DispId(1)]
        XYTags Tags { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public interface XYDefinition : IDualXYDefinition
    {
    }

    /// <summary>
    /// Passed only whole, through GetFormat and SetFormat; no member is read.
    /// </summary>
    public interface XYFormat
    {
    }

    /// <summary>
    /// Statistics of one tag's series. The figures come as text, as the plot shows them.
    /// </summary>
    public interface XYStat
    {
        [DispId(1)]
        XYTag XYTag { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2)]
        string Mean { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        string StdDev { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        string CorrelationCoefficient { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(5)]
        string Slope { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(6)]
        string Offset { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    public interface XYCursor
    {
        /// <summary>
        /// The X/Y pairs at the cursor, one per plotted series.
        /// </summary>
        [DispId(1)]
        XYPairs CursorPoints { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
