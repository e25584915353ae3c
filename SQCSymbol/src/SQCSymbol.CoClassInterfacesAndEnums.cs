namespace SQCSymbol
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces: each carries the Guid of its default interface. Interfaces whose IID
    /// the code does not give are declared without ComImport.
    /// </summary>
    [ComImport, Guid("BCD58264-B15D-4C99-A8C8-F9828DB4D519"), CoClass(typeof(SQCSymbolClass))]
    public interface SQCSymbol : IDualPISQCSymbol, EPISQCSymbol_Event
    {
    }

    [ComImport, Guid("2D5044D1-2AF4-4912-B0FF-0D965B3E3E26"), CoClass(typeof(SQCSymbolDefinitionClass))]
    public interface SQCSymbolDefinition : IDualPISQCSymbolDefinition
    {
    }

    [ComImport, Guid("0567F835-6A35-47E3-B299-9D51E2FD32F3")]
    public interface SQCSymbolFormat : IDualSQCSymbolFormat
    {
    }

    [ComImport, Guid("9D18922B-D7BB-4CD8-B85C-A52A7A266029"), CoClass(typeof(CursorsClass))]
    public interface Cursors : IDualCursors
    {
    }

    /// <summary>
    /// Newest cursor interface; CursorClass implements only the v3_2 members, so it adds none.
    /// </summary>
    public interface IDualCursor : IDualCursor_v3_2
    {
    }

    public interface Cursor : IDualCursor
    {
    }

    /// <summary>
    /// How the plot's start is given. GetPlotTime hands it back as a plain int; callers name only
    /// the start at a trigger tag, and read 2 as a start relative to the end.
    /// </summary>
    public enum StartTypeEnum
    {
        tag = 3,
    }

    /// <summary>
    /// Enums the interfaces take or return; no caller names a member.
    /// </summary>
    public enum ScaleTypeEnum
    {
    }

    public enum SamplingTypeEnum
    {
    }

    public enum TransitionFilterEnum
    {
    }

    public enum SampleRelativePositionEnum
    {
    }

    public enum ZonesEnum
    {
    }

    public enum SigmaCalcEnum
    {
    }
}
