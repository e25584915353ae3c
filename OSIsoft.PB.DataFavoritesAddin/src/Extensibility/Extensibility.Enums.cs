/*
 * Declares the connect and disconnect mode enumerations passed to the add-in interface's
 * callbacks, each bound to a fixed COM Guid.
 */
namespace Extensibility
{
    using System;
	using System.Runtime.InteropServices;
	using global::System.Reflection;
	using global::System.Runtime.CompilerServices;
	using global::System.Diagnostics;
	using global::System.Windows.Forms;

    #region enums used by shim 
    /// <summary>
    /// Members take implicit values in declared order, for example ext_cm_AfterStartup is 0 and
    /// ext_cm_UISetup is 5, so reordering changes the integers exchanged over COM.
    /// </summary>
    [Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
	public enum ext_ConnectMode
	{
		ext_cm_AfterStartup,

		ext_cm_Startup,

		ext_cm_External,

		ext_cm_CommandLine,

		ext_cm_Solution,

		ext_cm_UISetup
	}

	[Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
	public enum ext_DisconnectMode
	{
		ext_dm_HostShutdown,

		ext_dm_UserClosed,

		ext_dm_UISetupComplete,

		ext_dm_SolutionClosed
	}
    #endregion

}
