// Stand-in for ADODB (the Windows ActiveX Data Objects COM library), which no registry serves.
// It holds only what the project names: the Recordset type that the host's dataset interfaces take.
namespace ADODB
{
    public interface Recordset
    {
        Fields Fields { get; }
    }
}
