/*
 * Event handlers for a details panel that shows archive values, statistics and cursor data for one
 * selected trend, XY plot, SQC or value symbol on the host display. Symbol events (zoom,
 * time-range change, cursor drops) set cursor info in m_tags, then either start tmrDataRetrieval
 * or act at once, depending on the shared m_bDataRetrieved flag. The archive editor's
 * data-retrieved event sets that flag, selects the first row, highlights the cursor, enables the
 * output buttons and loads the annotation editor. Print, save and copy turn whichever grid is
 * showing into text. The display and application interface members mostly just release the COM
 * references they are passed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using XYPlot;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.DockWindowSupport;
using PBSymLib;
using PBObjLib;
using PISDK;
using OSIsoft.PISDK.Controls;
using SQCSymbol;
using PITimeServer;

namespace PB.Details.Composite
{
    /// <SUMMARY>
    /// Details for Composite datasource
    /// </SUMMARY>
    public partial class DetailsComposite : AddInDockWindowControl, EDisplay, EApplication
    {

        #region Events

        #region Private Events

        /// <summary>
        /// Picks the visible grid as the print source, or builds gridShowAll from the archive
        /// editor's values if no grid is visible. It then prints through pd_PrintPage, which reads
        /// printFont and printGrid from fields set here. Any exception is shown through SetError
        /// instead of being thrown.
        /// </summary>
        private void buttonPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
                PrintDialog printDlg = new PrintDialog();
                printDlg.Document = printDoc;
                // Nothing is printed or changed unless the user confirms the print dialog.
                if (System.Windows.Forms.DialogResult.OK == printDlg.ShowDialog())
                {
                    // The print font matches the archive editor's grid font size, so the printed
                    // text scales with the size chosen through the font buttons.
                    printFont = new Font(piArchiveEditor1.Font.Name, piArchiveEditor1.GridFontSize);
                    // The checks run in a fixed order and the first visible grid wins, so if more
                    // than one grid were visible, the earlier one in this chain would be printed.
                    if (gridStatistics.Visible)
                    {
                        printGrid = gridStatistics;
                    }
                    else if (gridSqcStatistics.Visible)
                    {
                        printGrid = gridSqcStatistics;
                    }
                    else if (gridSqcPlotData.Visible)
                    {
                        printGrid = gridSqcPlotData;
                    }
                    else if (gridSqcControlLimits.Visible)
                    {
                        printGrid = gridSqcControlLimits;
                    }
                    else if (gridSQCControlLimit.Visible)
                    {
                        printGrid = gridSQCControlLimit;
                    }
                    else if (gridShowAll.Visible)
                    {
                        printGrid = gridShowAll;
                    }
                    else
                    {
                        // Without a visible grid there must be archive values to build from; an
                        // empty collection leaves the handler silently without printing.
                        if (piArchiveEditor1.PIValuesCollection.Count == 0)
                            return;
                        // The rows are cleared before filling so that values from an earlier print
                        // are not kept alongside the new ones.
                        gridShowAll.Rows.Clear();
                        PopulateGrid(m_datasource, piArchiveEditor1.PIValuesCollection);
                        gridShowAll.Visible = true;
                        printGrid = gridShowAll;
                        gridShowAll.Visible = false;
                    }
                    // The page handler is attached to this new PrintDocument only, so each print
                    // gets exactly one handler.
                    printDoc.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                    printDoc.Print();
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Draws every row of printGrid in a single call, starting at the page's top-left corner.
        /// Each cell is drawn at the running total of the widths of the columns before it, and each
        /// row moves down by one line height. A null printGrid draws nothing.
        /// </summary>
        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            if (printGrid != null)
            {
                int yPos = 0;
                // Line spacing is the font height on the printer's Graphics plus 5 units; for
                // example, a height of 14.6 becomes 14 after the cast, giving an offset of 19.
                int lineOffset = (int)printFont.GetHeight(ev.Graphics) + 5;
                foreach (DataGridViewRow row in printGrid.Rows)
                {
                    int xPos = 0;
                    foreach (DataGridViewColumn col in printGrid.Columns)
                    {
                        String text = "";
                        if (row.Cells[col.Index].Value != null)
                        {
                            // Cells holding an Image, such as flag icons, have no useful ToString,
                            // so they are printed as short text codes instead.
                            Image imgCell = (row.Cells[col.Index].Value) as System.Drawing.Image;
                            if (imgCell == null)
                            {
                                text = row.Cells[col.Index].Value.ToString();
                                ev.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, xPos, yPos);
                            }
                            else
                            {
                                // The m_icoB image prints as ".". Other image cells print a text
                                // code chosen by column: Q, A and S by their cell positions, and
                                // any other column is "B".
                                if (imgCell == m_icoB)
                                {
                                    ev.Graphics.DrawString(".", printFont, System.Drawing.Brushes.Black, xPos, yPos);
                                }
                                else
                                {
                                    switch (col.Index)
                                    {
                                        case (int)ColumnPositions.minQColumn:
                                            ev.Graphics.DrawString(resources.GetString("STR_Q"), printFont, Brushes.Black, xPos, yPos);
                                            break;
                                        case (int)ColumnPositions.minAnnotated:
                                            ev.Graphics.DrawString(resources.GetString("STR_A"), printFont, Brushes.Black, xPos, yPos);
                                            break;
                                        case (int)ColumnPositions.minSubstituted:
                                            ev.Graphics.DrawString(resources.GetString("STR_S"), printFont, Brushes.Black, xPos, yPos);
                                            break;
                                        default:
                                            ev.Graphics.DrawString("B", printFont, Brushes.Black, xPos, yPos);
                                            break;
                                    }
                                }
                            }  //Imagecell
                        }  // if (row.Cells[col.Index].Value != null)
                        // The x position advances even for null cells, which keeps later columns
                        // aligned with their headers.
                        xPos += col.Width;
                    }
                    yPos = yPos + lineOffset;
                }
            }
        }

        /// <summary>
        /// Raises the archive editor's grid font size and the font of all six local grids by one
        /// point. It re-enables the decrease button once the size is 1 or more.
        /// </summary>
        private void buttonFontIncrease_Click(object sender, System.EventArgs e)
        {
            try
            {
                piArchiveEditor1.GridFontSize = piArchiveEditor1.GridFontSize + 1;
                // For example, going from 0 to 1 meets this test and turns the decrease button
                // back on, after a decrease had turned it off.
                if (piArchiveEditor1.GridFontSize >= 1)
                {
                    this.buttonFontDecrease.Enabled = true;
                }
                // The new size comes from gridStatistics' current font, so all six grids end up
                // one point above that grid, whatever size they had before.
                Font newFont = new Font(gridStatistics.Font.FontFamily, gridStatistics.Font.SizeInPoints + 1);
                // update the fonts of my grids
                gridStatistics.Font = newFont;
                gridShowAll.Font = newFont;
                gridSQCControlLimit.Font = newFont;
                gridSqcControlLimits.Font = newFont;
                gridSqcPlotData.Font = newFont;
                gridSqcStatistics.Font = newFont;
                // Mono's grids paint their cells in the default cell style's font, which does not follow Font.
                foreach (DataGridView grid in new[] { gridStatistics, gridShowAll, gridSQCControlLimit, gridSqcControlLimits, gridSqcPlotData, gridSqcStatistics })
                {
                    grid.DefaultCellStyle.Font = newFont;
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the increase handler: lowers the editor's grid font size and the local grids'
        /// fonts by one point.
        /// </summary>
        private void buttonFontDecrease_Click(object sender, System.EventArgs e)
        {
            try
            {
                piArchiveEditor1.GridFontSize = piArchiveEditor1.GridFontSize - 1;
                // The decrease button is turned off once the editor size falls below 1; for
                // example, going from 1 to 0 disables it.
                if (piArchiveEditor1.GridFontSize < 1)
                {
                    this.buttonFontDecrease.Enabled = false;
                }
                // The new size is one point below gridStatistics' font. If that goes to zero or
                // below, Font's constructor throws, and the catch below reports the error.
                Font newFont = new Font(gridStatistics.Font.FontFamily, gridStatistics.Font.SizeInPoints - 1);
                // Update the fonts of the various grids
                gridStatistics.Font = newFont;
                gridShowAll.Font = newFont;
                gridSQCControlLimit.Font = newFont;
                gridSqcControlLimits.Font = newFont;
                gridSqcPlotData.Font = newFont;
                gridSqcStatistics.Font = newFont;
                foreach (DataGridView grid in new[] { gridStatistics, gridShowAll, gridSQCControlLimit, gridSqcControlLimits, gridSqcPlotData, gridSqcStatistics })
                {
                    grid.DefaultCellStyle.Font = newFont;
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Writes the grid data to a file chosen by the user through GridDataSave. Filter index 1
        /// uses tab separators and index 2 uses the culture's group separator. Errors from writing
        /// and from the dialog are caught separately, so a write failure still lets the dialog be
        /// disposed.
        /// </summary>
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveFileDialog dlgSave = new SaveFileDialog();
                dlgSave.Filter = resources.GetString("STR_SAVEAS_FILTER");
                dlgSave.FilterIndex = 1;
                dlgSave.RestoreDirectory = true;
                dlgSave.AddExtension = true;
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    String sep = "\t";
                    String temp = dlgSave.FileName;
                    // Filter index 2 uses the current culture's NumberGroupSeparator as the field
                    // separator, for example "," under en-US. All other choices keep the tab.
                    if (dlgSave.FilterIndex == 2)
                        sep = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
                    try
                    {
                        // When m_bBOM is set, the writer uses UTF-8 with a byte-order mark.
                        // Otherwise StreamWriter's default encoding is used, which is UTF-8
                        // without a mark.
                        StreamWriter stResult = m_bBOM ?
                            new StreamWriter(dlgSave.OpenFile(), new UTF8Encoding(true)) :
                            new StreamWriter(dlgSave.OpenFile());
                        GridDataSave(stResult, sep);
                        stResult.Close();
                    }
                    catch (Exception ex)
                    {
                        SetError(ex.Message);
                    }
                }
                // Disposal is skipped if ShowDialog itself throws, because the outer catch jumps
                // past this line.
                dlgSave.Dispose();
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Puts the grid's text on the clipboard with tab separators, as in the default save
        /// format.
        /// </summary>
        private void buttonCopy_Click(object sender, System.EventArgs e)
        {
            try
            {
                Clipboard.SetData(DataFormats.Text, GridDataCopy("\t"));
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Polls until the archive retrieval has finished. Only then does it stop itself and
        /// rebuild the panel for the selected symbol, so repeated ticks before completion do
        /// nothing.
        /// </summary>
        private void tmrDataRetrieval_Tick(object sender, EventArgs e)
        {
            if (m_bDataRetrieved)
            {
                tmrDataRetrieval.Enabled = false;
                ProcessSymbol(m_SelectedSymbol, false);
                Symbol_DataUpdate();
            }
        }
        #endregion

        /// <summary>
        /// Zooming on the plot reprocesses the selected symbol at once if data is already
        /// retrieved. Otherwise the timer defers that work until the data-retrieved event sets
        /// m_bDataRetrieved.
        /// </summary>
        private void Plot_Zoom()
        {
            if (m_symbol == null)
            {
                return;
            }

            // Checking Enabled first keeps a running timer from being restarted, so its interval
            // is not reset by repeated events.
            if (!m_bDataRetrieved)
            {
                if (!tmrDataRetrieval.Enabled)
                {
                    tmrDataRetrieval.Enabled = true;
                    tmrDataRetrieval.Start();
                }
            }
            else
            {
                tmrDataRetrieval.Enabled = false;
                ProcessSymbol(m_SelectedSymbol, false);
            }
        }

        /// <summary>
        /// Follows the same defer-or-process pattern as Plot_Zoom; the trace number is not used.
        /// </summary>
        private void trend_DataUpdate(short ntrace)
        {
            if (m_symbol == null)
            {
                return;
            }
            if (!m_bDataRetrieved)
            {
                if (!tmrDataRetrieval.Enabled)
                {
                    tmrDataRetrieval.Enabled = true;
                    tmrDataRetrieval.Start();
                }
            }
            else
            {
                tmrDataRetrieval.Enabled = false;
                ProcessSymbol(m_SelectedSymbol, false);
            }
        }

        /// <summary>
        /// Unlike the zoom handler, this path never reprocesses directly. It always leaves the work
        /// to tmrDataRetrieval_Tick, and only in run mode.
        /// </summary>
        private void Plot_TimeRangeChangeUTC(double startTime, double endTime)
        {
            try
            {
                // Time-range changes made while editing the display are ignored.
                if (!Application.RunMode)
                    return;
                if (m_symbol == null)
                {
                    return;
                }
                // For SQC symbols, the first-cursor flag is cleared so the next processing pass
                // does not treat this as the initial cursor placement.
                if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolSQC)
                {
                    m_tagDetails.bFirstCursor = false;
                }
                if (!m_bDataRetrieved)
                {
                    if (!tmrDataRetrieval.Enabled)
                    {
                        tmrDataRetrieval.Enabled = true;
                        tmrDataRetrieval.Start();
                    }
                }
                else
                {
                    // With data already retrieved, the timer's next tick reprocesses the symbol
                    // and then turns the timer off again.
                    tmrDataRetrieval.Start();
                }
            }
            catch (COMException)
            {
            }
        }

        /// <summary>
        /// Records the dropped cursor against the tags and highlights it in the grid at once if
        /// data is ready; otherwise it waits on the timer. The XY plot event gives no time, so 0.0
        /// is stored.
        /// </summary>
        private void xyplot_DropCursor(ref bool bCancel, short nCursor)
        {
            if (m_symbol == null)
            {
                return;
            }
            if (!m_DataActive)
                return;
            // Cursor info is stored before the retrieval check, so the later data-retrieved pass
            // highlights the cursor that was just dropped.
            UpdateTagDetailsCursorInfo(nCursor, 0.0);
            if (!m_bDataRetrieved)
            {
                if (!tmrDataRetrieval.Enabled)
                {
                    tmrDataRetrieval.Enabled = true;
                    tmrDataRetrieval.Start();
                }
            }
            else
            {
                HiliteXyplotCursor(nCursor, true);
            }
        }

        /// <summary>
        /// SQC counterpart of the XY plot cursor handler. It stores the cursor's new UTC time and
        /// highlights it at that time once data is ready.
        /// </summary>
        private void sqc_DropCursorUTC(ref bool bCancel, short nCursor, Double dNewTime)
        {
            if (m_symbol == null)
            {
                return;
            }
            if (!m_DataActive)
                return;
            UpdateTagDetailsCursorInfo(nCursor, dNewTime);
            if (!m_bDataRetrieved)
            {
                if (!tmrDataRetrieval.Enabled)
                {
                    tmrDataRetrieval.Enabled = true;
                    tmrDataRetrieval.Start();
                }
            }
            else
            {
                HiliteSqcCursor(nCursor, dNewTime, true);
            }
        }

        /// <summary>
        /// Stores the cursor number and time on the matching TagDetails entries. Each entry is
        /// taken out of m_tags, changed and added back at the end, since the entries are updated by
        /// taking a copy. Other symbol types leave m_tags unchanged.
        /// </summary>
        private void UpdateTagDetailsCursorInfo(short nCursor, double dNewTime)
        {
            if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolTrend)
            {
                // Removing the first entry and appending it, Count times, rotates the whole list
                // once. Every entry is updated exactly once and the original order is restored;
                // for example, [A,B,C] passes through [B,C,A] and [C,A,B] and ends as [A,B,C].
                for (int i = 0; i < m_tags.Count; i++)
                {
                    TagDetails myTagInfo = m_tags[0];
                    m_tags.RemoveAt(0);
                    myTagInfo.cursorCount = nCursor;
                    myTagInfo.dCursorUTCTime = dNewTime;
                    m_tags.Add(myTagInfo);
                }
            }

            // For XY plots, only the tag entries for the cursor's Y tag and X tag are updated. A
            // missing cursor, missing points or zero points leaves m_tags as it was.
            if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolXYPlot)
            {
                XYCursor myXYCurs = ((XYPlot.XYPlot)m_symbol).Cursors[nCursor];
                if (myXYCurs == null)
                {
                    return;
                }
                XYPairs myXYPairs = myXYCurs.CursorPoints;
                if (myXYPairs == null)
                {
                    return;
                }
                if (myXYPairs.Count == 0)
                {
                    return;
                }

                // The Y tag entry is matched by exact name. After the move, the entry sits at the
                // end of the list, and the break stops the scan there.
                for (int i = 0; i < m_tags.Count; i++)
                {
                    TagDetails myTagInfo = m_tags[i];
                    if (myTagInfo.listTagName == myXYPairs[1].YTag)
                    {
                        m_tags.RemoveAt(i);
                        myTagInfo.cursorCount = nCursor;
                        myTagInfo.dCursorUTCTime = dNewTime;
                        m_tags.Add(myTagInfo);
                        break;
                    }
                }
                // X tag entries are listed under the STR_XTAG resource prefix, so the name is
                // rebuilt the same way and compared without regard to case.
                for (int i = 0; i < m_tags.Count; i++)
                {
                    TagDetails myTagInfo = m_tags[i];
                    if (myTagInfo.listTagName.ToLower() == (resources.GetString("STR_XTAG") + myXYPairs[1].XTag).ToLower())
                    {
                        m_tags.RemoveAt(i);
                        myTagInfo.cursorCount = nCursor;
                        myTagInfo.dCursorUTCTime = dNewTime;
                        m_tags.Add(myTagInfo);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Trend cursor drop: stores the cursor time and, once data is ready, highlights it. If the
        /// time falls outside the archive editor's current range, the data is refreshed first.
        /// </summary>
        private void trend_DropCursorUTC(ref bool bCancel, short nCursor, double dNewTime)
        {
            if (m_symbol == null)
            {
                return;
            }
            if (!m_DataActive)
                return;
            UpdateTagDetailsCursorInfo(nCursor, dNewTime);

            if (!m_bDataRetrieved)
            {
                if (!tmrDataRetrieval.Enabled)
                {
                    tmrDataRetrieval.Enabled = true;
                    tmrDataRetrieval.Start();
                }
            }
            else
            {
                // For example, with the editor covering UTC seconds 1000 to 2000, a drop at 2500
                // starts a refresh before the highlight. A drop at exactly 2000 does not, because
                // the bounds count as inside.
                if (dNewTime < piArchiveEditor1.StartTime.UTCSeconds || dNewTime > piArchiveEditor1.EndTime.UTCSeconds)
                    buttonRefresh_Click(this, null);
                HiliteTrendCursor(nCursor, dNewTime, true);
            }
        }

        /// <summary>
        /// Handles archive editor errors. A message with the [-11091] marker on a value or
        /// multistate symbol becomes a narrower request, from the symbol's latest value timestamp
        /// to its end time. Other errors are shown unless the error code is 0 and values were still
        /// returned.
        /// </summary>
        private void piArchiveEditor1_errorEvent(object sender, OSIsoft.PISDK.Controls.ErrEventArgs e)
        {
            try
            {
                // For other symbol types, a message with the marker is shown as an error.
                if (e.message.Contains("[-11091]"))
                {
                    if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolValue || m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolValue || m_symbol.IsMultiState)
                    {
                        // get last update only
                        var value = (PIValue)m_symbol.GetPIValue();
                        // A symbol with no current value leaves the editor unchanged and reports
                        // nothing.
                        if (value == null) return;
                        ArchiveEditorSetTag(m_symbol.GetTagName(1), value.TimeStamp.UTCSeconds, m_symbol.UTCEndTime);
                    }
                    else
                        SetError(e.message);
                }
                else if (!(e.errCode == 0 && piArchiveEditor1.PIValuesCollection.Count > 0))
                    SetError(e.message);
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Shows which row of how many is selected and loads that row's value into the annotation
        /// editor. Until retrieval has finished it only shows the wait text.
        /// </summary>
        private void piArchiveEditor1_rowSelectEvent(object sender, RowSelectedEventArgs e)
        {
            if (m_symbol == null)
            {
                return;
            }
            if (m_bDataRetrieved)
            {
                // The row index is shown as reported by the editor, against the total count of
                // values in the collection.
                this.labelStatus.Text = resources.GetString("STR_ROW") + e.rowIndex + resources.GetString("STR_OF") + piArchiveEditor1.PIValuesCollection.Count;
                AnnotationEditor_Init(e.piValue);
            }
            else
            {
                this.labelStatus.Text = resources.GetString("STR_WAIT");
            }
        }

        /// <summary>
        /// Runs when the archive editor finishes a retrieval. It decides whether to retry, hand off
        /// to show-all, or mark the data ready, then selects the first row, highlights the symbol's
        /// cursor, enables output buttons and loads the annotation editor.
        /// </summary>
        private void piArchiveEditor1_dataRetrievedEvent(object sender, OSIsoft.PISDK.Controls.DataRetrievedEventArgs e)
        {
            if (m_symbol == null)
            {
                return;
            }
            // A retrieval that ends in any state other than Complete also cancels a pending
            // show-all request.
            if (e.comletionType != OSIsoft.PISDK.Controls.RetrievalCompletionType.Complete)
            {
                m_bShowAll = false;
                return;
            }
            // An empty result is reported with the tag path and time range, but processing goes on
            // so that the flags below are still set.
            if (piArchiveEditor1 != null && piArchiveEditor1.PIValuesCollection.Count == 0)
            {
                var myPI = piArchiveEditor1.PITag as PIPoint;
                SetError(resources.GetString("STR_NO_ARCHIVE_DATA") + " " + myPI.PathName + " " + resources.GetString("STR_OVER_THE_TIMERANGE") + " " + piArchiveEditor1.StartTime.LocalDate + " - " + piArchiveEditor1.EndTime.LocalDate);
            }

            // A show-all request is finished by tmrShowAll, so the rest of this handler is skipped
            // for that retrieval.
            if (m_bShowAll)
            {
                this.tmrShowAll.Start();
                return;
            }

            PIValues values = piArchiveEditor1.PIValuesCollection;
            // SQC symbols can report an empty collection before their data arrives, so they retry
            // instead of settling on an empty result.
            if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolSQC)
            {
                // The counter is tested before it is decremented, so a value of 100 allows 100
                // retries. On the 101st empty result the test sees 0, leaves the counter at -1,
                // and falls through to the reset below.
                if (m_zeroCollCount-- > 0 && values.Count == 0)
                {
                    ProcessSymbol(m_symbol, false);
                    Symbol_DataUpdate();
                    return;
                }
                // Once retries are used up, the counter goes back to 100 and m_bDataRetrieved is
                // left unchanged.
                if (values.Count == 0)
                {
                    m_zeroCollCount = 100;
                    return;
                }
                m_zeroCollCount = 100;
            }
            else
            {
                // For other symbol types, an empty result still counts as retrieved, so waiting
                // timers stop. The buttons and the annotation editor are left unchanged.
                if (values.Count == 0)
                {
                    m_bDataRetrieved = true;
                    return;
                }
            }
            m_bDataRetrieved = true;

            if (piArchiveEditor1.PIValuesCollection.Count > 0)
            {
                // Rows are numbered from 1 here, which matches the hr[0] > 0 check and the
                // values[1] access below.
                piArchiveEditor1.SelectedRow = 1;
            }

            // The cursor stored in m_tagDetails is highlighted according to the symbol type. Value
            // and other symbol types skip highlighting.
            switch (m_symbol.Type)
            {
                case (int)pbSYMBOLTYPE.pbSymbolTrend:
                    HiliteTrendCursor(m_tagDetails.cursorCount, m_tagDetails.dCursorUTCTime, true);
                    break;
                case (int)pbSYMBOLTYPE.pbSymbolXYPlot:
                    HiliteXyplotCursor(m_tagDetails.cursorCount, true);
                    break;
                case (int)pbSYMBOLTYPE.pbSymbolSQC:
                    HiliteSqcCursor(m_tagDetails.cursorCount, m_tagDetails.dCursorUTCTime, true);
                    break;
            }

            // If the editor already has a highlighted row, selecting it is replayed through the
            // row-select handler, which updates the status text and the annotation editor.
            int[] hr = piArchiveEditor1.HighLightedRows;
            if (hr.Length > 0 && hr[0] > 0)
            {
                RowSelectedEventArgs ea = new RowSelectedEventArgs();
                ea.rowIndex = hr[0];
                ea.piValue = values[hr[0]];
                piArchiveEditor1_rowSelectEvent(piArchiveEditor1, ea);
            }

            // The output buttons are enabled only after a successful, non-empty retrieval.
            buttonRefresh.Enabled = true;
            buttonSave.Enabled = true;
            buttonCopy.Enabled = true;
            buttonPrint.Enabled = true;

            // This assumes the collection is not empty. Empty statistics results return before
            // reaching this point.
            AnnotationEditor_Init(values[1]);
        }

        /// <summary>
        /// Turns the annotation editor on for a value and points it at the resolved tag. It stays
        /// off when annotations are not allowed or when the value is the FILTERED digital state,
        /// compared without regard to case.
        /// </summary>
        private void AnnotationEditor_Init(PIValue value)
        {
            if (m_bAllowAnnotations)
            {
                var ds = value as DigitalState;
                // A value that is not a DigitalState makes ds null, so it goes to the enabled
                // branch.
                if (ds != null && ds.Name.ToUpper() == "FILTERED")
                {
                    piAnnotationEditor1.Enabled = false;
                }
                else
                {
                    piAnnotationEditor1.Enabled = true;

                    piAnnotationEditor1.PITag = m_tagDetails.resolvedTagName;
                    piAnnotationEditor1.CurrentValue = value;
                }
            }
            else
            {
                piAnnotationEditor1.Enabled = false;
            }
        }

        /// <summary>
        /// After an annotation is edited, the symbol is made to reload so that its annotation
        /// markers match the archive.
        /// </summary>
        private void piAnnotationEditor1_annotationChanged(object sender, PIAnnotationEditor.AnnotationChangedEventArgs e)
        {
            if (m_symbol != null)
            {
                // Trends and XY plots are reloaded by setting their own time range back on them.
                if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolXYPlot || m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolTrend)
                {
                    m_symbol.SetTimeRange(m_symbol.StartTime, m_symbol.EndTime);
                }
                else if (m_symbol.Type == (int)pbSYMBOLTYPE.pbSymbolSQC)
                {
                    // SQC symbols are reloaded by applying their own definition again and
                    // refreshing. A null definition skips both steps.
                    var sqc = (SQCSymbol.SQCSymbol)m_symbol;
                    var content = sqc.GetDefinition();
                    if (content != null)
                    {
                        sqc.SetDefinition(content);
                        sqc.Refresh();
                    }
                }
            }
        }
        #endregion

        #region Event Implementation

        void PBObjLib.EDisplay.Activate()
        {
        }

        /// <summary>
        /// Most display events are not needed by this panel; their handlers release each COM
        /// argument so the host objects are not held open.
        /// </summary>
        void PBObjLib.EDisplay.AfterAttachmentAdded(Attachments pAttachments, Attachment pAttachment)
        {
            pAttachments.ReleaseCOM();
            pAttachment.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterAttachmentDeleted(Attachments pAttachments, Attachment pAttachment)
        {
            pAttachments.ReleaseCOM();
            pAttachment.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterConnectionBroken(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint)
        {
            pConnector.ReleaseCOM();
            pConnectionPoint.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterConnectionMade(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint)
        {
            pConnector.ReleaseCOM();
            pConnectionPoint.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterConnectionPointAdded(ConnectionPoint pConnectionPoint)
        {
            pConnectionPoint.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterConnectionPointDeleted(Symbol pSymbol, string Name)
        {
            pSymbol.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterConnectionPointNameChanged(ConnectionPoint pConnPt, string NewName)
        {
            pConnPt.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterDirectionChange(IDualConnector pConnector, pbFlowDirection OldConnectionDirection)
        {
            pConnector.ReleaseCOM();
            OldConnectionDirection.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterSave()
        {
        }

        /// <summary>
        /// A re-added symbol that is the one being tracked is reprocessed and its data updated. Any
        /// other symbol's reference is released at once.
        /// </summary>
        void PBObjLib.EDisplay.AfterSymbolAdded(Symbol pSymbol)
        {
            if (m_display != null)
            {
                // The reference is kept here because m_symbol holds the same object.
                if (m_symbol == pSymbol)
                {
                    ProcessSymbol(pSymbol, false);
                    Symbol_DataUpdate();
                }
                else
                {
                    pSymbol.ReleaseCOM();
                }
            }
        }

        void PBObjLib.EDisplay.AfterSymbolAttached(Symbol pSymbol, Symbol pSymbolAttached)
        {
            pSymbol.ReleaseCOM();
            pSymbolAttached.ReleaseCOM();
        }

        void PBObjLib.EDisplay.AfterSymbolDetached(Symbol pSymbol, Symbol pSymbolDetached)
        {
            pSymbol.ReleaseCOM();
            pSymbolDetached.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeAttachmentAdded(Attachments pAttachments, Attachment pAttachment, ref bool Cancel)
        {
            pAttachment.ReleaseCOM();
            pAttachments.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeAttachmentDeleted(Attachments pAttachments, Attachment pAttachment, ref bool Cancel)
        {
            pAttachment.ReleaseCOM();
            pAttachments.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeClose(ref bool bCancelDefault)
        {
        }

        void PBObjLib.EDisplay.BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        void PBObjLib.EDisplay.BeforeConnectionBroken(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint, ref bool Cancel)
        {
            pConnector.ReleaseCOM();
            pConnectionPoint.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeConnectionMade(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint, ref bool Cancel)
        {
            pConnectionPoint.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeConnectionPointAdded(Symbol pSymbol, string Name, double WidthRatio, double HeightRatio, ref pbConnPtAddAction Action, IDualConnector pConnector, bool bIsFrom, ref ConnectionPoint pOverrideConnectionPoint)
        {
            pSymbol.ReleaseCOM();
            pConnector.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeConnectionPointDeleted(ConnectionPoint pConnectionPoint, ref pbConnPtDeleteAction Action)
        {
            pConnectionPoint.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeConnectionPointNameChanged(ConnectionPoint pConnPt, string NewName, ref pbConnPtRenameAction Action)
        {
            pConnPt.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeDirectionChange(IDualConnector pConnector, pbFlowDirection ConnectionDirection, ref bool Cancel)
        {
            pConnector.ReleaseCOM();
            ConnectionDirection.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeDoubleClick(ref bool bCancelDefault, int lvarX, int lvarY)
        {
        }

        void PBObjLib.EDisplay.BeforePrint(ref bool bCancel)
        {
        }

        void PBObjLib.EDisplay.BeforeRightClick(ref bool bCancelDefault, int lvarX, int lvarY)
        {
        }

        void PBObjLib.EDisplay.BeforeSave(bool bSaveAsUi, ref bool bCancel)
        {
        }

        void PBObjLib.EDisplay.BeforeSymbolAdded(Symbol pSymbol, ref bool CancelDefault)
        {
            pSymbol.ReleaseCOM();
        }

        void PBObjLib.EDisplay.BeforeSymbolAttached(Symbol pSymbol, Symbol pSymbolToAttach, ref bool bCancel)
        {
            pSymbol.ReleaseCOM();
            pSymbolToAttach.ReleaseCOM();
        }

        /// <summary>
        /// When the tracked symbol is about to be deleted, the panel is cleared and both the
        /// reference and m_symbol are dropped. This makes later events stop at their null-symbol
        /// checks.
        /// </summary>
        void PBObjLib.EDisplay.BeforeSymbolDelete(Symbol pSymbol, ref bool CancelDefault)
        {
            if (m_display != null)
            {
                if (m_symbol == pSymbol)
                {
                    // The panel is cleared before the reference is released, since clearing may
                    // still use the symbol's state.
                    ProcessSymbol(null, true);
                    pSymbol.ReleaseCOM();
                    m_symbol = null;
                }
            }
        }

        void PBObjLib.EDisplay.BeforeSymbolDetached(Symbol pSymbol, Symbol pSymbolToDetach, ref bool bCancel)
        {
            pSymbol.ReleaseCOM();
            pSymbolToDetach.ReleaseCOM();
        }

        void PBObjLib.EDisplay.Click(int lvarX, int lvarY)
        {
        }

        void PBObjLib.EDisplay.ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }

        void PBObjLib.EDisplay.ConnectionPointCursor(ConnectionPoint pConnectionPoint, bool bIsFrom, ref int hCursor)
        {
            pConnectionPoint.ReleaseCOM();
        }

        void PBObjLib.EDisplay.ConnectionPointToolTipText(ref string ToolTip, ConnectionPoint pConnectionPoint)
        {
            pConnectionPoint.ReleaseCOM();
        }

        void PBObjLib.EDisplay.DataUpdate()
        {
        }

        void PBObjLib.EDisplay.Deactivate()
        {
        }

        void PBObjLib.EDisplay.OnOleDrop(PBDataObject pData, int DropEffect, int lvarX, int lvarY, ref bool CancelDefault)
        {
            pData.ReleaseCOM();
        }

        void PBObjLib.EDisplay.Open()
        {
        }

        void PBObjLib.EDisplay.Scroll(int lLeft, int lTop, int lWidth, int lHeight, int lDeltaX, int lDeltaY)
        {
        }

        /// <summary>
        /// Passes selection changes to this class's own SelectionChange method, which is where a
        /// newly selected symbol is picked up.
        /// </summary>
        void PBObjLib.EDisplay.SelectionChange()
        {
            SelectionChange();
        }

        void PBObjLib.EDisplay.Size(int lWidth, int lHeight, int lDeltaX, int lDeltaY)
        {
        }

        void PBObjLib.EDisplay.Terminate()
        {
        }

        void PBObjLib.EDisplay.ToolTipText(ref string ToolTip, ref Symbol ttsym)
        {
        }

        void PBObjLib.EDisplay.TimeRangeChange(string StartTime, string EndTime)
        {
        }

        void PBObjLib.EDisplay.TimeRangeChangeUTC(double StartTime, double EndTime)
        {
        }

        void PBObjLib.EApplication.AfterModeChange(bool bRunMode)
        {
        }

        void PBObjLib.EApplication.BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        void PBObjLib.EApplication.BeforeConvert(ConvertOption pOption, Display aDisplay)
        {
            pOption.ReleaseCOM();
            aDisplay.ReleaseCOM();
        }

        void PBObjLib.EApplication.BeforeModeChange(ref bool bCancel)
        {
        }

        void PBObjLib.EApplication.BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
        {
        }

        void PBObjLib.EApplication.ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }

        /// <summary>
        /// Passes display activation to this class's own DisplayActivate method.
        /// </summary>
        void PBObjLib.EApplication.DisplayActivate(Display aDisplay)
        {
            DisplayActivate(aDisplay);
        }
        #endregion
    }
}
