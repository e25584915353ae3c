/*
 * Declares the COM add-in interface IDTExtensibility2 as an embedded interop type, so a host can
 * drive an add-in's lifecycle through five dispatch methods: connection, disconnection, add-in
 * list updates, startup completion and the start of shutdown. The host hands over its application
 * object and the add-in instance as IDispatch, plus a by-reference array for custom data.
 */
namespace Extensibility
{
    /// <summary>
    /// The Guid must equal the registered COM interface ID, and TypeIdentifier lets this local copy
    /// be treated as equivalent to the same interface declared elsewhere; a mismatch would make
    /// casts of host objects to this interface fail.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
    [global::System.Runtime.InteropServices.TypeIdentifier]
    public interface IDTExtensibility2
    {
        /// <summary>
        /// These methods have no managed body, so calls go to the COM object, and each DispId must
        /// match the interface's dispatch number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        void OnConnection([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch), global::System.Runtime.InteropServices.In] object @Application, [global::System.Runtime.InteropServices.In] ext_ConnectMode ConnectMode, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch), global::System.Runtime.InteropServices.In] object @AddInInst, [global::System.Runtime.InteropServices.In] ref global::System.Array custom);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        void OnDisconnection([global::System.Runtime.InteropServices.In] ext_DisconnectMode RemoveMode, [global::System.Runtime.InteropServices.In] ref global::System.Array custom);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        void OnAddInsUpdate([global::System.Runtime.InteropServices.In] ref global::System.Array custom);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        void OnStartupComplete([global::System.Runtime.InteropServices.In] ref global::System.Array custom);
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        void OnBeginShutdown([global::System.Runtime.InteropServices.In] ref global::System.Array custom);
    }
}
