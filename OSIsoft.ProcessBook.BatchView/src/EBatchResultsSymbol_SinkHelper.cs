/*
 * Forwards each callback of the EBatchResultsSymbol interface to a matching public delegate field.
 * A call such as ItemAdd or MouseDown runs the handler stored in the field of the same name, and
 * does nothing if that field is null. Handlers are attached by assigning the fields directly, so
 * those fields are the only state the object keeps. Because the constructor is internal, only code
 * in this assembly can create the object, and it must exist before any handler is assigned.
 */
namespace OSIsoft.ProcessBook.BatchView
{
    /// <summary>
    /// EBatchResultsSymbol_SinkHelper is a help class of the Batch Results symbol, It is used to raise event
    /// to extension symbol
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed  class EBatchResultsSymbol_SinkHelper 
        : EBatchResultsSymbol
    {




        #region Fields

        /// <summary>
        /// Each delegate field holds the handler for one event. Assigning a new delegate replaces
        /// the previous one; combining delegates with + keeps several handlers in one field, and
        /// all of them run on each call.
        /// </summary>
        public EBatchResultsSymbol_ItemAddEventHandler
            m_ItemAddDelegate;
        public EBatchResultsSymbol_ItemChangeEventHandler
            m_ItemChangeDelegate;
        public EBatchResultsSymbol_ItemRemoveEventHandler
            m_ItemRemoveDelegate;
        public EBatchResultsSymbol_SelectionChangeEventHandler
            m_SelectionChangeDelegate;
        public EBatchResultsSymbol_ColumnAddEventHandler
            m_ColumnAddDelegate;
        public EBatchResultsSymbol_ColumnChangeEventHandler
            m_ColumnChangeDelegate;
        public EBatchResultsSymbol_ColumnRemoveEventHandler
            m_ColumnRemoveDelegate;
        public EBatchResultsSymbol_ColumnReorderEventHandler
            m_ColumnReorderDelegate;
        public EBatchResultsSymbol_ColumnSortEventHandler
            m_ColumnSortDelegate;
        public EBatchResultsSymbol_SortRankChangeEventHandler
            m_SortRankChangeDelegate;
        public EBatchResultsSymbol_DoubleClickEventHandler
            m_DoubleClickDelegate;
        public EBatchResultsSymbol_MouseDownEventHandler
            m_MouseDownDelegate;
        public EBatchResultsSymbol_MouseMoveEventHandler
            m_MouseMoveDelegate;
        public EBatchResultsSymbol_MouseUpEventHandler
            m_MouseUpDelegate;
        public EBatchResultsSymbol_KeyDownEventHandler
            m_KeyDownDelegate;
        public EBatchResultsSymbol_KeyPressEventHandler
            m_KeyPressDelegate;
        public EBatchResultsSymbol_KeyUpEventHandler
            m_KeyUpDelegate;
        /// <summary>
        /// The constructor sets this to zero and nothing in this class reads it; it is public so
        /// that other code can store and read a value here.
        /// </summary>
        public int m_dwCookie;

        #endregion
        #region Methods


        /// <summary>
        /// Both arguments are passed by reference into the handler, so any value the handler writes
        /// into A_1 or A_2 is what the caller sees after ItemAdd returns. With no handler attached,
        /// both come back unchanged.
        /// </summary>
        public void ItemAdd(ref PIBatchResultsCtrls.ResultItem[] A_1,
            ref int A_2)
        {
            // A null field means no handler is attached. Invoking it would throw
            // NullReferenceException, so the call is skipped; every method below follows the same
            // rule.
            if (m_ItemAddDelegate != null)
            {
                m_ItemAddDelegate(ref A_1, ref A_2);
            }
        }


        /// <summary>
        /// Forwards the result item array, the pibvChangedResultItemElement array and the integer
        /// by reference, in the order received.
        /// </summary>
        public void ItemChange(ref PIBatchResultsCtrls.ResultItem[] A_1,
            ref PIBatchResultsCtrls.pibvChangedResultItemElement[] A_2,
            ref int A_3)
        {
            if (m_ItemChangeDelegate != null)
            {
                m_ItemChangeDelegate(ref A_1, ref A_2, ref A_3);
            }
        }

        public void ItemRemove(ref PIBatchResultsCtrls.ResultItem[] A_1,
            ref int A_2)
        {
            if (m_ItemRemoveDelegate != null)
            {
                m_ItemRemoveDelegate(ref A_1, ref A_2);
            }
        }

        /// <summary>
        /// Passes nothing to the handler; the call only signals that the event happened.
        /// </summary>
        public void SelectionChange()
        {
            if (m_SelectionChangeDelegate != null)
            {
                m_SelectionChangeDelegate();
            }
        }

        public void ColumnAdd(ref PIBatchResultsCtrls.Column A_1)
        {
            if (m_ColumnAddDelegate != null)
            {
                m_ColumnAddDelegate(ref A_1);
            }
        }

        /// <summary>
        /// The column and its pibvChangedColumnElement value both go by reference, so the handler
        /// can replace either one before returning.
        /// </summary>
        public void ColumnChange(ref PIBatchResultsCtrls.Column A_1,
           ref PIBatchResultsCtrls.pibvChangedColumnElement A_2)
        {
            if (m_ColumnChangeDelegate != null)
            {
                m_ColumnChangeDelegate(ref A_1, ref A_2);
            }
        }

        public void ColumnRemove(ref PIBatchResultsCtrls.Column A_1)
        {
            if (m_ColumnRemoveDelegate != null)
            {
                m_ColumnRemoveDelegate(ref A_1);
            }
        }

        /// <summary>
        /// Forwards the column and the two integers in the order received, so a handler of type
        /// EBatchResultsSymbol_ColumnReorderEventHandler sees them exactly as the caller sent them.
        /// </summary>
        public void ColumnReorder(ref PIBatchResultsCtrls.Column A_1
            , ref int A_2, ref int A_3)
        {
            if (m_ColumnReorderDelegate != null)
            {
                m_ColumnReorderDelegate(ref A_1, ref A_2, ref A_3);
            }
        }

        public void ColumnSort(ref PIBatchResultsCtrls.Column A_1
            , ref int A_2)
        {
            if (m_ColumnSortDelegate != null)
            {
                m_ColumnSortDelegate(ref A_1, ref A_2);
            }
        }

        public void SortRankChange()
        {
            if (m_SortRankChangeDelegate != null)
            {
                m_SortRankChangeDelegate();
            }
        }

        /// <summary>
        /// Uses the same argument shape as MouseDown, MouseMove and MouseUp: two shorts, then two
        /// floats, all by reference.
        /// </summary>
        public void DoubleClick(ref short A_1
            , ref short A_2, ref float A_3, ref float A_4)
        {
            if (m_DoubleClickDelegate != null)
            {
                m_DoubleClickDelegate(ref A_1, ref A_2, ref A_3, ref A_4);
            }
        }

        public void MouseDown(ref short A_1, ref short A_2, ref float A_3, ref float A_4)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(ref A_1, ref A_2, ref A_3, ref A_4);
            }
        }

        public void MouseMove(ref short A_1, ref short A_2
            , ref float A_3, ref float A_4)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(ref A_1, ref A_2, ref A_3, ref A_4);
            }
        }

        public void MouseUp(ref short A_1, ref short A_2
            , ref float A_3, ref float A_4)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(ref A_1, ref A_2, ref A_3, ref A_4);
            }
        }

        public void KeyDown(ref short A_1, ref short A_2)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref A_1, ref A_2);
            }
        }

        /// <summary>
        /// Takes a single short, unlike KeyDown and KeyUp, which each pass two.
        /// </summary>
        public void KeyPress(ref short A_1)
        {
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate(ref A_1);
            }
        }

        public void KeyUp(ref short A_1, ref short A_2)
        {
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate(ref A_1, ref A_2);
            }
        }

        /// <summary>
        /// Starts with every handler null and the cookie at zero, so every interface method returns
        /// without effect until a field is assigned. The fields would already default to null and
        /// zero; these assignments make that starting state explicit.
        /// </summary>
        internal EBatchResultsSymbol_SinkHelper()
        {
            m_dwCookie = 0;
            m_ItemAddDelegate = null;
            m_ItemChangeDelegate = null;
            m_ItemRemoveDelegate = null;
            m_SelectionChangeDelegate = null;
            m_ColumnAddDelegate = null;
            m_ColumnChangeDelegate = null;
            m_ColumnRemoveDelegate = null;
            m_ColumnReorderDelegate = null;
            m_ColumnSortDelegate = null;
            m_SortRankChangeDelegate = null;
            m_DoubleClickDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
        }
        #endregion
    }
}
