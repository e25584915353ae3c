/*
 * Forwards each event raised on the EXYPlot interface to a handler delegate held in a public
 * field, one field per event. Every event method checks its own field and, if a delegate is stored
 * there, calls it with the same arguments; if the field is null the event is ignored. Arguments
 * passed by ref go through to the handler, so a handler can change them and the caller sees the
 * new value. The constructor can only run inside this assembly, and it starts every handler field
 * as null and the cookie as zero.
 */
namespace XYPlot
{
using System.Runtime.InteropServices;

/// <summary>
///EXYPlot_SinkHelper is a helper class that implements the '_XYPlot' interface to alloweasy wiring of the connection point events..
///</summary>
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class EXYPlot_SinkHelper : EXYPlot
{
        /// <summary>
        /// Only the constructor writes this field here, setting it to zero; nothing else in this
        /// class reads or writes it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Each handler field stands alone and assigning to it replaces whatever delegate was
        /// there. If a field holds a combined delegate, every handler in it runs in order on each
        /// event.
        /// </summary>
        public EXYPlot_ClickEventHandler m_ClickDelegate;
        public EXYPlot_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public EXYPlot_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
        public EXYPlot_MoveEventHandler m_MoveDelegate;
        public EXYPlot_BeforeDeleteEventHandler m_BeforeDeleteDelegate;
        public EXYPlot_StateChangedEventHandler m_StateChangedDelegate;
        public EXYPlot_MouseOverEventHandler m_MouseOverDelegate;
        public EXYPlot_MouseOutEventHandler m_MouseOutDelegate;
        public EXYPlot_ToolTipTextEventHandler m_ToolTipTextDelegate;
        public EXYPlot_DataUpdateEventHandler m_DataUpdateDelegate;
        public EXYPlot_DataRefreshEventHandler m_DataRefreshDelegate;
        public EXYPlot_DropCursorEventHandler m_DropCursorDelegate;
        public EXYPlot_TimeRangeChangeEventHandler m_TimeRangeChangeDelegate;
        public EXYPlot_ZoomEventHandler m_ZoomDelegate;
        public EXYPlot_TagTimeRangeChangeEventHandler m_TagTimeRangeChangeDelegate;
        public EXYPlot_TimeRangeChangeUTCEventHandler m_TimeRangeChangeUTCDelegate;
        public EXYPlot_TagTimeRangeChangeUTCEventHandler m_TagTimeRangeChangeUTCDelegate;
        public EXYPlot_CursorRemovedEventHandler m_CursorRemovedDelegate;
        
        /// <summary>
        /// Both integers go to the handler unchanged; with no handler set the call does nothing and
        /// returns.
        /// </summary>
        public void Click (int A_1, int A_2)
        {
            if ((this.m_ClickDelegate != null))
            {
                this.m_ClickDelegate(A_1, A_2);
                return;
            }
        }
        
        /// <summary>
        /// The bool is passed by ref, so whatever value the handler leaves in it comes back to the
        /// caller. If no handler is set, the value comes back exactly as it arrived.
        /// </summary>
        public void BeforeRightClick (ref bool A_1, int A_2, int A_3)
        {
            if ((this.m_BeforeRightClickDelegate != null))
            {
                this.m_BeforeRightClickDelegate(ref A_1, A_2, A_3);
                return;
            }
        }
        
        public void BeforeDoubleClick (ref bool A_1, int A_2, int A_3)
        {
            if ((this.m_BeforeDoubleClickDelegate != null))
            {
                this.m_BeforeDoubleClickDelegate(ref A_1, A_2, A_3);
                return;
            }
        }
        
        /// <summary>
        /// Events with no arguments, such as this one, just call the handler when one is set.
        /// </summary>
        public void Move ()
        {
            if ((this.m_MoveDelegate != null))
            {
                this.m_MoveDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Same ref pass-through as BeforeRightClick, with only the bool argument.
        /// </summary>
        public void BeforeDelete (ref bool A_1)
        {
            if ((this.m_BeforeDeleteDelegate != null))
            {
                this.m_BeforeDeleteDelegate(ref A_1);
                return;
            }
        }
        
        public void StateChanged (ref bool A_1)
        {
            if ((this.m_StateChangedDelegate != null))
            {
                this.m_StateChangedDelegate(ref A_1);
                return;
            }
        }
        
        public void MouseOver ()
        {
            if ((this.m_MouseOverDelegate != null))
            {
                this.m_MouseOverDelegate();
                return;
            }
        }
        
        public void MouseOut ()
        {
            if ((this.m_MouseOutDelegate != null))
            {
                this.m_MouseOutDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The string is passed by ref, so a handler can hand back a new string. With no handler
        /// set, the caller keeps its original string, including null.
        /// </summary>
        public void ToolTipText (ref string A_1)
        {
            if ((this.m_ToolTipTextDelegate != null))
            {
                this.m_ToolTipTextDelegate(ref A_1);
                return;
            }
        }
        
        /// <summary>
        /// The short is passed by value, so changes the handler makes to it are not seen by the
        /// caller.
        /// </summary>
        public void DataUpdate (short A_1)
        {
            if ((this.m_DataUpdateDelegate != null))
            {
                this.m_DataUpdateDelegate(A_1);
                return;
            }
        }
        
        public void DataRefresh ()
        {
            if ((this.m_DataRefreshDelegate != null))
            {
                this.m_DataRefreshDelegate();
                return;
            }
        }
        
        public void DropCursor (ref bool A_1, short A_2)
        {
            if ((this.m_DropCursorDelegate != null))
            {
                this.m_DropCursorDelegate(ref A_1, A_2);
                return;
            }
        }
        
        /// <summary>
        /// This event carries its two values as strings, while TimeRangeChangeUTC carries two
        /// doubles. Each has its own handler field, so setting one field does not handle the other
        /// event.
        /// </summary>
        public void TimeRangeChange (string A_1, string A_2)
        {
            if ((this.m_TimeRangeChangeDelegate != null))
            {
                this.m_TimeRangeChangeDelegate(A_1, A_2);
                return;
            }
        }
        
        public void Zoom ()
        {
            if ((this.m_ZoomDelegate != null))
            {
                this.m_ZoomDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The short comes first, then the two strings, in the same order the handler delegate
        /// receives them.
        /// </summary>
        public void TagTimeRangeChange (short A_1, string A_2, string A_3)
        {
            if ((this.m_TagTimeRangeChangeDelegate != null))
            {
                this.m_TagTimeRangeChangeDelegate(A_1, A_2, A_3);
                return;
            }
        }
        
        public void TimeRangeChangeUTC (double A_1, double A_2)
        {
            if ((this.m_TimeRangeChangeUTCDelegate != null))
            {
                this.m_TimeRangeChangeUTCDelegate(A_1, A_2);
                return;
            }
        }
        
        /// <summary>
        /// Same argument layout as TagTimeRangeChange, except the two values are doubles.
        /// </summary>
        public void TagTimeRangeChangeUTC (short A_1, double A_2, double A_3)
        {
            if ((this.m_TagTimeRangeChangeUTCDelegate != null))
            {
                this.m_TagTimeRangeChangeUTCDelegate(A_1, A_2, A_3);
                return;
            }
        }
        
        /// <summary>
        /// Only the bool is passed by ref; the short goes by value.
        /// </summary>
        public void CursorRemoved (ref bool A_1, short A_2)
        {
            if ((this.m_CursorRemovedDelegate != null))
            {
                this.m_CursorRemovedDelegate(ref A_1, A_2);
                return;
            }
        }
      
        /// <summary>
        /// The internal access means only code in this assembly can create a helper. A new helper
        /// handles no events until a handler field is assigned.
        /// </summary>
        internal EXYPlot_SinkHelper ()
        {
            m_dwCookie = 0;
            m_ClickDelegate = null;
            m_BeforeRightClickDelegate = null;
            m_BeforeDoubleClickDelegate = null;
            m_MoveDelegate = null;
            m_BeforeDeleteDelegate = null;
            m_StateChangedDelegate = null;
            m_MouseOverDelegate = null;
            m_MouseOutDelegate = null;
            m_ToolTipTextDelegate = null;
            m_DataUpdateDelegate = null;
            m_DataRefreshDelegate = null;
            m_DropCursorDelegate = null;
            m_TimeRangeChangeDelegate = null;
            m_ZoomDelegate = null;
            m_TagTimeRangeChangeDelegate = null;
            m_TimeRangeChangeUTCDelegate = null;
            m_TagTimeRangeChangeUTCDelegate = null;
            m_CursorRemovedDelegate = null;
        }
    }
}
