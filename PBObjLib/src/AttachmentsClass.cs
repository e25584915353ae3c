using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Collections;

namespace PBObjLib {

	#region Classes

	#region Attachments

	//--------------------------------------------------------
	// Name:        AttachmentsClass
	// Brief:       Collection of the attachments of a base symbol
	// Remark:      Keyed Collection
	//--------------------------------------------------------
	[ComImport]
	[Guid("48021FBA-A6CB-49E3-982C-F833E549E7C2")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class AttachmentsClass : IDualAttachments, Attachments, IEnumerable {

		//--------------------------------------------------------
		// Name:        Add
		// Brief:       Adds an Attachment object to the collection
		// Param:       Symbol : symbol to attach
		//              AttachmentLinePosition : int : line position of attachment
		//              AttachmentPlacement : placement of the attachment
		// Return:      Attachment Object
		// Remark:      
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Attachment Add([In] [MarshalAs(UnmanagedType.Struct)] object Symbol, [In] int AttachmentLinePosition, [In] pbAttachmentPosition AttachmentPlacement);

		//--------------------------------------------------------
		// Name:        Remove
		// Brief:       Removes the attachment given
		// Param:       vArg : attachment index to remove
		// Remark:      
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object vArg);

		//--------------------------------------------------------
		// Name:        <indexer Attachment>
		// Brief:       Returns the Attachment object for a given selector
		// Return:      Attachment
		// Remark:      Keyed Collection
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Attachment Item([In] [MarshalAs(UnmanagedType.Struct)] object vSelector);

		//--------------------------------------------------------
		// Name:        GetEnumerator
		// Brief:       Enumerates the attachments
		// Return:      IEnumerator
		// Remark:      
		//--------------------------------------------------------
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}

	#endregion
	#endregion

}
