/*
 * Declares the COM add-in callback interface and its two connect and disconnect mode enums, with a
 * fixed interface Guid and DispIds, so a host can call an add-in's OnConnection, OnDisconnection
 * and the other callbacks through COM dispatch.
 */
using System;
using System.Runtime.InteropServices;

namespace Extensibility
{
	#region Extensiblity Enumerations

	[ComImport]
	[Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
	public interface IDTExtensibility2
	{
        [DispId(1)]
        void OnConnection([In, MarshalAs(UnmanagedType.IDispatch)] object Application, [In] ext_ConnectMode ConnectMode, [In, MarshalAs(UnmanagedType.IDispatch)] object AddInInst, [In] ref Array custom);
        [DispId(2)]
        void OnDisconnection([In] ext_DisconnectMode RemoveMode, [In] ref Array custom);
        [DispId(3)]
        void OnAddInsUpdate([In] ref Array custom);
        [DispId(4)]
        void OnStartupComplete([In] ref Array custom);
        [DispId(5)]
        void OnBeginShutdown([In] ref Array custom);
	}

	// Values that indicate how the add-in was loaded
	[Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
	public enum ext_ConnectMode
	{
		/// <summary>
		/// Members count up from 0 in declaration order, so ext_cm_Startup is 1 and ext_cm_UISetup
		/// is 5.
		/// </summary>
		ext_cm_AfterStartup = 0,
		ext_cm_Startup,
		ext_cm_External,
		ext_cm_CommandLine,
        ext_cm_Solution,
        ext_cm_UISetup,
	} ;

	[Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
	public enum ext_DisconnectMode
	{
		/// <summary>
		/// Likewise, ext_dm_UserClosed is 1 and ext_dm_SolutionClosed is 3.
		/// </summary>
		ext_dm_HostShutdown = 0,
		ext_dm_UserClosed,
		ext_dm_UISetupComplete,
        ext_dm_SolutionClosed,
	} ;

	#endregion
}
