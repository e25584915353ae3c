using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows.Forms;

using OSIsoft.PB;
using OSIsoft.PB.Utilities;

namespace OSIsoft.PB.DataFavoritesAddin
{
    /// <summary>
    /// Summary description for DraggableDataGrid.
    /// </summary>   
    public class DraggableDataGrid : DataGridView
    {
        private bool           m_bDragging = false;
        private bool           m_bDragStarted = false;
        /// <summary>
        /// Row under the pointer during a drag, or -1 for none. RowPostPaint draws the drop line
        /// above this row, and a drop inserts at this index.
        /// </summary>
        private int            m_iHoveredRowIndex = -1;
        /// <summary>
        /// Row pressed to begin the gesture, or -1. A drop onto this same row is ignored, and
        /// MouseMove will not start a drag while the pointer is still over it.
        /// </summary>
        private int            m_iLastClickedRow = -1;
        private int            m_X;
        private int             m_Y;
        /// <summary>
        /// Compared with the origin field of dragged text to tell a reorder within this grid (Move)
        /// from a drop from elsewhere (Copy).
        /// </summary>
        private DFControl.GridOrigin enumLocation;

        private Pen aHighlightPen = null;
        private Pen aSelectedHighlightPen = null;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Constructor.
        /// </summary>        
        public DraggableDataGrid()
        {
            InitializeComponent();

            if (aHighlightPen == null)
            {
                // Create a dashed highlight pen for hovering over unselected rows
                aHighlightPen = new Pen(SystemColors.ControlText);
                aHighlightPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            if (aSelectedHighlightPen == null)
            {
                // Create a dashed highlight pen for hovering over selected rows
                aSelectedHighlightPen = new Pen(SystemColors.HighlightText);
                aSelectedHighlightPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
        }        

        /// <summary>
        /// True if currently dragging, otherwise false.
        /// </summary>
        public bool Dragging
        {
            get { return m_bDragging; }
        }

        /// <summary>
        /// Where the datarows originated
        /// </summary>
        public DFControl.GridOrigin DropLocation
        {
            get { return enumLocation; }
            set { enumLocation = value;}
        }

        /// <summary>
        /// Performs a drag and drop action, which begins when the user drags
        /// one or more rows.
        /// </summary>
        /// <param name="ddEffects">Specifies whether data should be copied or moved.</param>
        private void PerformDrag(DragDropEffects ddEffects)
        {
            try
            {
                // Take a snapshot of the selected rows
                StringBuilder sbData = new StringBuilder();
                // Each selected row becomes one line "tag TAB description TAB origin". Rows with
                // no tag are skipped, and a missing description leaves the middle field empty.
                for (int i = SelectedRows.Count - 1; i >= 0; i--)
                {
                    if (SelectedRows[i].Cells[0].Value != null)
                    {
                        sbData.Append(SelectedRows[i].Cells[0].Value.ToString());
                        sbData.Append(OSIsoft.PB.Utilities.DragDrop.DELIM_TAB[0]);
                        if (SelectedRows[i].Cells[1].Value != null)
                        {
                            sbData.Append(SelectedRows[i].Cells[1].Value.ToString());
                        }
                        sbData.Append(OSIsoft.PB.Utilities.DragDrop.DELIM_TAB[0]);
                        // The drop code reads this field back with GetOrigin and compares it with
                        // (int)DropLocation, so both sides must yield the same number text.
                        sbData.Append(DropLocation.GetHashCode().ToString());
                        sbData.Append(Environment.NewLine);
                    }
                }

                // Kick off the drag-and-drop, but only if data is actually selected
                if (sbData.Length > 0)
                {
                    // Set before DoDragDrop, which does not return until the drop ends, so
                    // MouseMove cannot start a second drag meanwhile.
                    m_bDragging = true;
                    DoDragDrop(sbData.ToString(), ddEffects);
                }
            }
            catch(Exception /*e*/)
            {
            }
        }

        /// <summary>
        /// Copy the passes rows up to the end.
        /// </summary>
        /// <param name="parsedStr">The array of DataRows to be loaded</param>
        /// <returns>Index of the last row inserted </returns>
        private int CopyRows(string[] parsedStr, bool bInsertAtEnd)
        {
            // Appending at Rows.Count happens only when AllowUserToAddRows is false, so there is
            // no new-row line to insert past. Otherwise m_iHoveredRowIndex must be a valid row
            // index.
            int index = (bInsertAtEnd) ? Rows.Count : m_iHoveredRowIndex;
            for(int i = 0; i < parsedStr.Length; i++)
            {
                string[] dt = parsedStr[i].Split(OSIsoft.PB.Utilities.DragDrop.DELIM);
                // Lines with a blank tag are skipped and do not advance the index, so the
                // remaining rows keep their dragged order. For example, hovering row 2 with tags
                // A, blank, B inserts A at 2 and B at 3.
                if (dt.Length >= 1 && dt[0].Trim().Length >= 1)
                {
                    if (dt.Length >= 2)
                    {
                        Rows.Insert(index, new Object[]
                            {
                                dt[0],
                                dt[1]
                            }
                        );
                    }
                    else
                    {
                        Rows.Insert(index, new Object[]
                            {
                                dt[0],
                                ""
                            }
                        );
                    }
                    index += 1;
                }
            }
            
            // One past the last inserted row. This equals the start index when nothing was
            // inserted.
            return index;
        }

        /// <summary>
        /// Based on the DragEventArgs, we set whether the data can be moved,
        /// copied, or not moved at all.
        /// </summary>
        /// <param name="e"></param>
        private void SetDragEffect(DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(string)))
                {
                    // Get the data
                    string data = e.Data.GetData(typeof(string)) as string;
                    if(data.Length > 0)
                    {
                        string[] parsedStr = data.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        if(parsedStr.Length > 0)
                        {
                            string[] dt = parsedStr[0].Split(OSIsoft.PB.Utilities.DragDrop.DELIM);
                            // Only the first line is checked. Move needs exactly three fields
                            // ending in this grid's origin. Any other string data, such as a
                            // spreadsheet tag list, gets Copy. Without string data the effect is
                            // left unchanged.
                            if(dt.Length == 3)
                            {
                                if(string.Compare(dt[2],DropLocation.GetHashCode().ToString()) == 0)
                                {
                                    e.Effect = DragDropEffects.Move;
                                    return;
                                }
                            }
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                }
            }
            catch (Exception /*ex*/)
            { }
        }

        /// <summary>
        /// Remove the rows that are selected
        /// </summary>
        public void DeleteSelection()
        {
            // count is taken once because SelectedRows shrinks with each removal. The loop keeps
            // reading slot indx, which advances only past the new-row line, since that line cannot
            // be removed.
            int indx = 0, count = SelectedRows.Count;
            try
            {
                for (int i = 0; i < count; i++)
                {
                    if (!SelectedRows[indx].IsNewRow)
                    {
                        if (SelectedRows.Count > 0)
                        {
                            Rows.Remove(SelectedRows[indx]);
                        }
                    }
                    else
                        indx++;
                }
            }
            catch (Exception /*exc*/)
            { }
        }

        /// <summary>
        /// Records where the cell was clicked so we know when we're dragging.
        /// </summary>
        private void DraggableDataGrid_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = this.HitTest(e.X, e.Y);
            m_bDragging = false;
            m_bDragStarted = false;
            
            if (hitTest != null)
            {
                // -1 when the press lands outside any row, such as on a header.
                m_iLastClickedRow = hitTest.RowIndex;
                if (hitTest.RowIndex >= 0)
                {
                    // Any press on a row arms a drag, and MouseMove starts it once the pointer
                    // leaves this row.
                    m_bDragStarted = true;
                    try
                    {
                        if (e.Button == MouseButtons.Left && SelectedRows.Count > 1)
                        {
                            // Pressing an already selected row inside a multi-row selection drags
                            // the whole selection at once. A Shift or Ctrl click is left to change
                            // the selection instead.
                            if (Rows[hitTest.RowIndex].Selected && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
                            {
                                PerformDrag(DragDropEffects.Copy | DragDropEffects.Move);
                            }
                        }
                    }
                    catch(Exception)
                    { }
                }
            }
            m_iHoveredRowIndex = -1;
        }

        private void DraggableDataGrid_MouseUp(object sender, MouseEventArgs e)
        {
            m_bDragging = false;
            m_bDragStarted = false;
            if (m_iHoveredRowIndex >= 0)
            {
                int iHoveredRow = m_iHoveredRowIndex;
                // Cleared before invalidating so the repaint no longer draws the line on that row.
                m_iHoveredRowIndex = -1;
                InvalidateRow(iHoveredRow);
            }
            m_iLastClickedRow = -1;
        }

        /// <summary>
        /// Re-paints the row so it that it highlights in response to dragging
        /// </summary>
        private void DraggableDataGrid_DragOver(object sender, DragEventArgs e)
        {
            // The effect must be decided first. With None, no hover line is drawn and the drop is
            // refused.
            SetDragEffect(e);
            if (e.Effect == DragDropEffects.None)
            {
                return;
            }
            // DragEventArgs coordinates are in screen space, while HitTest needs client
            // coordinates.
            try
            {
                // Index of hovered row has changed
                Point aPoint = this.PointToClient(new Point(e.X, e.Y));
                DataGridView.HitTestInfo hitTest = this.HitTest(aPoint.X, aPoint.Y);
                
                if (hitTest != null)
                {
                    int iHoveredRow = m_iHoveredRowIndex;
                    m_iHoveredRowIndex = hitTest.RowIndex;
                    m_X = aPoint.X;
                    m_Y = aPoint.Y;

                    // Autoscroll when we drag to the edges
                    if (Rows.Count > 0)
                    {
                        // The first row's height serves as the edge band. Each DragOver scrolls by
                        // at most one row.
                        if (aPoint.Y > (this.ClientRectangle.Bottom - Rows[0].Height) && FirstDisplayedScrollingRowIndex < Rows.Count - 1)
                        {
                            FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex + 1;
                        }
                        else if (aPoint.Y < (this.ClientRectangle.Top + Rows[0].Height) && FirstDisplayedScrollingRowIndex > 0)
                        {
                            FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex - 1;
                        }
                    }
                    
                    // Invalidating rows will trigger a repaint which will trigger
                    // the draw of the highlight pen
                    if (m_iHoveredRowIndex != iHoveredRow && iHoveredRow >= 0)
                    {
                        // Only the old and new rows are repainted, and only when the hovered row
                        // changes, so the line moves without redrawing the whole grid.
                        InvalidateRow(iHoveredRow);
                    }
                    if (m_iHoveredRowIndex >= 0 && m_iHoveredRowIndex != iHoveredRow)
                    {
                        InvalidateRow(m_iHoveredRowIndex);
                    }
                }
                else
                {
                    m_iHoveredRowIndex = -1;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Paint rule for rows that highlights a row when hovered over
        /// </summary>
        private void DraggableDataGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // Draw a hover line
            if (graphics != null && e.RowIndex == m_iHoveredRowIndex)
            {
                try
                {
                    // Determine whether or not this row is in Selected state (system-color highlighted)
                    if (Rows[e.RowIndex].Selected)
                    {
                        // On a selected row the line uses the selection text color so it stays
                        // visible against the highlight background.
                        if (aSelectedHighlightPen != null)
                        {
                            // The line runs along the row's top edge, from the end of the row
                            // header across the displayed columns. It marks where a drop inserts:
                            // over row 3, new rows go to index 3, above the current row 3.
                            graphics.DrawLine(
                                                aSelectedHighlightPen,
                                                new Point(e.RowBounds.Left + RowHeadersWidth, e.RowBounds.Top),
                                                new Point(e.RowBounds.Left + RowHeadersWidth + Columns.GetColumnsWidth(DataGridViewElementStates.Displayed), e.RowBounds.Top)
                                             );
                        }
                    }
                    else
                    {
                        if (aHighlightPen != null)
                        {
                            graphics.DrawLine(
                                                aHighlightPen,
                                                new Point(e.RowBounds.Left + RowHeadersWidth, e.RowBounds.Top),
                                                new Point(e.RowBounds.Left + RowHeadersWidth + Columns.GetColumnsWidth(DataGridViewElementStates.Displayed), e.RowBounds.Top)
                                             );
                        }
                    }
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Sets the effect of the drag operation when leaving the control.
        /// </summary>
        private void DraggableDataGrid_DragLeave(object sender, EventArgs e)
        {
            if (m_iHoveredRowIndex >= 0)
            {
                int iHoveredRow = m_iHoveredRowIndex;
                m_iHoveredRowIndex = -1;
                InvalidateRow(iHoveredRow);

                m_bDragging = false;
                m_bDragStarted = false;
            }
        }        

        /// <summary>
        /// Performs the copy and/or move on drop
        /// </summary>
        private void DraggableDataGrid_DragDrop(object sender, DragEventArgs e)
        {
            // Save a copy of the index that we were last hovering over before any exceptions
            int lastRowIdx = m_iHoveredRowIndex;
            
            // lastRowIdx is kept so the finally block can erase the drop line even after an
            // exception or the early return.
            try
            {
                Point aPoint = this.PointToClient(new Point(e.X, e.Y));
                DataGridView.HitTestInfo hitTest = this.HitTest(aPoint.X, aPoint.Y);

                // Determine whether or not we have dragged this onto new line
                bool bVerifyEndRowDrag = false;
                // A drop on empty space below the rows (hit type None) appends at the end, which
                // is only allowed without the new-row line. Otherwise a row must be hovered that
                // differs from the pressed row.
                if (hitTest != null && AllowUserToAddRows == false)
                {
                    if (hitTest.Type == DataGridViewHitTestType.None)
                    {
                        bVerifyEndRowDrag = true;
                    }
                }
                // Make sure we are dragging it somewhere different than where we started
                if( bVerifyEndRowDrag
                    || (m_iHoveredRowIndex >= 0 && m_iHoveredRowIndex != m_iLastClickedRow)
                  )
                {
                    if (e.Data.GetDataPresent(typeof(string)))
                    {
                        // Get the data
                        string data = e.Data.GetData(typeof(string)) as string;
                        string[] parseData = data.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                        if (parseData.Length > 0)
                        {
                            // Double checking drop location and also detect external drags
                            int value = OSIsoft.PB.Utilities.DragDrop.GetOrigin(parseData[0]);
                            // A single row from this grid dropped below the rows while it is
                            // already the last row would not move, so nothing is done.
                            if (((parseData.Length == 1) && (value == (int)DropLocation)) && bVerifyEndRowDrag && (m_iLastClickedRow == Rows.Count - 1))
                            {
                                return;
                            }
                            else
                            {
                                // Detect if it's from Excel - the item will be a list of PI Tags
                                if ((value < 0) && (parseData.Length == 1))
                                {
                                    // A negative origin means text not produced by these grids. A
                                    // single such line is split into a tag list.
                                    parseData = OSIsoft.PB.Utilities.DragDrop.ParseTagList(ref parseData[0]);
                                }

                                // Move it!
                                CopyRows(parseData, bVerifyEndRowDrag);
                                // Insert before deleting: the originals are still in place, so the
                                // hovered index still points where the line was drawn. Deleting
                                // first would shift rows above it and could push the index past
                                // the end. Only a same-origin drop removes the originals here.
                                if (value == (int)DropLocation)
                                {
                                    DeleteSelection();
                                }

                                ClearSelection();
                            }
                        }
                    }
                }
            }
            catch(Exception /*ex*/)
            {}
            finally
            {
                // Stop dragging and clear our variables
                m_bDragging = false;
                m_bDragStarted = false;
                m_iHoveredRowIndex = -1;
                m_iLastClickedRow = -1;
                if (lastRowIdx >= 0)
                {
                    InvalidateRow(lastRowIdx);
                }
            }
        }

        /// <summary>
        /// Reset on re-entry so a button held down from elsewhere does not start a drag here.
        /// </summary>
        private void DraggableDataGrid_MouseEnter(object sender, EventArgs e)
        {
            m_bDragging = false;
            m_bDragStarted = false;
            m_iLastClickedRow = -1;
        }

        private void DraggableDataGrid_DragEnter(object sender, DragEventArgs e)
        {
            // Also set for drags that begin outside this grid, so MouseMove cannot start another
            // drag while one passes over.
            m_bDragging = true;
        }

        private void DraggableDataGrid_MouseMove(object sender, MouseEventArgs e)
        {
            bool bValidRow = true;

            DataGridView.HitTestInfo hitTest = this.HitTest(e.X, e.Y);
            if (hitTest != null)
            {
                // We found the row we're over, check it's iterator
                if (hitTest.RowIndex == m_iLastClickedRow)
                {
                    // No drag starts while the pointer is still over the pressed row.
                    bValidRow = false;
                }
            }

            if( e.Button == MouseButtons.Left && m_bDragStarted
                && !Dragging && bValidRow 
              )
            {
                PerformDrag(DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Initialize component has to do what its supposed to do")]
        private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // DraggableDataGrid
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(DraggableDataGrid_MouseDown);
            this.DragOver += new System.Windows.Forms.DragEventHandler(DraggableDataGrid_DragOver);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(DraggableDataGrid_MouseMove);
            this.MouseEnter += new System.EventHandler(DraggableDataGrid_MouseEnter);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(DraggableDataGrid_DragEnter);
            this.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(DraggableDataGrid_RowPostPaint);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(DraggableDataGrid_DragDrop);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(DraggableDataGrid_MouseUp);
            this.DragLeave += new System.EventHandler(DraggableDataGrid_DragLeave);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }	
		#endregion		
   }
}
