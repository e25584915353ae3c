using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Collections;

namespace PBObjLib {
	#region Classes

	#region Columns Collection

	//--------------------------------------------------------
	// Name:        ColumnsClass
	// Brief:       Collection of column names
	// Remark:      Keyed Collection
	//--------------------------------------------------------
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("7C1F807D-19D2-427E-B0FC-A8E400802594")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ColumnsClass : IDualColumns, Columns, IDualColumns_v2_3, IEnumerable {

		//--------------------------------------------------------
		// Name:        <indexer Column>
		// Brief:       Returns the column within the collection
		// Return:      string
		// Remark:      Keyed Collection
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Item([In] [MarshalAs(UnmanagedType.Struct)] object vSelector);

		//--------------------------------------------------------
		// Name:        GetEnumerator
		// Brief:       Enumerates the columns
		// Return:      IEnumerator
		// Remark:      
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		//--------------------------------------------------------
		// Name:        Add
		// Brief:       Adds a column to the collection
		// Param:       Column 
		// Remark:      Where column is the column reference
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Add([In] [MarshalAs(UnmanagedType.BStr)] string column);

		//--------------------------------------------------------
		// Name:        Remove
		// Brief:       Removes the column given
		// Param:       Column 
		//              Column index to Remove
		//			        Either the number based on the position
		//			        or the actual column name
		// Remark:      
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object vArg);

		//--------------------------------------------------------
		// Name:        RemoveAll
		// Brief:       Removes all columns
		// Remark:      
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void RemoveAll();

		extern Application IDualColumns.Application {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern int IDualColumns.Count {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern object IDualColumns.Parent {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Explicit implementation: reachable only through an IDualColumns_v2_3 reference, so
		/// callers holding ColumnsClass or Columns do not see Application, Count or Parent
		/// directly.
		/// </summary>
		extern Application IDualColumns_v2_3.Application {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Count is exposed only through the IDualColumns_v2_3 interface; cast to it to read the
		/// number of columns.
		/// </summary>
		extern int IDualColumns_v2_3.Count {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Parent is marshalled as IDispatch, so the returned object is late-bound and must be cast
		/// or called through dispatch.
		/// </summary>
		extern object IDualColumns_v2_3.Parent {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// The interface's own Item slot; it carries no DispId here, unlike the public Item with
		/// DispId 0 that serves as the default member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string IDualColumns_v2_3.Item([In] [MarshalAs(UnmanagedType.Struct)] object vSelector);

		/// <summary>
		/// The custom marshaler wraps the COM IEnumVARIANT as a .NET IEnumerator, which lets
		/// foreach work through this interface too.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern IEnumerator IDualColumns_v2_3.GetEnumerator();
	}
	#endregion
	#endregion
}
