/*
 * Declares the COM interface, identified by its Guid, through which a host drives an add-in's
 * connection, disconnection, add-in update, startup-complete and shutdown callbacks.
 */
namespace Extensibility
{
    using System;
	using System.Runtime.InteropServices;
	using global::System.Reflection;
	using global::System.Runtime.CompilerServices;
	using global::System.Diagnostics;
	using global::System.Windows.Forms; 

    [ComImport]
    [Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
	public interface IDTExtensibility2
	{
		/// <summary>
		/// DispId values 1 to 5 set each callback's dispatch identifier for late-bound calls;
		/// Application and AddInInst are marshalled as IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnConnection([MarshalAs(UnmanagedType.IDispatch)][In] object Application, [In] ext_ConnectMode ConnectMode, [MarshalAs(UnmanagedType.IDispatch)][In] object AddInInst, [In] ref Array custom);

		/// <summary>
		/// RemoveMode carries an ext_DisconnectMode value whose integer must match the host's.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnDisconnection([In] ext_DisconnectMode RemoveMode, [In] ref Array custom);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void OnAddInsUpdate([In] ref Array custom);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStartupComplete([In] ref Array custom);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void OnBeginShutdown([In] ref Array custom);
	}
}
