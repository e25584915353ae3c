using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// The dual interface for the NamedValues class.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.Guid("41EFB3F8-1AED-4D4F-B727-B239B98FD71E")]
    [System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FDual |
        System.Runtime.InteropServices.TypeLibTypeFlags.FHidden |
        System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(
        System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface IDualNamedValues : System.Collections.IEnumerable
    {
        /// <summary>
        /// Retrieves a NamedValue object by name or index.
        /// </summary>
        /// <param name="Selector">
        /// Specifies which NamedValue to retrieve.  If a string is specified, the
        /// NamedValue whose Name matches the specified name will be retrieved.
        /// The comparison is case-insensitive.  If a numeric value is entered, the
        /// NamedValue at that position (zero based) will be retrieved.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(0)]
        PBNamedValue Item(
            [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.Struct)] object Selector);

        /// <summary>
        /// Adds a NamedValue to the collection and returns the NamedValue
        /// object that was created.
        /// </summary>
        /// <param name="Name">
        /// The name to associate with the new NamedValue.  If not specified, DefaultName
        /// will be specified and 1 will be appended to it.  If the name specified
        /// already exists in the collection, the new value will replace the
        /// old value and the new object will be returned.  This
        /// replacement is case-insensitive.
        /// </param>
        /// <param name="Value">
        /// The value associated with the NamedValue.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(1)]
        PBNamedValue Add(
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string Name,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Value);

        /// <summary>
        /// Clears all NamedValue objects from the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Clear();

        /// <summary>
        /// Removes a NamedValue object from the collection.
        /// </summary>
        /// <param name="Selector">
        /// Specifies a string representing a name or index of the
        /// NamedValue to be removed.  It is no different than the Item
        /// method in this regard.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Remove(
            [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.Struct)] object Selector);

        /// <summary>
        /// Copies a NamedValue from any source and returns a new
        /// NamedObject in the collection represented by the source.
        /// </summary>
        /// <param name="dnvSource">Source NamedValue object from which to copy.</param>
        /// <param name="vtbReplace">Whether to overwrite an existing NamedValue by the same Name.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(4)]
        PBNamedValue Copy(
            [System.Runtime.InteropServices.In, MarshalAs(UnmanagedType.Interface)] PBNamedValue dnvSource,
            [In, Optional, System.Runtime.InteropServices.DefaultParameterValue(true)] bool vtbReplace);

        /// <summary>
        /// Saves the NamedValues to a binary-encoded string containing sequential counted ASCII strings
        /// encoding Name of first NamedValue, Value of first NamedValue, and then the same for the next NamedValue, etc...
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(5)]
        string DumpToString();

        /// <summary>
        /// Adds NamedValues, processing the string that DumpToString() generated.  The NamedValues
        /// are added to any existing NamedValues with no naming conflicts (replacement of values).
        /// </summary>
        /// <param name="bstrDump">
        /// String containing name followed by value of NamedValues, in serialized form as DumpToString would produce.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void LoadFromString(
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrDump);

        /// <summary>
        /// Adds NamedValues, reading them from the Windows registry.  The NamedValues
        /// are added to any existing NamedValues with no naming conflicts (replacement of values).
        /// </summary>
        /// <param name="rootKey">
        /// Root registry key under which to read the KeyName.
        /// </param>
        /// <param name="bstrSubKey">
        /// String name of the Registry key containing KeyName beneath rootKey.
        /// </param>
        /// <param name="Options">
        /// Specify piefNoOptionspiefSaveLoadDefaults.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void LoadFromRegistry(
            [System.Runtime.InteropServices.In] PBpinvRegistryKeyConstants rootKey,
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrSubKey,
            [In, Optional, System.Runtime.InteropServices.DefaultParameterValue(PBpinvRegistryOptions.PBpinvNoOptions)] PBpinvRegistryOptions Options);

        /// <summary>
        /// This version of merge is more robust than the VB object model version,
        /// and supports all variant values as well.
        /// </summary>
        /// <param name="dnvSource">
        /// Dispatch pointer to foreign NamedValues collection to merge from.
        /// </param>
        /// <param name="vtbReplace">
        /// Whether to overwrite an exisiting NamedValue by the same Name.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void Merge(
            [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] PBNamedValues dnvSource,
            [In, Optional, System.Runtime.InteropServices.DefaultParameterValue(true)] bool vtbReplace);

        /// <summary>
        /// Returns an enumerator over the NamedValue objects in the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(9)] int Count { get; }
    }
}
