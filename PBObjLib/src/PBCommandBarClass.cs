/*
 * Wraps a creatable COM command bar that raises events through ECommandBarEvents. Its methods
 * delete or reset the bar, search its controls and show it as a popup. Its properties read the
 * controls collection and get or set position, size and visibility. Each member is an extern that
 * the runtime forwards to the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace PBObjLib
{
	[ComImport]
	[Guid("28C8F0F0-0C90-11D4-80F6-00C04F556C75")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComSourceInterfaces(typeof(ECommandBarEvents))]
	[ClassInterface(ClassInterfaceType.None)]
	public class PBCommandBarClass : IDualCommandBar, PBCommandBar, ECommandBarEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		public virtual extern void Reset();

		/// <summary>
		/// All five search criteria are optional VARIANTs, so a caller supplies only the ones it
		/// needs. The match comes back as IDualCommandBarControl.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDualCommandBarControl FindControl([Optional, In, MarshalAs(UnmanagedType.Struct)] object Type, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Id, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Tag, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Visible, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Recursive);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		public virtual extern void ShowPopup([Optional, In, MarshalAs(UnmanagedType.Struct)] object X, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Y);

		/// <summary>
		/// BuiltIn and Controls have only getters and cannot be assigned through this class.
		/// </summary>
		[DispId(1)]
		public virtual extern bool BuiltIn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(2)]
		public virtual extern PBCommandBarControls Controls { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(3)]
		public virtual extern int Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(4)]
		public virtual extern int Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(5)]
		public virtual extern pbBarPosition Position { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(6)]
		public virtual extern int Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(7)]
		public virtual extern bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(8)]
		public virtual extern int Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
}
