using System;
using System.Runtime.InteropServices;

namespace Extensibility
{
	/// <summary>
	///		The interface identifier for IDTExtensibility2.
	/// </summary>
	[ComImport]
	[Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
	public interface IDTExtensibility2 
	{
		/// <summary>Implements the OnConnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being loaded.</summary>
		/// <param term='Application'>Root object of the host application.</param>
		/// <param term='ConnectMode'>Describes how the Add-in is being loaded.</param>
		/// <param term='AddInInst'>Object representing this Add-in.</param>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
		/// <seealso class='IDTExtensibility2' />
		[DispId(1)]
		void OnConnection([MarshalAs(UnmanagedType.IDispatch), In]object Application, [In]ext_ConnectMode ConnectMode, [MarshalAs(UnmanagedType.IDispatch), In]object AddInInst, [In]ref System.Array custom);
        
        /// <summary>Implements the OnDisconnection method of the IDTExtensibility2 interface. Receives notification that the Add-in is being unloaded.</summary>
        /// <param term='RemoveMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />      
        [DispId(2)]
        void OnDisconnection([In]ext_DisconnectMode RemoveMode, [In]ref System.Array custom);

		/// <summary>Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. Receives notification when the collection of Add-ins has changed.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
		/// <seealso class='IDTExtensibility2' />		
		[DispId(3)]
		void OnAddInsUpdate([In]ref System.Array custom);

		/// <summary>Implements the OnStartupComplete method of the IDTExtensibility2 interface. Receives notification that the host application has completed loading.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
		/// <seealso class='IDTExtensibility2' />
		[DispId(4)]
		void OnStartupComplete([In]ref System.Array custom);

		/// <summary>Implements the OnBeginShutdown method of the IDTExtensibility2 interface. Receives notification that the host application is being shut down.</summary>
		/// <param term='custom'>Array of parameters that are host application specific.</param>
		/// <seealso class='IDTExtensibility2' />
		[DispId(5)]
		void OnBeginShutdown([In]ref System.Array custom);
   }

	#region enumerations

	/// <summary>ext_ConnectMode identifies how the Add-in is being loaded.</summary>
	[Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
		public enum ext_ConnectMode
	{
		/// <summary>
		/// Member order fixes the numeric values 0 to 5 that the host passes over COM; reordering
		/// or inserting members would change their meaning.
		/// </summary>
		ext_cm_AfterStartup	,
		ext_cm_Startup		,
		ext_cm_External		,
        ext_cm_CommandLine  ,
        ext_cm_Solution     ,
        ext_cm_UISetup      
	};

    [Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
	public enum ext_DisconnectMode
	{ 
		/// <summary>
		/// Values 0 to 3 match those the host sends to OnDisconnection, so members must keep this
		/// order.
		/// </summary>
		ext_dm_HostShutdown ,
		ext_dm_UserClosed   ,
        ext_dm_UISetupComplete,
        ext_dm_SolutionClosed
	}
	#endregion

}
