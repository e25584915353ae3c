using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Collections;

namespace SQCSymbol 
{
	#region ENUMS

	///<summary>
    ///Specifies the range of alarm types that can be used on an SQC control chart.</summary>
	[GuidAttribute("46537339-52A1-11D4-BE0D-00C04F396A09")]
	public enum AlarmTypeEnum 
	{
        ///<summary>
      	///Alarm out of the 3 sigma limit.</summary>
		sqcAlarmOut3Sigma = 0,
        ///<summary>
      	///Alarm out of the 2 sigma limit.</summary>
		sqcAlarmOut2Sigma = 1,
        ///<summary>
      	///Alarm out of the 1 sigma limit.</summary>
		sqcAlarmOut1Sigma = 2,
        ///<summary>
      	///Alarm for a single data value on one side of the centerline.</summary>
		sqcAlarmSideOfCenter = 3,
        ///<summary>
      	///Alarm for a moving average or EWMA within the 1 sigma limit.</summary>
		sqcAlarmWithin1Sigma = 4,
        ///<summary>
      	///Alarm out of +/- 1 sigma limits.</summary>
		sqcAlarmOutPlusMinusSigma = 5,
        ///<summary>
      	///Alarm for trend up or down.</summary>
		sqcAlarmTrendUpDown = 6,
	}


	///<summary>
	///Specifies the range of chart types that can be used on an SQC control chart.</summary>
	[GuidAttribute("46537333-52A1-11D4-BE0D-00C04F396A09")]	
	public enum ChartTypeEnum
	{
        ///<summary>
      	///Chart of point by point data values.</summary>
		sqcIndividuals = 0,
        ///<summary>
      	///Chart of the average of several data values at a time.</summary>
		sqcXBar = 1,
        ///<summary>
      	///Chart of the moving average of a specified number of data values.</summary>
	   sqcMovingAverage = 2,
        ///<summary>
      	///Chart of the exponentially weighted moving average of data values.</summary>
		sqcEWMA = 3,
        ///<summary>
      	///Chart of standard deviation of a set of data values.</summary>
		sqcStdDev = 4,
        ///<summary>
      	///Chart of the moving standard deviation of data points.</summary>
	   sqcMovingStdDev = 5,
        ///<summary>
      	///Chart of the range of a set of data values.</summary>
		sqcRange = 6,
        ///<summary>
      	///Chart of the moving range of data points.</summary>
		sqcMovingRange = 7, 
	}


	#endregion

	#region Class Cursors

