/*
 * Receives event calls through the EPISQCSymbol interface and hands each one to a matching public
 * delegate field, so managed code can handle events raised on the symbol. The sink exposes no
 * class interface of its own and is hidden in the type library, so callers reach it only through
 * the interface it implements. Handlers are attached by assigning the delegate fields, and a
 * method whose field is null returns without doing anything. Several methods pass a bool by
 * reference so a handler can write a value back to the caller.
 */
namespace SQCSymbol
{
    
    /// <summary>
    /// Helper class for SQC Control. Handles advised events.
    /// EPISQCSymbol_SinkHelper class for SQC Control
    /// </summary>

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]

    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]

    public sealed class EPISQCSymbol_SinkHelper : EPISQCSymbol
    {
        /// <summary>
        /// Holds an integer set to 0 by the constructor; nothing in this class reads or changes it
        /// afterwards, so any other value must be assigned from outside through the public field.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The delegate fields are public and start out null; assigning one attaches a handler, and
        /// combining delegates with += lets several handlers share one event, invoked in the order
        /// they were added.
        /// </summary>
        public EPISQCSymbol_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;

        public EPISQCSymbol_CursorRemovedEventHandler m_CursorRemovedDelegate;

        public EPISQCSymbol_BeforeRightClickEventHandler m_BeforeRightClickDelegate;

        public EPISQCSymbol_DataRefreshEventHandler m_DataRefreshDelegate;

        public EPISQCSymbol_DataUpdateEventHandler m_DataUpdateDelegate;

        public EPISQCSymbol_BeforeDeleteEventHandler m_BeforeDeleteDelegate;

        public EPISQCSymbol_AlarmEventHandler m_AlarmDelegate;

        public EPISQCSymbol_DefinitionChangeEventHandler m_DefinitionChangeDelegate;

        public EPISQCSymbol_TimeRangeChangeEventHandler m_TimeRangeChangeDelegate;

        public EPISQCSymbol_TimeRangeChangeUTCEventHandler m_TimeRangeChangeUTCDelegate;

        public EPISQCSymbol_DropCursorEventHandler m_DropCursorDelegate;

        public EPISQCSymbol_DropCursorUTCEventHandler m_DropCursorUTCDelegate;

        public EPISQCSymbol_ClickEventHandler m_ClickDelegate;

        public EPISQCSymbol_LimitChangeEventHandler m_LimitChangeDelegate;

        public EPISQCSymbol_MoveEventHandler m_MoveDelegate;

        public EPISQCSymbol_ZoomEventHandler m_ZoomDelegate;

        /// <summary>
        /// Forwards both integers unchanged; with no handler attached the call is dropped silently.
        /// </summary>
        public void Click(int A_1, int A_2)
        {
            if ((m_ClickDelegate != null))
            {
                m_ClickDelegate(A_1, A_2);
            }

            return;
        }

        /// <summary>
        /// A_1 is passed by reference to the handler, so whatever the handler stores in it is what
        /// the caller sees after return; with no handler the caller's value comes back as sent.
        /// With several handlers combined, each sees the value left by the one before.
        /// </summary>
        public void BeforeRightClick(ref bool A_1, int A_2, int A_3)
        {
            if ((m_BeforeRightClickDelegate != null))
            {
                m_BeforeRightClickDelegate(ref A_1, A_2, A_3);
            }

            return;
        }

        public void BeforeDoubleClick(ref bool A_1, int A_2, int A_3)
        {
            if ((this.m_BeforeDoubleClickDelegate != null))
            {
                this.m_BeforeDoubleClickDelegate(ref A_1, A_2, A_3);
            }

            return;
        }

        public void Move()
        {
            if ((this.m_MoveDelegate != null))
            {
                this.m_MoveDelegate();
            }

            return;
        }

        public void BeforeDelete(ref bool A_1)
        {
            if ((this.m_BeforeDeleteDelegate != null))
            {
                this.m_BeforeDeleteDelegate(ref A_1);
            }

            return;
        }

        public void DataUpdate()
        {
            if ((this.m_DataUpdateDelegate != null))
            {
                this.m_DataUpdateDelegate();
            }

            return;
        }

        public void DataRefresh()
        {
            if ((this.m_DataRefreshDelegate != null))
            {
                this.m_DataRefreshDelegate();
            }

            return;
        }

        /// <summary>
        /// Same by-reference flag as BeforeRightClick, here beside a short and a string, whereas
        /// DropCursorUTC carries a double in the last position.
        /// </summary>
        public void DropCursor(ref bool A_1, short A_2, string A_3)
        {
            if ((this.m_DropCursorDelegate != null))
            {
                this.m_DropCursorDelegate(ref A_1, A_2, A_3);
            }

            return;
        }

        /// <summary>
        /// Passes two strings through untouched; nothing here parses them, so their format is the
        /// handler's concern. TimeRangeChangeUTC carries the same pair as doubles.
        /// </summary>
        public void TimeRangeChange(string A_1, string A_2)
        {
            if ((this.m_TimeRangeChangeDelegate != null))
            {
                this.m_TimeRangeChangeDelegate(A_1, A_2);
            }

            return;
        }

        public void Zoom()
        {
            if ((this.m_ZoomDelegate != null))
            {
                this.m_ZoomDelegate();
            }

            return;
        }

        public void DefinitionChange()
        {
            if ((this.m_DefinitionChangeDelegate != null))
            {
                this.m_DefinitionChangeDelegate();
            }

            return;
        }

        public void Alarm()
        {
            if ((this.m_AlarmDelegate != null))
            {
                this.m_AlarmDelegate();
            }

            return;
        }

        /// <summary>
        /// Unlike the click and cursor methods, the by-reference flag is the last argument here,
        /// after the LimitEnum value and an untyped object that is handed on as is.
        /// </summary>
        public void LimitChange(LimitEnum A_1, object A_2, ref bool A_3)
        {
            if ((this.m_LimitChangeDelegate != null))
            {
                this.m_LimitChangeDelegate(A_1, A_2, ref A_3);
            }

            return;
        }

        public void DropCursorUTC(ref bool A_1, short A_2, double A_3)
        {
            if ((this.m_DropCursorUTCDelegate != null))
            {
                this.m_DropCursorUTCDelegate(ref A_1, A_2, A_3);
            }

            return;
        }

        public void TimeRangeChangeUTC(double A_1, double A_2)
        {
            if ((this.m_TimeRangeChangeUTCDelegate != null))
            {
                this.m_TimeRangeChangeUTCDelegate(A_1, A_2);
            }

            return;
        }

        /// <summary>
        /// The flag is again first and by reference, so a handler's write is returned to the
        /// caller.
        /// </summary>
        public void CursorRemoved(ref bool A_1, short A_2)
        {
            if ((this.m_CursorRemovedDelegate != null))
            {
                this.m_CursorRemovedDelegate(ref A_1, A_2);
            }

            return;
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the sink. The explicit zero and null
        /// assignments repeat the default field values, leaving every event without a handler until
        /// its field is assigned.
        /// </summary>
        internal EPISQCSymbol_SinkHelper()
        {
            this.m_dwCookie = 0;
      m_ClickDelegate = null;
      m_BeforeRightClickDelegate = null;
      m_BeforeDoubleClickDelegate = null;
      m_MoveDelegate = null;
      m_BeforeDeleteDelegate = null;
      m_DataUpdateDelegate = null;
      m_DataRefreshDelegate = null;
      m_DropCursorDelegate = null;
      m_TimeRangeChangeDelegate = null;
      m_ZoomDelegate = null;
      m_DefinitionChangeDelegate = null;
      m_AlarmDelegate = null;
      m_LimitChangeDelegate = null;
      m_DropCursorUTCDelegate = null;
      m_TimeRangeChangeUTCDelegate = null;
      m_CursorRemovedDelegate = null;
        }
    }
}
