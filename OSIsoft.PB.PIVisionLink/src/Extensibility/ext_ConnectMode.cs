/*
 * Lists the connect modes a host reports to OnConnection; the explicit values must match the COM
 * enumeration's numbers because they cross the interop boundary unchanged.
 */
namespace Extensibility
{
    [global::System.Runtime.InteropServices.Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
    [global::System.Runtime.InteropServices.TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_ConnectMode")]
    public enum ext_ConnectMode
    {
        ext_cm_AfterStartup = 0,
        ext_cm_Startup = 1,
        ext_cm_External = 2,
        ext_cm_CommandLine = 3,
        ext_cm_Solution = 4,
        ext_cm_UISetup = 5
    }
}
