/*
 * Wraps a creatable COM combo-box command-bar control. The five shared control operations are
 * exposed publicly and again as explicit IDualCommandBarControl members, and Caption, Id and Index
 * are exposed as properties. The control manages its item list with AddItem, Clear and RemoveItem.
 * It implements ECommandBarComboBoxEvents_Event so handlers can attach to the events that
 * ECommandBarComboBoxEvents names.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace PBObjLib
{
	[ComImport]
	[Guid("2D164EB0-1558-11D4-80FA-00C04F556C75")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComSourceInterfaces(typeof(ECommandBarComboBoxEvents))]
	[ClassInterface(ClassInterfaceType.None)]
	public class PBCommandBarComboBoxClass : IDualCommandBarComboBox, PBCommandBarComboBox, IDualCommandBarControl, ECommandBarComboBoxEvents_Event
	{
		/// <summary>
		/// Copy through Reset use DispIds 65558 to 65562, the same values as in the ActiveX control
		/// class, so a late-bound caller reaches the same operation on either control type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65558)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDualCommandBarControl Copy([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65559)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDualCommandBarControl Move([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65560)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65561)]
		public virtual extern void Execute();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65562)]
		public virtual extern void Reset();

		/// <summary>
		/// bstrText is marshaled as a BSTR. Index is an optional VARIANT, so a caller can leave it
		/// out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void AddItem([In, MarshalAs(UnmanagedType.BStr)] string bstrText, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void Clear();

		/// <summary>
		/// RemoveItem takes a plain int rather than a VARIANT, so the position must be passed as a
		/// number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void RemoveItem([In] int Index);

		/// <summary>
		/// These explicit members carry no DispId and are reached only through an
		/// IDualCommandBarControl reference. The runtime forwards them to the COM object just like
		/// the public members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IDualCommandBarControl IDualCommandBarControl.Copy([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IDualCommandBarControl IDualCommandBarControl.Move([Optional, In, MarshalAs(UnmanagedType.Struct)] object Bar, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Before);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualCommandBarControl.Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualCommandBarControl.Execute();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualCommandBarControl.Reset();

		[DispId(0x10002)]
		public virtual extern string Caption { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(0x10004)]
		public virtual extern int Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(0x10005)]
		public virtual extern int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