    /// <summary>
    /// Class Cursors
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("80D4CE03-4DC2-11D4-9737-00C04F02121A")]
    public class CursorsClass : IDualCursors, Cursors, IDualCursors_v2_3, IEnumerable
    {
        /// <summary>
        /// Virtual Member Function Cursors.Item
        /// </summary>
        /// <param name="vSelector"></param>
        /// <returns></returns>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern Cursor Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

        /// <summary>
        /// Virtual Member Function Cursors.Add
        /// </summary>
        /// <param name="vTime"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Cursor Add([In, MarshalAs(UnmanagedType.Struct)] object vTime);

        /// <summary>
        /// Virtual Member Function Cursors.Remove
        /// </summary>
        /// <param name="lSelector"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern bool Remove([In] int lSelector);


        /// <summary>
        /// Virtual Member Function Cursors.GetEnumerator
        /// </summary>
        /// <returns></returns>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie = "", MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Virtual Member Function Cursors.RemoveAll
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern bool RemoveAll();

        /// <summary>
        /// Count is implemented only explicitly, so it can be read only through an
        /// IDualCursors_v2_3 or IDualCursors reference, never on a CursorsClass variable. The class
        /// has no public Count of its own.
        /// </summary>
        extern int IDualCursors_v2_3.Count
        {
            // The count comes back as a 32-bit COM long (I4). It must stay int here to match the
            // slot layout of IDualCursors_v2_3.
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        extern int IDualCursors.Count
        {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// This explicit implementation and the public virtual Item share DispId 0, which is the
        /// COM default member. Late-bound callers and indexer-style access both resolve to dispatch
        /// id 0, so the two declarations must keep the same id and signature. If they differed,
        /// early-bound and late-bound calls would reach different members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Cursor IDualCursors_v2_3.Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

        /// <summary>
        /// Add takes its time as a VARIANT (UnmanagedType.Struct), so the caller's object is
        /// marshalled as a VARIANT of whatever type it holds. Any string or number conversion into
        /// a cursor time happens on the COM side. DispId 3 must match the public Add above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Cursor IDualCursors_v2_3.Add([In, MarshalAs(UnmanagedType.Struct)] object vTime);

        /// <summary>
        /// Remove takes a plain 32-bit integer selector, while Item takes a VARIANT. Passing
        /// anything but an int means converting it on the managed side first. The bool result is
        /// marshalled from the COM return value, and DispId 4 must match the public Remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        extern bool IDualCursors_v2_3.Remove([In] int lSelector);
    }



	#endregion

	#region Class Cursor

    /// <summary>
    /// Class Cursor
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("80D4CE04-4DC2-11D4-9737-00C04F02121A")]
    public class CursorClass : IDualCursor, Cursor, IDualCursor_v3_2
    {
        /// <summary>
        /// Time is reached only through IDualCursor_v3_2, because CursorClass declares no public
        /// members. Code holding a CursorClass has to cast to that interface or use the Cursor type
        /// to read or move a cursor.
        /// </summary>
        extern object IDualCursor_v3_2.Time
        {
            // The getter returns a VARIANT boxed as object. Callers must check its runtime type
            // before converting it, because the declaration fixes no single type.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            // The setter shares DispId 1 with the getter, as COM property put and get do. The
            // value is marshalled In only as a VARIANT, so the object passed is converted to a
            // VARIANT at the call and is not written back.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Value has only a getter, so the chart computes the cursor's value and it cannot be
        /// assigned from managed code. It is returned as a double with no MarshalAs, using the
        /// default mapping to a COM double.
        /// </summary>
        extern double IDualCursor_v3_2.Value
        {
            // DispId 2 must match IDualCursor_v3_2.Value. A late-bound caller asking for dispatch
            // id 2 lands here.
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Alarm is read-only and reports whether the cursor position is in alarm. It has no
        /// MarshalAs, so the default bool marshalling for this method applies. Changing the
        /// attribute would alter how the flag is read from COM.
        /// </summary>
        extern bool IDualCursor_v3_2.Alarm
        {
            // DispId 3 must stay in step with the interface declaration, or late-bound and
            // early-bound reads of Alarm would diverge.
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
    #endregion


    #region DeclarationHeader

    /// <summary>
    /// Interface EPISQCSymbol
    /// </summary>
    [ComImport()]
    [Guid("9932D306-87C7-11D3-B148-00104B2D6C85")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface EPISQCSymbol 
	{
		#region Methods
        /// <summary>
        /// Sub EPISQCSymbol.Click
        /// </summary>
        /// <param name="lvarX"></param>
        /// <param name="lvarY"></param>
        /// <returns></returns>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void Click([In] int lvarX, [In] int lvarY);

        /// <summary>
        /// Sub EPISQCSymbol.BeforeRightClick
        /// </summary>
        /// <param name="bCancelDefault"></param>
        /// <param name="lvarX"></param>
        /// <param name="lvarY"></param>
        /// <returns></returns>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void BeforeRightClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

        /// <summary>
        /// Sub EPISQCSymbol.BeforeDoubleClick
        /// </summary>
        /// <param name="bCancelDefault"></param>
        /// <param name="lvarX"></param>
        /// <param name="lvarY"></param>
        /// <returns></returns>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void BeforeDoubleClick([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);

        /// <summary>
        /// Sub EPISQCSymbol.Move
        /// </summary>
        /// <returns></returns>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void Move();

        /// <summary>
        /// Sub EPISQCSymbol.BeforeDelete
        /// </summary>
        /// <param name="bCancelDefault"></param>
        /// <returns></returns>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void BeforeDelete([In, Out] ref bool bCancelDefault);

        /// <summary>
        /// Sub EPISQCSymbol.DataUpdate
        /// </summary>
        /// <returns></returns>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void DataUpdate();

        /// <summary>
        /// Sub EPISQCSymbol.DataRefresh
        /// </summary>
        /// <returns></returns>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void DataRefresh();

        /// <summary>
        /// Sub EPISQCSymbol.DropCursor
        /// </summary>
        /// <param name="bCancel"></param>
        /// <param name="nCursor"></param>
        /// <param name="NewTime"></param>
        /// <returns></returns>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void DropCursor([In, Out] ref bool bCancel, [In] short nCursor, [In, MarshalAs(UnmanagedType.BStr)] string NewTime);

        /// <summary>
        /// Sub EPISQCSymbol.TimeRangeChange
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void TimeRangeChange([In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);

        /// <summary>
        /// Sub EPISQCSymbol.Zoom
        /// </summary>
        /// <returns></returns>
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void Zoom();

        /// <summary>
        /// Sub EPISQCSymbol.DefinitionChange
        /// </summary>
        /// <returns></returns>
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void DefinitionChange();

        /// <summary>
        /// Sub EPISQCSymbol.Alarm
        /// </summary>
        /// <returns></returns>
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void Alarm();

        /// <summary>
        /// Sub EPISQCSymbol.LimitChange
        /// </summary>
        /// <param name="Limit"></param>
        /// <param name="vValue"></param>
        /// <param name="bCancel"></param>
        /// <returns></returns>
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void LimitChange([In] LimitEnum Limit, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [In, Out] ref bool bCancel);

        /// <summary>
        /// Sub EPISQCSymbol.DropCursorUTC
        /// </summary>
        /// <param name="bCancel"></param>
        /// <param name="nCursor"></param>
        /// <param name="NewTime"></param>
        /// <returns></returns>
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void DropCursorUTC([In, Out] ref bool bCancel, [In] short nCursor, [In] double NewTime);

        /// <summary>
        /// Sub EPISQCSymbol.TimeRangeChangeUTC
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void TimeRangeChangeUTC([In] double StartTime, [In] double EndTime);

        /// <summary>
        /// Sub EPISQCSymbol.CursorRemoved
        /// </summary>
        /// <param name="bCancel"></param>
        /// <param name="nCursor"></param>
        /// <returns></returns>
        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [PreserveSig]
		void CursorRemoved([In, Out] ref bool bCancel, [In] short nCursor);
		#endregion


	}

    #endregion

	#region Event Classes

	#region EPISQCSymbol_ClickEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_ClickEventHandler
    /// </summary>
    /// <param name="lvarX"></param>
    /// <param name="lvarY"></param>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_ClickEventHandler([In] int lvarX, [In] int lvarY);
	#endregion

	#region EPISQCSymbol_BeforeRightClickEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_BeforeRightClickEventHandler
    /// </summary>
    /// <param name="bCancelDefault"></param>
    /// <param name="lvarX"></param>
    /// <param name="lvarY"></param>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_BeforeRightClickEventHandler([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
	#endregion

	#region EPISQCSymbol_BeforeDoubleClickEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_BeforeDoubleClickEventHandler
    /// </summary>
    /// <param name="bCancelDefault"></param>
    /// <param name="lvarX"></param>
    /// <param name="lvarY"></param>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_BeforeDoubleClickEventHandler([In, Out] ref bool bCancelDefault, [In] int lvarX, [In] int lvarY);
	#endregion

	#region EPISQCSymbol_MoveEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_MoveEventHandler
    /// </summary>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_MoveEventHandler();
	#endregion

	#region EPISQCSymbol_BeforeDeleteEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_BeforeDeleteEventHandler
    /// </summary>
    /// <param name="bCancelDefault"></param>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_BeforeDeleteEventHandler([In, Out] ref bool bCancelDefault);
	#endregion

	#region EPISQCSymbol_DataUpdateEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_DataUpdateEventHandler
    /// </summary>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_DataUpdateEventHandler();
	#endregion

	#region EPISQCSymbol_DataRefreshEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_DataRefreshEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void EPISQCSymbol_DataRefreshEventHandler();
    #endregion

	#region EPISQCSymbol_DropCursorEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_DropCursorEventHandler
    /// </summary>
    /// <param name="bCancel"></param>
    /// <param name="nCursor"></param>
    /// <param name="NewTime"></param>
	[ComVisible(false)]
	public delegate void EPISQCSymbol_DropCursorEventHandler([In, Out] ref bool bCancel, [In] short nCursor, [In, MarshalAs(UnmanagedType.BStr)] string NewTime);
	#endregion

	#region EPISQCSymbol_TimeRangeChangeEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_TimeRangeChangeEventHandler
    /// </summary>
    /// <param name="StartTime"></param>
    /// <param name="EndTime"></param>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_TimeRangeChangeEventHandler([In, MarshalAs(UnmanagedType.BStr)] string StartTime, [In, MarshalAs(UnmanagedType.BStr)] string EndTime);
	#endregion

	#region EPISQCSymbol_ZoomEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_ZoomEventHandler
    /// </summary>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_ZoomEventHandler();
	#endregion

	#region EPISQCSymbol_DefinitionChangeEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_DefinitionChangeEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void EPISQCSymbol_DefinitionChangeEventHandler();
    #endregion

	#region EPISQCSymbol_AlarmEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_AlarmEventHandler
    /// </summary>
    [ComVisible(false)]
	public delegate void EPISQCSymbol_AlarmEventHandler();
	#endregion

	#region EPISQCSymbol_LimitChangeEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_LimitChangeEventHandler
    /// </summary>
    /// <param name="Limit"></param>
    /// <param name="vValue"></param>
    /// <param name="bCancel"></param>
	[ComVisible(false)]
	public delegate void EPISQCSymbol_LimitChangeEventHandler([In] LimitEnum Limit, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [In, Out] ref bool bCancel);
	#endregion

	#region EPISQCSymbol_DropCursorUTCEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_DropCursorUTCEventHandler
    /// </summary>
    /// <param name="bCancel"></param>
    /// <param name="nCursor"></param>
    /// <param name="NewTime"></param>
	[ComVisible(false)]
	public delegate void EPISQCSymbol_DropCursorUTCEventHandler([In, Out] ref bool bCancel, [In] short nCursor, [In] double NewTime);
	#endregion

	#region EPISQCSymbol_TimeRangeChangeUTCEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_TimeRangeChangeUTCEventHandler
    /// </summary>
    /// <param name="StartTime"></param>
    /// <param name="EndTime"></param>
	[ComVisible(false)]
	public delegate void EPISQCSymbol_TimeRangeChangeUTCEventHandler([In] double StartTime, [In] double EndTime);
	#endregion

    #region EPISQCSymbol_CursorRemovedEventHandler
    /// <summary>
    /// Delegate EPISQCSymbol_CursorRemovedEventHandler
    /// </summary>
    /// <param name="bCancel"></param>
    /// <param name="nCursor"></param>
    [ComVisible(false)]
    public delegate void EPISQCSymbol_CursorRemovedEventHandler([In, Out] ref bool bCancel, [In] short nCursor);
    #endregion

    #endregion

    #region IDualLineStyle

    /// <summary>
    /// Interface IDualLineStyle
    /// </summary>
    [ComImport()]
    [Guid("3B810F6E-F689-11CF-9E3D-00AA003DE8D7")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualLineStyle
    {
        /// <summary>
        /// Parent
        /// </summary>
        [DispId(1)]
        PBObjLib.Symbol Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Application
        /// </summary>
        [DispId(2)]
        PBObjLib.Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(2)][return: MarshalAs(UnmanagedType.Interface)]get; }

        /// <summary>
        /// Style
        /// </summary>
        [DispId(3)]
        int Style {
			// Style is exchanged as a 32-bit COM long (I4). Its meaning as a line pattern is
			// defined by the host program, so only values it accepts should be written.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.I4)]
			get;
			// The setter is In only, with the same DispId 3 as the getter so COM sees a single
			// property. An assignment sends the value one way and returns nothing to check.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(3)]
			[param: In]
			set;
		}

        /// <summary>
        /// Weight
        /// </summary>
        [DispId(4)]
        int Weight {
			// Weight is the line thickness passed as a 32-bit integer (I4). Its unit and valid
			// range are set by the host, not by this declaration.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.I4)]
			get;
			// The setter shares DispId 4 with the getter. The property keeps one dispatch id for
			// both get and put, as a dual interface requires.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(4)]
			[param: In]
			set;
		}

        /// <summary>
        /// End
        /// </summary>
        [DispId(5)]
        int End {
			// End is a 32-bit integer (I4) line-end setting. It has the same get and put shape as
			// Style and Weight, so all three can be copied between line styles in the same way.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.I4)]
			get;
			// The setter shares DispId 5 with the getter and is In only. The order of the three
			// properties and their ids 3, 4 and 5 define the dual interface layout and must not be
			// rearranged.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(5)]
			[param: In]
			set;
		}
    }
    #endregion
    #region ICursors

    /// <summary>
    /// Interface IDualCursors
    /// </summary>
    [ComImport()]
    [Guid("9D18922B-D7BB-4CD8-B85C-A52A7A266029")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface IDualCursors : IDualCursors_v2_3, IEnumerable
    {
        /// <summary>
        /// Count
        /// </summary>
        [DispId(1)]
        new int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1)][return: MarshalAs(UnmanagedType.I4)]get; }

        /// <summary>
        /// Virtual Member Function Cursors.Item
        /// </summary>
        /// <param name="vSelector"></param>
        /// <returns></returns>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Cursor Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

        /// <summary>
        /// Virtual Member Function Cursors.Add
        /// </summary>
        /// <param name="vTime"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Cursor Add([In, MarshalAs(UnmanagedType.Struct)] object vTime);

        /// <summary>
        /// Virtual Member Function Cursors.Remove
        /// </summary>
        /// <param name="lSelector"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        new bool Remove([In] int lSelector);

        /// <summary>
        /// Virtual Member Function Cursors.GetEnumerator
        /// </summary>
        /// <returns></returns>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie = "", MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Virtual Member Function Cursors.RemoveAll
        /// </summary>
        /// <returns></returns>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool RemoveAll();
    }

    /// <summary>
    /// Interface IDualCursors_v2_3
    /// </summary>
    [ComImport()]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("80D4CE01-4DC2-11D4-9737-00C04F02121A")]
    public interface IDualCursors_v2_3
    {
        /// <summary>
        /// Count
        /// </summary>
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1)][return: MarshalAs(UnmanagedType.I4)]get; }

        /// <summary>
        /// Virtual Member Function Cursors.Item
        /// </summary>
        /// <param name="vSelector"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Cursor Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

        /// <summary>
        /// Virtual Member Function Cursors.Add
        /// </summary>
        /// <param name="vTime"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Cursor Add([In, MarshalAs(UnmanagedType.Struct)] object vTime);

        /// <summary>
        /// Virtual Member Function Cursors.Remove
        /// </summary>
        /// <param name="lSelector"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        bool Remove([In] int lSelector);

    }
    #endregion

    #region Cursor Interface


    /// <summary>
    /// Interface IDualCursor_v3_2
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("80D4CE02-4DC2-11D4-9737-00C04F02121A")]
    public interface IDualCursor_v3_2
    {

        /// <summary>
        /// Time
        /// </summary>
        [DispId(1)]
        object Time { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1)][return: MarshalAs(UnmanagedType.Struct)]get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(1)][param: In, MarshalAs(UnmanagedType.Struct)]set; }

        /// <summary>
        /// Value
        /// </summary>
        [DispId(2)]
        double Value { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(2)]get; }

        /// <summary>
        /// Alarm
        /// </summary>
        [DispId(3)]
        bool Alarm { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(3)]get; }
    }
    #endregion

}
