// SQCSymbolClass.cs 
namespace SQCSymbol
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Class representing the SQC symbol COM class.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("SQCSymbol.EPISQCSymbol\0\0")]
    [Guid("9932D302-87C7-11D3-B148-00104B2D6C85")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SQCSymbolClass : IDualPISQCSymbol, SQCSymbol, EPISQCSymbol_Event, IDualPISQCSymbol_v3_2, IDualPISQCSymbol_v3_1, IDualPISQCSymbol_v3_015, IDualPISQCSymbol_v1_0
    {
        /// <summary>
        /// Native object proxy property for SQCSymbol.BackgroundColor
        /// </summary>
        [DispId(65537)]
        public extern virtual int BackgroundColor
        {
            // The getter has no managed body. InternalCall on this ComImport class leaves the body
            // to the runtime, which forwards the read to the native object. DispId 65537 is the
            // number a late-bound caller uses to reach the same property through IDispatch. The
            // int passes through as it is, and nothing in this class checks or converts the color
            // value.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [param: In] marks the assigned value as input only, so nothing is copied back to the
            // caller when the call returns. The getter and setter share DispId 65537, so a
            // late-bound property get and property put on that id both land on this pair.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.FillColor
        /// </summary>
        [DispId(65538)]
        public extern virtual int FillColor
        {
            // FillColor repeats the BackgroundColor pattern under DispId 65538. No value is cached
            // on the managed side, so each read is a separate call into the native object. A loop
            // that needs the color many times can keep it in a local instead.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The value goes in as an int with no range check on this side. Whatever the native
            // object does with an unexpected value is decided there, not in this class.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.LineColor
        /// </summary>
        [DispId(65539)]
        public extern virtual int LineColor
        {
            // LineColor is the third int color property, under DispId 65539. Like the other two it
            // has both a getter and a setter, unlike LineStyle below, which has only a getter.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter is one-way through [param: In], like the other color setters. The int is
            // handed over without conversion.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.LineStyle
        /// </summary>
        [DispId(65540)]
        public extern virtual PBObjLib.LineStyle LineStyle
        {
            // LineStyle has only a getter, so the style object cannot be swapped through this
            // property. MarshalAs Interface wraps the returned interface pointer as
            // PBObjLib.LineStyle. A null pointer comes back as a null reference, so test the
            // result before using it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Application
        /// </summary>
        [DispId(65541)]
        public extern virtual PBObjLib.Application Application
        {
            // Application comes back as a typed PBObjLib.Application wrapper. The runtime keeps
            // one wrapper per native object identity, so repeated reads that return the same
            // native object can hand back the same managed wrapper.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Container
        /// </summary>
        [DispId(65542)]
        public extern virtual object Container
        {
            // Unlike Application, this result is marshalled as IDispatch and typed object, so the
            // compiler knows none of its members. Reach them with dynamic, with reflection's
            // InvokeMember, or with a cast to an interface the object supports. A cast queries the
            // native object and throws InvalidCastException if it does not offer that interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.EndTime
        /// </summary>
        [DispId(65543)]
        public extern virtual string EndTime
        {
            // EndTime has no setter. The marshaller turns the returned BSTR into a managed string
            // and frees the native string. The text format of the time is decided by the native
            // object, so parsing it should not assume the current culture.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Font
        /// </summary>
        [DispId(65544)]
        public extern virtual PBObjLib.IDualFont Font
        {
            // Font has only a getter and returns a PBObjLib.IDualFont wrapper. Replacing the font
            // object is not possible through this property, because no setter is declared.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Name
        /// </summary>
        [DispId(65545)]
        public extern virtual string Name
        {
            // Name is read as a BSTR and handed back as a managed string. Late-bound callers reach
            // it through DispId 65545; the position of the member in this file plays no part in
            // that.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The assigned string is converted to a BSTR for the length of the call, and a null
            // string is passed as a null BSTR. [param: In] keeps the conversion one-way, so the
            // native side's copy is never written back into the managed string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Parent
        /// </summary>
        [DispId(65546)]
        public extern virtual object Parent
        {
            // Parent, like Container, crosses as IDispatch and is typed object. Both have only a
            // getter, so neither can be assigned from managed code.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.PtCount
        /// </summary>
        [DispId(65547)]
        public extern virtual int PtCount
        {
            // PtCount is an int with only a getter. Its value comes from the native object on each
            // read and cannot be set from here.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.StartTime
        /// </summary>
        [DispId(65548)]
        public extern virtual string StartTime
        {
            // StartTime and EndTime are both get-only BSTRs, under DispIds 65548 and 65543.
            // Reading them one after the other makes two separate native calls. If the range
            // changes between those calls, the start and end can come from different ranges.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Type
        /// </summary>
        [DispId(65549)]
        public extern virtual int Type
        {
            // Inside SQCSymbolClass the simple name Type binds to this int property, not to
            // System.Type. Any code added to this class that needs the reflection type must write
            // System.Type in full. The int itself comes straight from the native object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.IsMultiState
        /// </summary>
        [DispId(65550)]
        public extern virtual bool IsMultiState
        {
            // IsMultiState is a read-only flag from the native object. It is a separate call from
            // GetMultiState, so the flag and the object that method returns are read at different
            // moments.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetCapability
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65551)]
        public extern virtual bool GetCapability([In] int lCapabilityID);

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetTagName
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65552)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetTagName([In] int lTagNumber);

        /// <summary>
        /// Native object proxy method for SQCSymbol._xGetValue
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65553)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual Object _xGetValue([In] [MarshalAs(UnmanagedType.Struct)] Object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] Object vrStatus);

        /// <summary>
        /// Native object proxy method for SQCSymbol.SetName
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65554)]
        public extern virtual bool SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);

        /// <summary>
        /// Native object proxy method for SQCSymbol.SetTimeRange
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65555)]
        public extern virtual bool SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// Native object proxy property for SQCSymbol._xTop
        /// </summary>
        [DispId(-2147397625)]
        public extern virtual short _xTop
        {
            // _xTop is a short, and FHidden keeps it out of type-library browsing, though it can
            // still be called. A caller holding an int position must cast it. Unchecked,
            // (short)40000 wraps to -25536, because 40000 - 65536 = -25536, so the native object
            // would receive a negative top. A checked cast throws OverflowException instead.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            // The setter carries FHidden and [param: In]. Its DispId, -2147397625, differs from
            // the one on Top, so a late-bound caller chooses the 16-bit or the 32-bit form by the
            // id it invokes.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol._xLeft
        /// </summary>
        [DispId(-2147397624)]
        public extern virtual short _xLeft
        {
            // _xLeft follows the _xTop pattern: a hidden short getter under its own negative
            // DispId, -2147397624.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            // Values set here are limited by the short type to -32768 through 32767. A left
            // position outside that range has to go through the int Left property instead.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol._xHeight
        /// </summary>
        [DispId(-2147397623)]
        public extern virtual short _xHeight
        {
            // _xHeight is the hidden short height under DispId -2147397623. That id closes a run
            // that counts up by one from _xTop.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            // Only short values fit here. An unchecked cast wraps the same way as for _xTop, so a
            // large int height can arrive at the native object as a negative number.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol._xWidth
        /// </summary>
        [DispId(-2147397616)]
        public extern virtual short _xWidth
        {
            // The DispId of _xWidth, -2147397616, does not follow the step of one used from _xTop
            // through _xHeight. Dispatch ids need not be consecutive. They only need to be unique
            // among this class's members, so that each late-bound call resolves to one member.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            // Setting _xWidth passes a 16-bit width. Where the interface in hand offers the int
            // Width, that property avoids the short range limit.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Selected
        /// </summary>
        [DispId(-2147397628)]
        public extern virtual bool Selected
        {
            // Selected is a bool with no MarshalAs, so it uses the COM interop default for bool,
            // which is VARIANT_BOOL.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Assigning Selected sends the bool one-way into the native object. Its DispId,
            // -2147397628, lies in the same negative block as the position and visibility members.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetMultiState
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65556)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PBObjLib.MultiState GetMultiState();

        /// <summary>
        /// Native object proxy method for SQCSymbol.SetMultiState
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65557)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public extern virtual Object SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] Object idisp);

        /// <summary>
        /// Native object proxy method for SQCSymbol.MakeStatic
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65558)]
        public extern virtual bool MakeStatic();

        /// <summary>
        /// Native object proxy method for SQCSymbol.DefineMSProperties
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65559)]
        public extern virtual bool DefineMSProperties();

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetValue
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65560)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual Object GetValue([MarshalAs(UnmanagedType.Struct)] out Object vrDate, [MarshalAs(UnmanagedType.Struct)] out Object vrStatus);

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetDefinition
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual SQCSymbolDefinition GetDefinition();

        /// <summary>
        /// Native object proxy method for SQCSymbol.SetDefinition
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual void SetDefinition([In] [MarshalAs(UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetVerticalScale
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual void GetVerticalScale(out ScaleTypeEnum MinScaleType, 
                                                    out ScaleTypeEnum MaxScaleType, 
                                                    [MarshalAs(UnmanagedType.Struct)] out Object vMinValue, 
                                                    [MarshalAs(UnmanagedType.Struct)] out Object vMaxValue);

        /// <summary>
        /// Native object proxy method for SQCSymbol.SetVerticalScale
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public extern virtual void SetVerticalScale([In] ScaleTypeEnum MinScaleType,
                                                    [In] ScaleTypeEnum MaxScaleType,
                                                    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] Object vMinValue,
                                                    [In] [Optional] [MarshalAs(UnmanagedType.Struct)] Object vMaxValue);

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetLastValue
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual double GetLastValue();

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetAlarm
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public extern virtual System.Int32 GetAlarm();

        /// <summary>
        /// Native object proxy method for SQCSymbol.Refresh
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual void Refresh();

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetControlLimits
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public extern virtual void GetControlLimits([In] [MarshalAs(UnmanagedType.Interface)] PITimeServer.PITime PlotTime, 
                                                    [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue UCL, 
                                                    [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LCL,
                                                    [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue CL, 
                                                    [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue USL,
                                                    [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LSL,
                                                    [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValues RawDataPts);

        /// <summary>
        /// Native object proxy property for SQCSymbol.Mean
        /// </summary>
        [DispId(9)]
        public extern virtual double Mean
        {
            // Mean is the first of the read-only statistics, under DispIds 9 through 15. Each
            // property is a separate native call, and nothing in this class groups them. So Mean
            // and STDEV read one after the other need not describe the same data if the chart
            // updates between the two reads.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Median
        /// </summary>
        [DispId(10)]
        public extern virtual double Median
        {
            // Median is read through DispId 10 and has no setter. It is computed by the native
            // object, not in managed code.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Mode
        /// </summary>
        [DispId(11)]
        public extern virtual double Mode
        {
            // Mode returns a double under DispId 11. As with the other statistics, only a getter
            // is declared.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.STDEV
        /// </summary>
        [DispId(12)]
        public extern virtual double STDEV
        {
            // STDEV, under DispId 12, and Sigma, under DispId 25, are two separate properties.
            // This class does not relate them, so neither should be treated as a copy of the
            // other.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Max
        /// </summary>
        [DispId(13)]
        public extern virtual double Max
        {
            // Max and Min come back as doubles. What they return when there is no data is up to
            // the native object, so check the data collections before relying on either.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Min
        /// </summary>
        [DispId(14)]
        public extern virtual double Min
        {
            // Min is read through DispId 14, next to Max at 13. The two are separate calls, so
            // they are not read as one atomic pair.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Cpk
        /// </summary>
        [DispId(15)]
        public extern virtual double Cpk
        {
            // Cpk, at DispId 15, is the last statistic in the low-numbered run before the data
            // collections begin at 16.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.RawDataPts
        /// </summary>
        [DispId(16)]
        public extern virtual PISDK.PIValues RawDataPts
        {
            // RawDataPts returns a typed PISDK.PIValues wrapper. The wrapper holds a reference on
            // the native collection until it is garbage-collected or released with
            // Marshal.ReleaseComObject. Code that reads it often can release it explicitly to let
            // go of the native collection sooner.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.PlotDataPts
        /// </summary>
        [DispId(17)]
        public extern virtual PISDK.PIValues PlotDataPts
        {
            // PlotDataPts is a second PIValues collection, under DispId 17, next to RawDataPts at
            // 16. The two are read through separate calls and come back as separate wrappers.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Cursors
        /// </summary>
        [DispId(18)]
        public extern virtual Cursors Cursors
        {
            // Cursors has only a getter. The property and its type share the name Cursors, which
            // C# allows, and the compiler picks the type or the property from the context in which
            // the name is used.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.USLs
        /// </summary>
        [DispId(19)]
        public extern virtual PISDK.PIValues USLs
        {
            // USLs opens a block of five get-only PIValues collections at DispIds 19 through 23,
            // in the order USLs, UCLs, CLs, LCLs and LSLs. Alarms follows at 24.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.UCLs
        /// </summary>
        [DispId(20)]
        public extern virtual PISDK.PIValues UCLs
        {
            // UCLs is read through DispId 20. Like the other limit series, it comes back as a new
            // managed wrapper around the native collection.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.CLs
        /// </summary>
        [DispId(21)]
        public extern virtual PISDK.PIValues CLs
        {
            // CLs sits at DispId 21, in the middle of the limit block. No setter is declared, so
            // the limit series cannot be assigned from here.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.LCLs
        /// </summary>
        [DispId(22)]
        public extern virtual PISDK.PIValues LCLs
        {
            // LCLs uses DispId 22. A null collection pointer from the native side would come back
            // as a null reference.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.LSLs
        /// </summary>
        [DispId(23)]
        public extern virtual PISDK.PIValues LSLs
        {
            // LSLs at DispId 23 is the last limit series in the block.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Alarms
        /// </summary>
        [DispId(24)]
        public extern virtual PISDK.PIValues Alarms
        {
            // Alarms at DispId 24 ends the low-numbered block; only Sigma, at 25, comes after it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Rotation
        /// </summary>
        [DispId(65561)]
        public extern virtual short Rotation
        {
            // Rotation is a short with both accessors, under DispId 65561. An int angle must be
            // cast to short before it can be assigned. This class does not state what units the
            // native side uses.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The rotation value is passed one-way into the native object. The short range limits
            // what can be expressed.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Visible
        /// </summary>
        [DispId(-2147397626)]
        public extern virtual bool Visible
        {
            // Visible and Enabled are bool properties with DispIds in the same negative block as
            // Top and Selected: -2147397626 and -2147397627.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Setting Visible sends a VARIANT_BOOL by the interop default. Nothing is returned to
            // report whether the native object applied it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Enabled
        /// </summary>
        [DispId(-2147397627)]
        public extern virtual bool Enabled
        {
            // Enabled is read through DispId -2147397627. The bool comes back through the interop
            // default conversion.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Assigning Enabled is one-way through [param: In], like the other bool setters here.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.EnableScript
        /// </summary>
        [DispId(65562)]
        public extern virtual bool EnableScript
        {
            // EnableScript is a bool under DispId 65562, in the positive 655xx block, not the
            // negative block used by Visible and Enabled.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter gives no result back. A caller that needs to confirm the change has to
            // read the property again.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy method for SQCSymbol.CreateMultiState
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65563)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PBObjLib.MultiState CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// Native object proxy method for SQCSymbol.Flip
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65564)]
        public extern virtual bool Flip([In] PBObjLib.pbFlipType FlipType);

        /// <summary>
        /// Native object proxy property for SQCSymbol.TypeModifier
        /// </summary>
        [DispId(65565)]
        public extern virtual string TypeModifier
        {
            // TypeModifier is read as a BSTR under DispId 65565 and handed back as a managed
            // string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The assigned string crosses as a BSTR, and a null string becomes a null BSTR.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.NamedValues
        /// </summary>
        [DispId(65566)]
        public extern virtual PBObjLib.PBNamedValues NamedValues
        {
            // NamedValues returns a typed PBObjLib.PBNamedValues wrapper and has no setter.
            // PBObjLib, PISDK and PITimeServer types are written with their namespace in full,
            // because the file has no using directive for those namespaces.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Layers
        /// </summary>
        [DispId(65567)]
        public extern virtual PBObjLib.Layers Layers
        {
            // Layers is a get-only PBObjLib.Layers wrapper under DispId 65567.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.ConnectionPoints
        /// </summary>
        [DispId(65568)]
        public extern virtual PBObjLib.ConnectionPoints ConnectionPoints
        {
            // ConnectionPoints returns a PBObjLib.ConnectionPoints wrapper under DispId 65568. The
            // namespace prefix keeps it apart from any similarly named type in the imported
            // interop namespaces.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.IsAttachedToConnector
        /// </summary>
        [DispId(65569)]
        public extern virtual bool IsAttachedToConnector
        {
            // IsAttachedToConnector and IsConnected are separate read-only flags under DispIds
            // 65569 and 65570. This class does not relate the two values.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.IsConnected
        /// </summary>
        [DispId(65570)]
        public extern virtual bool IsConnected
        {
            // IsConnected is read through its own native call, apart from IsAttachedToConnector,
            // so the two flags are not read together.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetConnectors
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65571)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual PBObjLib.Connectors GetConnectors();

        /// <summary>
        /// Native object proxy property for SQCSymbol.SymbolAttachments
        /// </summary>
        [DispId(65572)]
        public extern virtual PBObjLib.SymbolAttachments SymbolAttachments
        {
            // SymbolAttachments returns a PBObjLib.SymbolAttachments wrapper under DispId 65572,
            // with no setter.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.IsAttachedToSymbol
        /// </summary>
        [DispId(65573)]
        public extern virtual bool IsAttachedToSymbol
        {
            // IsAttachedToSymbol is a read-only bool under DispId 65573, read separately from
            // AttachedToSymbol.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.AttachedToSymbol
        /// </summary>
        [DispId(65574)]
        public extern virtual PBObjLib.Symbol AttachedToSymbol
        {
            // AttachedToSymbol returns a PBObjLib.Symbol. Test the result for null before use,
            // because a null interface pointer comes back as a null reference.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.AttachedToConnector
        /// </summary>
        [DispId(65575)]
        public extern virtual PBObjLib.Symbol AttachedToConnector
        {
            // AttachedToConnector is also declared as PBObjLib.Symbol, the same type as
            // AttachedToSymbol, and not as a connector type.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Native object proxy method for SQCSymbol.GetPIValue
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65576)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public extern virtual Object GetPIValue();

        /// <summary>
        /// Native object proxy property for SQCSymbol.Top
        /// </summary>
        [DispId(-2147397632)]
        public extern virtual int Top
        {
            // Top is an int under DispId -2147397632, the first id of the negative block. Top and
            // _xTop are separate members with separate ids. Whether they read the same stored
            // position is settled by the native object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The int setter takes 40000 as it is, with no wrap, unlike the short _xTop form.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Left
        /// </summary>
        [DispId(-2147397631)]
        public extern virtual int Left
        {
            // Left is the int counterpart of _xLeft, under DispId -2147397631.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Assigning Left passes a full 32-bit value one-way into the native object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Height
        /// </summary>
        [DispId(-2147397630)]
        public extern virtual int Height
        {
            // Height is the int counterpart of _xHeight, under DispId -2147397630.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // No range check is done on this side, so a negative or zero height reaches the native
            // object unchanged.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Width
        /// </summary>
        [DispId(-2147397629)]
        public extern virtual int Width
        {
            // Width, under DispId -2147397629, is the last of the four int position and size
            // properties.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter is one-way like the others. The int Width has no wrap at 32767, unlike
            // _xWidth.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Native object proxy property for SQCSymbol.Sigma
        /// </summary>
        [DispId(25)]
        public extern virtual double Sigma
        {
            // Sigma, at DispId 25, continues the low-numbered block after Alarms at 24 and has
            // only a getter.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Native object proxy method for SQCSymbol.SetUTCTimeRange
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65579)]
        public extern virtual bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);

        /*************************************************************
		* BEGIN INTERFACE: IDualPISQCSymbol_v3_2
		**************************************************************/

		#region IDualPISQCSymbol_v3_2 Members

        extern int IDualPISQCSymbol_v3_2.BackgroundColor
        {
            // Each explicit member here has no managed body. Because the class is a COM import, a
            // call through IDualPISQCSymbol_v3_2 is forwarded to the native object's slot for that
            // interface, so the return type, parameters and marshalling attributes must match the
            // interface declaration exactly.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Explicit members can be reached only through a reference typed as the interface, for
            // example ((IDualPISQCSymbol_v3_2)symbol).BackgroundColor. A reference typed as
            // SQCSymbolClass sees only the public members above.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// These explicit members carry no DispId attribute. DispIds appear only on the public
        /// members above.
        /// </summary>
        extern int IDualPISQCSymbol_v3_2.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The order of the explicit members in this class does not set the interface slots; the
        /// interface declaration does. Reordering members here leaves the slots where they are.
        /// </summary>
        extern int IDualPISQCSymbol_v3_2.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The MarshalAs on the return repeats the one on the public LineStyle. Each declaration
        /// needs its own attribute, because attributes are not shared between members.
        /// </summary>
        extern PBObjLib.LineStyle IDualPISQCSymbol_v3_2.LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Application through v3_2 returns the same wrapper type as the public property, with the
        /// same Interface marshalling.
        /// </summary>
        extern PBObjLib.Application IDualPISQCSymbol_v3_2.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Container is marshalled as IDispatch, so it has no compile-time type and is reached by
        /// late binding.
        /// </summary>
        extern object IDualPISQCSymbol_v3_2.Container
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// EndTime is read-only and comes back as a BSTR. The time range is changed through
        /// SetTimeRange or SetUTCTimeRange, not through this property.
        /// </summary>
        extern string IDualPISQCSymbol_v3_2.EndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Font is get-only here too. Its MarshalAs Interface matches the public member.
        /// </summary>
        extern PBObjLib.IDualFont IDualPISQCSymbol_v3_2.Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The Name setter and SetName below both change the name. Only SetName returns a bool that
        /// reports the outcome.
        /// </summary>
        extern string IDualPISQCSymbol_v3_2.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Parent, like Container, is returned as an untyped IDispatch.
        /// </summary>
        extern object IDualPISQCSymbol_v3_2.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// PtCount through v3_2 is a plain int getter with no marshalling attribute, because an int
        /// needs none.
        /// </summary>
        extern int IDualPISQCSymbol_v3_2.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// StartTime is read-only here and is set together with the end through SetTimeRange.
        /// </summary>
        extern string IDualPISQCSymbol_v3_2.StartTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Type here is the interface member's name, so inside this declaration it does not clash
        /// with System.Type the way the public property's simple name does.
        /// </summary>
        extern int IDualPISQCSymbol_v3_2.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IsMultiState uses the default bool marshalling, like the other flags in this section.
        /// </summary>
        extern bool IDualPISQCSymbol_v3_2.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The capability ID is a plain int. The meaning of each value is defined by the native
        /// side, not in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_2.GetCapability([In] int lCapabilityID);

        /// <summary>
        /// The tag number is an int index, and the tag name is returned as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualPISQCSymbol_v3_2.GetTagName([In] int lTagNumber);

        /// <summary>
        /// This hidden form takes vrDate and vrStatus as input VARIANTs. GetValue below returns
        /// them through out parameters instead. Keep both members, because each occupies its own
        /// slot on the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualPISQCSymbol_v3_2._xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// This returns a bool result, whereas the Name property setter reports nothing back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_2.SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);

        /// <summary>
        /// Both times cross as BSTRs and are set together in a single call. The bool result reports
        /// whether the range was accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_2.SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// _xTop, _xLeft, _xHeight and _xWidth are the 16-bit, hidden forms of the position and
        /// size. The int Top, Left, Height and Width further down exist only on v3_1 and v3_2, so
        /// older hosts still use these short members. A short holds only -32768 to 32767.
        /// </summary>
        extern short IDualPISQCSymbol_v3_2._xTop
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualPISQCSymbol_v3_2._xLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualPISQCSymbol_v3_2._xHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualPISQCSymbol_v3_2._xWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// Selected through v3_2 mirrors the public property, with both accessors and no explicit
        /// marshalling.
        /// </summary>
        extern bool IDualPISQCSymbol_v3_2.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// GetMultiState returns a typed MultiState interface. SetMultiState, by contrast, passes
        /// the object as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualPISQCSymbol_v3_2.GetMultiState();

        /// <summary>
        /// The argument and the result are both late-bound IDispatch objects, not typed MultiState
        /// interfaces. Any dispatch object can therefore be passed in, and the result has to be
        /// cast by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualPISQCSymbol_v3_2.SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// MakeStatic returns a bool that this class passes back without interpreting it. What true
        /// and false mean is set by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_2.MakeStatic();

        /// <summary>
        /// DefineMSProperties also returns an uninterpreted bool. It takes no arguments, so
        /// everything it works on is already held by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_2.DefineMSProperties();

        /// <summary>
        /// The value is the return; the timestamp and status come back through the out VARIANTs. A
        /// caller must supply both out variables even if it only needs the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualPISQCSymbol_v3_2.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        /// <summary>
        /// The definition is passed as a typed interface. SetDefinition accepts that same interface
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern SQCSymbolDefinition IDualPISQCSymbol_v3_2.GetDefinition();

        /// <summary>
        /// This replaces the whole definition. To change one setting, read the definition with
        /// GetDefinition, edit it and pass it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_2.SetDefinition([In] [MarshalAs(UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);

        /// <summary>
        /// This returns the same four pieces that SetVerticalScale accepts, so a host can read
        /// them, change one and write them all back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_2.GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct)] out object vMinValue, [MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

        /// <summary>
        /// vMinValue and vMaxValue are Optional VARIANTs. A caller can pass only the two scale
        /// types, and the native side receives the values as missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_2.SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMinValue, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMaxValue);

        /// <summary>
        /// This returns a raw double with no timestamp. Use GetValue when the time and status are
        /// needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern double IDualPISQCSymbol_v3_2.GetLastValue();

        /// <summary>
        /// The alarm is returned as a plain int code. Alarms, further down, gives a collection of
        /// values instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IDualPISQCSymbol_v3_2.GetAlarm();

        /// <summary>
        /// This reloads the chart on the native side. Values read before the call can differ from
        /// values read after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_2.Refresh();

        /// <summary>
        /// UCL and LCL are always returned. CL, USL, LSL and RawDataPts are Optional outs, so a
        /// late-bound caller may omit them, but from C# every out argument must still be passed.
        /// PlotTime picks the point in time whose limits are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_2.GetControlLimits([In] [MarshalAs(UnmanagedType.Interface)] PITimeServer.PITime PlotTime, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue UCL, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LCL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue CL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue USL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LSL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValues RawDataPts);

        /// <summary>
        /// The statistics from Mean through Cpk are read-only doubles. They are computed on the
        /// native side from the chart's current data.
        /// </summary>
        extern double IDualPISQCSymbol_v3_2.Mean
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_2.Median
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_2.Mode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_2.STDEV
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_2.Max
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_2.Min
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_2.Cpk
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// RawDataPts and PlotDataPts are separate collections. GetControlLimits can also hand back
        /// the raw points as one of its outputs.
        /// </summary>
        extern PISDK.PIValues IDualPISQCSymbol_v3_2.RawDataPts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_2.PlotDataPts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Cursors is a type from this library rather than from the plant object library.
        /// </summary>
        extern Cursors IDualPISQCSymbol_v3_2.Cursors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// USLs, UCLs, CLs, LCLs and LSLs give each limit as a series over time. GetControlLimits
        /// gives single values at one PlotTime.
        /// </summary>
        extern PISDK.PIValues IDualPISQCSymbol_v3_2.USLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_2.UCLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_2.CLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_2.LCLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_2.LSLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Alarms comes back as a PIValues collection, unlike the single int code from GetAlarm.
        /// </summary>
        extern PISDK.PIValues IDualPISQCSymbol_v3_2.Alarms
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Rotation is a short. Rotation, Visible, Enabled and EnableScript are missing from
        /// IDualPISQCSymbol_v1_0.
        /// </summary>
        extern short IDualPISQCSymbol_v3_2.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_2.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_2.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_2.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The tag name is sent as a BSTR. Compare this to SetMultiState, which attaches an object
        /// that already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualPISQCSymbol_v3_2.CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// The flip direction uses the enum from the plant object library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_2.Flip([In] PBObjLib.pbFlipType FlipType);

        /// <summary>
        /// TypeModifier is a BSTR that can be both read and written.
        /// </summary>
        extern string IDualPISQCSymbol_v3_2.TypeModifier
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// NamedValues through v3_2 is get-only, returned as a typed interface wrapper.
        /// </summary>
        extern PBObjLib.PBNamedValues IDualPISQCSymbol_v3_2.NamedValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Layers through v3_2 matches the public Layers, with the same return marshalling.
        /// </summary>
        extern PBObjLib.Layers IDualPISQCSymbol_v3_2.Layers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ConnectionPoints through v3_2 has only a getter, like the public member.
        /// </summary>
        extern PBObjLib.ConnectionPoints IDualPISQCSymbol_v3_2.ConnectionPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The attachment and connection flags are read-only. They are changed through the host's
        /// connector and attachment objects, not here.
        /// </summary>
        extern bool IDualPISQCSymbol_v3_2.IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IsConnected through v3_2 is a separate native call from IsAttachedToConnector, so the
        /// two flags are read independently.
        /// </summary>
        extern bool IDualPISQCSymbol_v3_2.IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The connectors are returned as a typed collection from the plant object library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.Connectors IDualPISQCSymbol_v3_2.GetConnectors();

        /// <summary>
        /// SymbolAttachments through v3_2 comes back as the same PBObjLib.SymbolAttachments type as
        /// the public property.
        /// </summary>
        extern PBObjLib.SymbolAttachments IDualPISQCSymbol_v3_2.SymbolAttachments
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IsAttachedToSymbol through v3_2 is a read-only bool with default marshalling.
        /// </summary>
        extern bool IDualPISQCSymbol_v3_2.IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// AttachedToSymbol through v3_2 may come back as null, because a null interface pointer
        /// becomes a null reference.
        /// </summary>
        extern PBObjLib.Symbol IDualPISQCSymbol_v3_2.AttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// AttachedToConnector through v3_2 is declared as PBObjLib.Symbol, matching the public
        /// property.
        /// </summary>
        extern PBObjLib.Symbol IDualPISQCSymbol_v3_2.AttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The result is marshalled as a raw IUnknown typed as object, so the caller must cast it
        /// to the interface it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        extern object IDualPISQCSymbol_v3_2.GetPIValue();

        /// <summary>
        /// Top is the int version of the position. It is present on v3_1 and v3_2 only. It sits
        /// beside the hidden short _xTop, which keeps serving older callers.
        /// </summary>
        extern int IDualPISQCSymbol_v3_2.Top
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Left through v3_2 is the int form. The hidden short _xLeft remains beside it.
        /// </summary>
        extern int IDualPISQCSymbol_v3_2.Left
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Height through v3_2 takes and returns a 32-bit int, so no wrap applies.
        /// </summary>
        extern int IDualPISQCSymbol_v3_2.Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Width through v3_2 completes the int set. An int width above 32767 can be set here but
        /// not through _xWidth.
        /// </summary>
        extern int IDualPISQCSymbol_v3_2.Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Sigma is declared only on IDualPISQCSymbol_v3_2. A host holding an older interface has
        /// to query for v3_2 before it can read this property.
        /// </summary>
        extern double IDualPISQCSymbol_v3_2.Sigma
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
		#endregion

		/*************************************************************
		* BEGIN INTERFACE: IDualPISQCSymbol_v3_1
		**************************************************************/
		#region IDualPISQCSymbol_v3_1 Members

        extern int IDualPISQCSymbol_v3_1.BackgroundColor
        {
            // The IDualPISQCSymbol_v3_1 members repeat the v3_2 members without Sigma. Each one
            // still needs its own explicit declaration so that its interface slot is bound.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Casting the symbol to IDualPISQCSymbol_v3_1 queries the native object for that
            // interface. If the object does not offer it, the cast throws InvalidCastException,
            // and none of the members in this section can be reached.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// FillColor through v3_1 keeps the same int getter and setter as v3_2.
        /// </summary>
        extern int IDualPISQCSymbol_v3_1.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// LineColor through v3_1 is declared exactly as in v3_2. Any change to the interface
        /// declaration has to be matched here.
        /// </summary>
        extern int IDualPISQCSymbol_v3_1.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern PBObjLib.LineStyle IDualPISQCSymbol_v3_1.LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.Application IDualPISQCSymbol_v3_1.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern object IDualPISQCSymbol_v3_1.Container
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern string IDualPISQCSymbol_v3_1.EndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern PBObjLib.IDualFont IDualPISQCSymbol_v3_1.Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Name through v3_1 keeps the BSTR marshalling on both the return and the setter's value.
        /// </summary>
        extern string IDualPISQCSymbol_v3_1.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualPISQCSymbol_v3_1.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern int IDualPISQCSymbol_v3_1.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualPISQCSymbol_v3_1.StartTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IDualPISQCSymbol_v3_1.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualPISQCSymbol_v3_1.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// GetCapability through v3_1 takes the same int ID and returns the same bool as the v3_2
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_1.GetCapability([In] int lCapabilityID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualPISQCSymbol_v3_1.GetTagName([In] int lTagNumber);

        /// <summary>
        /// The hidden _xGetValue is declared on v3_1 as well, with both VARIANT inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualPISQCSymbol_v3_1._xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_1.SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_1.SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        extern short IDualPISQCSymbol_v3_1._xTop
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualPISQCSymbol_v3_1._xLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualPISQCSymbol_v3_1._xHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualPISQCSymbol_v3_1._xWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_1.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualPISQCSymbol_v3_1.GetMultiState();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualPISQCSymbol_v3_1.SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// MakeStatic through v3_1 returns an uninterpreted bool, as in v3_2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_1.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_1.DefineMSProperties();

        /// <summary>
        /// GetValue through v3_1 returns the value and fills the two out VARIANTs, just as the v3_2
        /// form does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualPISQCSymbol_v3_1.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern SQCSymbolDefinition IDualPISQCSymbol_v3_1.GetDefinition();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_1.SetDefinition([In] [MarshalAs(UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_1.GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct)] out object vMinValue, [MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_1.SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMinValue, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMaxValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern double IDualPISQCSymbol_v3_1.GetLastValue();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IDualPISQCSymbol_v3_1.GetAlarm();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_1.Refresh();

        /// <summary>
        /// GetControlLimits through v3_1 keeps the Optional out parameters. A C# caller still
        /// passes all of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_1.GetControlLimits([In] [MarshalAs(UnmanagedType.Interface)] PITimeServer.PITime PlotTime, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue UCL, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LCL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue CL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue USL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LSL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValues RawDataPts);

        extern double IDualPISQCSymbol_v3_1.Mean
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_1.Median
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_1.Mode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_1.STDEV
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_1.Max
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_1.Min
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_1.Cpk
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// RawDataPts through v3_1 is the same PIValues getter as in v3_2.
        /// </summary>
        extern PISDK.PIValues IDualPISQCSymbol_v3_1.RawDataPts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_1.PlotDataPts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Cursors IDualPISQCSymbol_v3_1.Cursors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_1.USLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_1.UCLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_1.CLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_1.LCLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_1.LSLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_1.Alarms
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Rotation is present on v3_1, with the same short type and both accessors.
        /// </summary>
        extern short IDualPISQCSymbol_v3_1.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_1.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_1.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_1.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualPISQCSymbol_v3_1.CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_1.Flip([In] PBObjLib.pbFlipType FlipType);

        extern string IDualPISQCSymbol_v3_1.TypeModifier
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern PBObjLib.PBNamedValues IDualPISQCSymbol_v3_1.NamedValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.Layers IDualPISQCSymbol_v3_1.Layers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.ConnectionPoints IDualPISQCSymbol_v3_1.ConnectionPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern bool IDualPISQCSymbol_v3_1.IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualPISQCSymbol_v3_1.IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.Connectors IDualPISQCSymbol_v3_1.GetConnectors();

        extern PBObjLib.SymbolAttachments IDualPISQCSymbol_v3_1.SymbolAttachments
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern bool IDualPISQCSymbol_v3_1.IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Symbol IDualPISQCSymbol_v3_1.AttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.Symbol IDualPISQCSymbol_v3_1.AttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// GetPIValue through v3_1 also returns a raw IUnknown typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        extern object IDualPISQCSymbol_v3_1.GetPIValue();

        /// <summary>
        /// The int Top appears first on v3_1. Older interfaces offer only the hidden short _xTop.
        /// </summary>
        extern int IDualPISQCSymbol_v3_1.Top
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Left, Height and Width complete the int set that v3_1 shares with v3_2.
        /// </summary>
        extern int IDualPISQCSymbol_v3_1.Left
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualPISQCSymbol_v3_1.Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualPISQCSymbol_v3_1.Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The int Width setter through v3_1 is the last member of this section. Sigma has no
            // v3_1 declaration.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
		#endregion


		/*************************************************************
		* BEGIN INTERFACE: IDualPISQCSymbol_v3_015
		**************************************************************/

		#region IDualPISQCSymbol_v3_015 Members

        extern int IDualPISQCSymbol_v3_015.BackgroundColor
        {
            // The IDualPISQCSymbol_v3_015 members match v3_1 except for the int Top, Left, Height
            // and Width, so position and size go only through the short properties.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // A v3_015 reference is obtained by casting, which queries the native object. The
            // section ends at GetPIValue, with no Sigma and no int position members.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// FillColor through v3_015 matches the later versions, with int and both accessors.
        /// </summary>
        extern int IDualPISQCSymbol_v3_015.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualPISQCSymbol_v3_015.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern PBObjLib.LineStyle IDualPISQCSymbol_v3_015.LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.Application IDualPISQCSymbol_v3_015.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern object IDualPISQCSymbol_v3_015.Container
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern string IDualPISQCSymbol_v3_015.EndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern PBObjLib.IDualFont IDualPISQCSymbol_v3_015.Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern string IDualPISQCSymbol_v3_015.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualPISQCSymbol_v3_015.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern int IDualPISQCSymbol_v3_015.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualPISQCSymbol_v3_015.StartTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IDualPISQCSymbol_v3_015.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualPISQCSymbol_v3_015.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// GetCapability through v3_015 keeps the int-to-bool signature of the later versions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_015.GetCapability([In] int lCapabilityID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualPISQCSymbol_v3_015.GetTagName([In] int lTagNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualPISQCSymbol_v3_015._xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_015.SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_015.SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// For a v3_015 caller this short form is the only way to set the top. A top beyond 32767
        /// cannot be expressed through this interface.
        /// </summary>
        extern short IDualPISQCSymbol_v3_015._xTop
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// _xLeft through v3_015 carries the same hidden short range limit as _xTop.
        /// </summary>
        extern short IDualPISQCSymbol_v3_015._xLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// _xHeight through v3_015 is the height setter for callers that hold only this interface.
        /// </summary>
        extern short IDualPISQCSymbol_v3_015._xHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// _xWidth through v3_015 is limited to -32768 through 32767, with no int alternative in
        /// this section.
        /// </summary>
        extern short IDualPISQCSymbol_v3_015._xWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_015.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualPISQCSymbol_v3_015.GetMultiState();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualPISQCSymbol_v3_015.SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_015.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_015.DefineMSProperties();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualPISQCSymbol_v3_015.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern SQCSymbolDefinition IDualPISQCSymbol_v3_015.GetDefinition();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_015.SetDefinition([In] [MarshalAs(UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_015.GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct)] out object vMinValue, [MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_015.SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMinValue, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMaxValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern double IDualPISQCSymbol_v3_015.GetLastValue();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IDualPISQCSymbol_v3_015.GetAlarm();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_015.Refresh();

        /// <summary>
        /// GetControlLimits through v3_015 keeps the same Optional out parameters as the later
        /// versions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v3_015.GetControlLimits([In] [MarshalAs(UnmanagedType.Interface)] PITimeServer.PITime PlotTime, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue UCL, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LCL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue CL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue USL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LSL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValues RawDataPts);

        extern double IDualPISQCSymbol_v3_015.Mean
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_015.Median
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_015.Mode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_015.STDEV
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_015.Max
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_015.Min
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v3_015.Cpk
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_015.RawDataPts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_015.PlotDataPts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Cursors IDualPISQCSymbol_v3_015.Cursors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_015.USLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_015.UCLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_015.CLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_015.LCLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_015.LSLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v3_015.Alarms
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Rotation is still present on v3_015. v1_0 does not declare it.
        /// </summary>
        extern short IDualPISQCSymbol_v3_015.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_015.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_015.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v3_015.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// CreateMultiState is declared on v3_015 but not on v1_0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualPISQCSymbol_v3_015.CreateMultiState([In] [MarshalAs(UnmanagedType.BStr)] string TagName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v3_015.Flip([In] PBObjLib.pbFlipType FlipType);

        extern string IDualPISQCSymbol_v3_015.TypeModifier
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern PBObjLib.PBNamedValues IDualPISQCSymbol_v3_015.NamedValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.Layers IDualPISQCSymbol_v3_015.Layers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.ConnectionPoints IDualPISQCSymbol_v3_015.ConnectionPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern bool IDualPISQCSymbol_v3_015.IsAttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualPISQCSymbol_v3_015.IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.Connectors IDualPISQCSymbol_v3_015.GetConnectors();

        extern PBObjLib.SymbolAttachments IDualPISQCSymbol_v3_015.SymbolAttachments
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern bool IDualPISQCSymbol_v3_015.IsAttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.Symbol IDualPISQCSymbol_v3_015.AttachedToSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.Symbol IDualPISQCSymbol_v3_015.AttachedToConnector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// GetPIValue is the last member v3_015 declares. Its raw IUnknown result has to be cast by
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        extern object IDualPISQCSymbol_v3_015.GetPIValue();
		#endregion


		/*************************************************************
		* BEGIN INTERFACE: IDualPISQCSymbol_v1_0
		**************************************************************/

		#region IDualPISQCSymbol_v1_0 Members

        extern int IDualPISQCSymbol_v1_0.BackgroundColor
        {
            // IDualPISQCSymbol_v1_0 ends at Alarms. It has no Rotation, Visible, Enabled,
            // EnableScript, multi-state creation, Flip, layers or connector members, so a host
            // holding only this interface cannot reach them.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Holding only IDualPISQCSymbol_v1_0 limits a caller to the members in this section.
            // Casting the same native object to a later interface queries for it, and the cast
            // throws InvalidCastException if the object does not support that interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// FillColor through v1_0 is declared exactly as in the later interfaces, so colors work
        /// the same for every version.
        /// </summary>
        extern int IDualPISQCSymbol_v1_0.FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualPISQCSymbol_v1_0.LineColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern PBObjLib.LineStyle IDualPISQCSymbol_v1_0.LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PBObjLib.Application IDualPISQCSymbol_v1_0.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern object IDualPISQCSymbol_v1_0.Container
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern string IDualPISQCSymbol_v1_0.EndTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern PBObjLib.IDualFont IDualPISQCSymbol_v1_0.Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern string IDualPISQCSymbol_v1_0.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualPISQCSymbol_v1_0.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern int IDualPISQCSymbol_v1_0.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualPISQCSymbol_v1_0.StartTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IDualPISQCSymbol_v1_0.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualPISQCSymbol_v1_0.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// GetCapability through v1_0 takes the same int capability ID as the later forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v1_0.GetCapability([In] int lCapabilityID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDualPISQCSymbol_v1_0.GetTagName([In] int lTagNumber);

        /// <summary>
        /// The hidden _xGetValue is already present on v1_0, beside GetValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualPISQCSymbol_v1_0._xGetValue([In] [MarshalAs(UnmanagedType.Struct)] object vrDate, [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v1_0.SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);

        /// <summary>
        /// SetTimeRange through v1_0 takes BSTR start and end times. SetUTCTimeRange has no
        /// declaration for v1_0 callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v1_0.SetTimeRange([In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// For v1_0 callers, the short _xTop is the only way to reach the position.
        /// </summary>
        extern short IDualPISQCSymbol_v1_0._xTop
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        /// <summary>
        /// _xLeft through v1_0 is hidden and short, like _xTop, and v1_0 declares no int Left.
        /// </summary>
        extern short IDualPISQCSymbol_v1_0._xLeft
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualPISQCSymbol_v1_0._xHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern short IDualPISQCSymbol_v1_0._xWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }

        extern bool IDualPISQCSymbol_v1_0.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// v1_0 still offers GetMultiState, SetMultiState, MakeStatic and DefineMSProperties for
        /// multi-state work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PBObjLib.MultiState IDualPISQCSymbol_v1_0.GetMultiState();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualPISQCSymbol_v1_0.SetMultiState([In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v1_0.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualPISQCSymbol_v1_0.DefineMSProperties();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualPISQCSymbol_v1_0.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern SQCSymbolDefinition IDualPISQCSymbol_v1_0.GetDefinition();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v1_0.SetDefinition([In] [MarshalAs(UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v1_0.GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct)] out object vMinValue, [MarshalAs(UnmanagedType.Struct)] out object vMaxValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v1_0.SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMinValue, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vMaxValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern double IDualPISQCSymbol_v1_0.GetLastValue();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IDualPISQCSymbol_v1_0.GetAlarm();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v1_0.Refresh();

        /// <summary>
        /// GetControlLimits through v1_0 has the same parameter list as in v3_2, including the four
        /// Optional out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualPISQCSymbol_v1_0.GetControlLimits([In] [MarshalAs(UnmanagedType.Interface)] PITimeServer.PITime PlotTime, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue UCL, [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LCL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue CL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue USL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValue LSL, [Optional] [MarshalAs(UnmanagedType.Interface)] out PISDK.PIValues RawDataPts);

        extern double IDualPISQCSymbol_v1_0.Mean
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v1_0.Median
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v1_0.Mode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v1_0.STDEV
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v1_0.Max
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v1_0.Min
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern double IDualPISQCSymbol_v1_0.Cpk
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// RawDataPts through v1_0 returns the same PISDK.PIValues type as the later interfaces.
        /// </summary>
        extern PISDK.PIValues IDualPISQCSymbol_v1_0.RawDataPts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v1_0.PlotDataPts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Cursors IDualPISQCSymbol_v1_0.Cursors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v1_0.USLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v1_0.UCLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v1_0.CLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v1_0.LCLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v1_0.LSLs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern PISDK.PIValues IDualPISQCSymbol_v1_0.Alarms
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
		#endregion

		#region EPISQCSymbol_Event Members
        /// <summary>
        /// The event has no managed add or remove body. Because it is extern on a ComImport class,
        /// the runtime hooks the handler to the native object's events from the source interface
        /// named in ComSourceInterfaces. The subscription keeps the handler's target reachable, so
        /// remove handlers with -= when they are no longer needed.
        /// </summary>
        public virtual extern event EPISQCSymbol_ClickEventHandler Click;
        /// <summary>
        /// BeforeRightClick and BeforeDoubleClick have their own delegate types, so each handler
        /// must match its own signature rather than Click's.
        /// </summary>
        public virtual extern event EPISQCSymbol_BeforeRightClickEventHandler BeforeRightClick;
        /// <summary>
        /// BeforeDoubleClick is separate from Click, so subscribing to one does not deliver the
        /// other.
        /// </summary>
        public virtual extern event EPISQCSymbol_BeforeDoubleClickEventHandler BeforeDoubleClick;
        /// <summary>
        /// Move is an event on this class, separate from Top, Left, Height and Width. This class
        /// does not tie the event to those properties.
        /// </summary>
        public virtual extern event EPISQCSymbol_MoveEventHandler Move;
        /// <summary>
        /// BeforeDelete uses its own handler type, EPISQCSymbol_BeforeDeleteEventHandler.
        /// </summary>
        public virtual extern event EPISQCSymbol_BeforeDeleteEventHandler BeforeDelete;
        /// <summary>
        /// DataUpdate and DataRefresh are two distinct events with distinct handler types. A
        /// handler attached to one receives nothing from the other.
        /// </summary>
        public virtual extern event EPISQCSymbol_DataUpdateEventHandler DataUpdate;
        /// <summary>
        /// DataRefresh is separate from the Refresh method. This class does not say whether calling
        /// Refresh raises this event.
        /// </summary>
        public virtual extern event EPISQCSymbol_DataRefreshEventHandler DataRefresh;
        /// <summary>
        /// DropCursor and DropCursorUTC are separate events. A caller that wants both forms has to
        /// subscribe to each.
        /// </summary>
        public virtual extern event EPISQCSymbol_DropCursorEventHandler DropCursor;
        /// <summary>
        /// TimeRangeChange sits beside TimeRangeChangeUTC further down. Subscribing to one does not
        /// subscribe to the other.
        /// </summary>
        public virtual extern event EPISQCSymbol_TimeRangeChangeEventHandler TimeRangeChange;
        /// <summary>
        /// Zoom has its own handler type, EPISQCSymbol_ZoomEventHandler.
        /// </summary>
        public virtual extern event EPISQCSymbol_ZoomEventHandler Zoom;
        /// <summary>
        /// DefinitionChange is declared apart from SetDefinition. This class does not link the
        /// method call to the event.
        /// </summary>
        public virtual extern event EPISQCSymbol_DefinitionChangeEventHandler DefinitionChange;
        /// <summary>
        /// The Alarm event, the Alarms property and the GetAlarm method are three separate members
        /// whose names differ only slightly, so take care to pick the right one when adding
        /// handlers.
        /// </summary>
        public virtual extern event EPISQCSymbol_AlarmEventHandler Alarm;
        /// <summary>
        /// LimitChange is declared apart from the limit series USLs through LSLs.
        /// </summary>
        public virtual extern event EPISQCSymbol_LimitChangeEventHandler LimitChange;
        /// <summary>
        /// DropCursorUTC is the UTC counterpart declared beside DropCursor, with its own handler
        /// type.
        /// </summary>
        public virtual extern event EPISQCSymbol_DropCursorUTCEventHandler DropCursorUTC;
        /// <summary>
        /// TimeRangeChangeUTC has its own handler type, separate from TimeRangeChange.
        /// SetUTCTimeRange is the matching method that takes doubles.
        /// </summary>
        public virtual extern event EPISQCSymbol_TimeRangeChangeUTCEventHandler TimeRangeChangeUTC;
        /// <summary>
        /// CursorRemoved is the last event declared. Like the others, its add and remove accessors
        /// are supplied by the runtime, not by managed code.
        /// </summary>
        public virtual extern event EPISQCSymbol_CursorRemovedEventHandler CursorRemoved;
		#endregion
	}
}
