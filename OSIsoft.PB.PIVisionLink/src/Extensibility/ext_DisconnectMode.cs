/*
 * Lists the reasons a host passes to OnDisconnection; the explicit values must stay equal to the
 * COM enumeration's numbers.
 */
namespace Extensibility
{
    [global::System.Runtime.InteropServices.Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
    [global::System.Runtime.InteropServices.TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_DisconnectMode")]
    public enum ext_DisconnectMode
    {
        ext_dm_HostShutdown = 0,
        ext_dm_UserClosed = 1,
        ext_dm_UISetupComplete = 2,
        ext_dm_SolutionClosed = 3
    }
}
