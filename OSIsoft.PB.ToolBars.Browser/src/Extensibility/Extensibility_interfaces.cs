/*
 * Declares local copies of the COM add-in interface IDTExtensibility2 and of its connect-mode and
 * disconnect-mode enums. The TypeIdentifier scope and name strings let the runtime treat these as
 * equivalent to types of the same identity defined elsewhere. A host calls the interface through
 * COM using DispIds 1 to 5, passing an ext_ConnectMode to OnConnection and an ext_DisconnectMode
 * to OnDisconnection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Extensibility
{
  [CompilerGenerated]
  [TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_ConnectMode")]
  [Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
  public enum ext_ConnectMode
  {
    /// <summary>
    /// Values are implicit, from 0 (ext_cm_AfterStartup) to 5 (ext_cm_UISetup), so the member order
    /// must match the COM definition.
    /// </summary>
    ext_cm_AfterStartup,
    ext_cm_Startup,
    ext_cm_External,
    ext_cm_CommandLine,
    ext_cm_Solution,
    ext_cm_UISetup,
  }

  [TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_DisconnectMode")]
  [CompilerGenerated]
  [Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
  public enum ext_DisconnectMode
  {
    ext_dm_HostShutdown,
    ext_dm_UserClosed,
    ext_dm_UISetupComplete,
    ext_dm_SolutionClosed,
  }

  [ComImport]
  [TypeIdentifier]
  [CompilerGenerated]
  [Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
  public interface IDTExtensibility2
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void OnConnection([In][MarshalAs(UnmanagedType.IDispatch)] object Application, [In] ext_ConnectMode ConnectMode, [In][MarshalAs(UnmanagedType.IDispatch)] object AddInInst, [In] ref Array custom);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnDisconnection([In] ext_DisconnectMode RemoveMode, [In] ref Array custom);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    void OnAddInsUpdate([In] ref Array custom);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void OnStartupComplete([In] ref Array custom);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void OnBeginShutdown([In] ref Array custom);
  }
}
