/*
 * Fills and highlights the Details pane's grids and archive editor for the selected display
 * symbol, and turns their contents into delimited text. The show-all methods walk the data sources
 * listed in comboDataSource and add one block per source to gridShowAll through PopulateGrid.
 * ShowAllOther keeps its place in m_comboDataSourceIndex between calls, so a PI-tag source is
 * handed to piArchiveEditor1 and its values are copied into the grid on a later call with aTag
 * true. The highlight methods map an XY plot, SQC chart or trend cursor time onto a highlighted
 * range in the archive editor. GridDataCopy serializes whichever grid is visible, or the editor's
 * values, and everything reads shared state in m_symbol, m_tagDetails and m_datasource.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OSIsoft.PISDK.Controls;
using OSIsoft.PB.Utilities.DockWindowSupport;
using OSIsoft.PB.Utilities;
using PB.Details.Properties;
using System.Text;
using System.Resources;
using PBObjLib;
using System.Security.Permissions;
using PBSymLib;
using PITimeServer;
using XYPlot;
using PISDK;
using PISDKCommon;

namespace PB.Details.Composite
{
	public partial class DetailsComposite : AddInDockWindowControl, EDisplay, EApplication
	{
        /// <summary>
        /// Symbol type code compared with m_symbol.Type to recognize an SQC chart, both when
        /// highlighting and when copying values.
        /// </summary>
        private const int SqcChartSymbolType = 24;

        /// <summary>
        /// Builds the show-all grid for an XY plot in one pass: the X tag block comes from
        /// CopyXYPlotData, then each Y tag gets its own block built from the plot's pairs. Any
        /// exception in the outer try ends the method through SetError.
        /// </summary>
        private void ShowAllXYPlot() {
            try
            {
                Cursor = Cursors.WaitCursor;
                
                // Cleared here because the XY plot data is gathered synchronously, unlike
                // ShowAllOther, which sets it while a PI tag is still loading.
                m_bShowAll = false;
                XYPlot.XYPlot xyPlot = m_symbol as XYPlot.XYPlot;
                if (xyPlot == null)
                {
                    throw new Exception(resources.GetString("STR_XYISNULL"));
                }

                // ReadOnly is cleared so values can be added to the new collection.
                PIValuesClass values = new PIValuesClass();
                values.ReadOnly = false;

                XYPlot.XYTag xTag = null;
                XYPlot.XYTags tags = xyPlot.GetDefinition().Tags;
                // Picks the first tag flagged as the X tag; both branches stop the loop, so later
                // X-flagged tags are ignored whatever their data type.
                foreach (XYPlot.XYTag tag in tags)
                {
                    if (tag.IsXTag)
                    {
                        xTag = tag;
                        if (resources.GetString("STR_DT_DIGITAL") != GetDataType(tag.TagName))
                        {
                            break;
                        }

                        break;
                    }
                }

                // populate the XTag data first.
                values = CopyXYPlotData(xyPlot, values);
                // The block title carries the STR_XTAG prefix, which HiliteXyplotCursor later
                // looks for in m_datasource to tell that the X tag was chosen.
                PopulateGrid(resources.GetString("STR_XTAG") + xTag.TagName, values);

                // now populate the data for the YTags.
                foreach (XYPlot.XYTag tag in tags)
                {
                    if (tag.IsXTag)
                    {
                        continue;
                    }

                    // A fresh collection per Y tag, so each grid block holds only that tag's
                    // values.
                    values = new PIValuesClass();
                    values.ReadOnly = false;

                    bool bRetrieved = false;
                    if (resources.GetString("STR_DT_DIGITAL") == GetDataType(tag.TagName))
                    {
                        bRetrieved = true;
                    }


                    XYPlot.XYPairs pairs = xyPlot.Pairs;
                    // XYPairs is 1-based, so p runs from 1 to Count; only pairs whose YTag equals
                    // this tag's name contribute, in pair order.
                    for (int p = 1; p <= pairs.Count; p++)
                    {
                        // use try/catch because of 
                        // COMException: Two PIValues arrays were not aligned for an operation which requires alignment.
                        try
                        {
                            if (tag.TagName == pairs[p].YTag)
                            {
                                PIValue yVal = pairs[p].YValue;
                                if (yVal != null)
                                {
                                    values.Add(yVal.TimeStamp, yVal.Value, yVal.ValueAttributes);

                                    // check max number of points to show.
                                    if (values.Count >= m_iMaxPts)
                                    {
                                        errNotSupported.SetError(labelError, string.Format(resources.GetString("STR_TOO_MANY_PTSTOSHOW"), m_iMaxPts));
                                        break;
                                    }
                                }
                            }
                        }
                        catch (COMException)
                        {
                        }
                        catch (Exception ex)
                        {
                            // Other errors are shown next to labelError, and the scan moves to the
                            // next pair rather than stopping.
                            errNotSupported.SetError(labelError, ex.Message);
                            continue;
                        }
                    }

                    // Called even when no pair matched, which gives the tag an empty block.
                    PopulateGrid(tag.TagName, values);
                }

                m_bDataRetrieved = true;

                this.Cursor = Cursors.Default;
                labelStatus.Text = resources.GetString("STR_SHOW_ALL2");
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }


        private void ShowAllSQC()
        {
        }

        /// <summary>
        /// Walks comboDataSource forward from m_comboDataSourceIndex until the STR_SHOW_ALL entry,
        /// writing a grid block per source. Non-PI sources are filled at once; a PI-tag source ends
        /// the walk after it is handed to the archive editor. With aTag true, the editor's current
        /// values are first written as the block for the entry at the current index. The combo must
        /// hold STR_SHOW_ALL after the sources, or the index runs past the item list and throws.
        /// </summary>
        private void ShowAllOther(bool aTag)
        {
            // Set again only when the walk stops at a PI tag, so false after the call means no PI
            // tag is pending.
            m_bShowAll = false;

            if (aTag)
            {
                piArchiveEditor1.rowSelectEvent -= new RowSelectedEventHandler(piArchiveEditor1_rowSelectEvent);
                piArchiveEditor1.dataRetrievedEvent -= new DataRetrievalCompleteHandler(piArchiveEditor1_dataRetrievedEvent);
                piArchiveEditor1.errorEvent -= new ErrEventHandler(piArchiveEditor1_errorEvent);

                // Set to true only when the application uses the PI time format, and set before
                // the editor's values are copied into the grid.
                piArchiveEditor1.LocaleIndependent = (Application.TimeFormat == pbTimeFormat.pbPITimeFormat) ? true : false; 

                // The index still points at the entry whose tag was handed to the editor, so that
                // entry names this block.
                string name = (string)comboDataSource.Items[m_comboDataSourceIndex];
                PopulateGrid(name, piArchiveEditor1.PIValuesCollection);

                // The collection is cleared between SuppressUpdates true and false, leaving the
                // editor empty before the next source is loaded into it.
                piArchiveEditor1.SuppressUpdates = true;
                piArchiveEditor1.PIValuesCollection = null;
                piArchiveEditor1.SuppressUpdates = false;
            }

            // Steps to the entry after the current one; the index is a field, so the position
            // survives between calls.
            m_comboDataSourceIndex++;
            string dataSource = (string)comboDataSource.Items[m_comboDataSourceIndex];
            while (dataSource != resources.GetString("STR_SHOW_ALL"))
            {
                // find the details for the attribute in question
                foreach (TagDetails tagDet in m_tags)
                {
                    if (tagDet.listTagName == dataSource)
                    {
                        m_tagDetails = tagDet;
                        break;
                    }
                }
                // True for a plain PI tag, or for an AF dataset whose simple config string
                // resolves to a PI tag.
                if ((m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag && !m_tagDetails.isAFDataset) ||
                    (m_tagDetails.isAFDataset && m_tagDetails.isSimpleAFConfigString &&
                    m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag))
                        {
                    // for all attributes that are referenced by PI tags
                    m_bShowAll = true;

                    // An unresolved tag gets a name-only row; the recursive call with aTag false
                    // carries the walk on from the next entry, so this loop breaks instead of
                    // continuing itself.
                    if (string.IsNullOrEmpty(m_tagDetails.resolvedTagName))
                    {
                        //if the tag hasn't resolved, create a row with only the tagname
                        gridShowAll.Rows.Add(new object[]{m_tagDetails.listTagName});                        
                        ShowAllOther(false);
                        break;
                    }
                    else
                    {
                        // The walk stops after handing the resolved tag to the editor; m_bShowAll
                        // stays true and the index stays on this entry for the aTag branch to
                        // read.
                        ArchiveEditorSetTag(m_tagDetails.resolvedTagName, m_tagDetails.dStartTime, m_tagDetails.dEndTime);
                        break;
                    }

                }
                else
                {
                    // Non-PI sources are read synchronously from GetDatasetValues, and the
                    // pre-increment moves straight to the next entry.
                    PIValues piVals = GetDatasetValues();
                    PopulateGrid(dataSource, piVals);

                    dataSource = (string)comboDataSource.Items[++m_comboDataSourceIndex];
                }
            }


            // Reached after every exit from the loop, including a break while a PI tag is still
            // pending.
            m_bDataRetrieved = true;
            labelStatus.Text = resources.GetString("STR_SHOW_ALL2");
        }

        /// <summary>
        /// Highlights in the archive editor the timestamp that XY plot cursor nCursor shows for the
        /// current data source. Cursor 0 or no symbol does nothing; a cursor with no points, or one
        /// where no pair names the source, resets the highlight to GetPITime(0) and applies it at
        /// once.
        /// </summary>
        private void HiliteXyplotCursor(short nCursor, bool applyNow)
        {
            try
            {
                if (nCursor == 0)
                {
                    return;
                }
                if (m_symbol == null)
                {
                    return;
                }

                // m_symbol is cast directly, so a symbol that is not an XY plot throws
                // InvalidCastException, which SetError reports.
                XYPlot.XYCursor cursor = ((XYPlot.XYPlot)m_symbol).Cursors[nCursor];
                if (cursor == null)
                {
                    throw new Exception("Failed to retrieve current cursor.");
                }

                XYPlot.XYPairs cursorData = cursor.CursorPoints;
                if (cursorData == null)
                {
                    throw new Exception("Failed to retrieve XY pairs from cursor position.");
                }

                if (cursorData.Count == 0)
                {
                    // An empty cursor resets the highlight to time 0 and applies it even when
                    // applyNow is false.
                    piArchiveEditor1.setHiLiteRange(GetPITime(0), GetPITime(0), true);
                    return;
                }

                // find the matching timestamp for the specified attribute in the pairs
                bool bTimeMatched = false;
                string name = m_tagDetails.tagName;

                // see bug 75550 - attribute name can match XTAG so we need to check if we are looking for the XTag.
                bool bLookForXtag = false;
                // A case-insensitive prefix test; the length check is strict, so a data source
                // equal to the prefix alone is not treated as the X tag.
                string xtag = resources.GetString("STR_XTAG").ToLower();
                if (m_datasource.Length > xtag.Length && m_datasource.Substring(0, xtag.Length).ToLower() == xtag)
                {
                    bLookForXtag = true;
                }

                // The X tag branch needs both the first pair's XTag to equal the name and the
                // prefix test to pass; otherwise the name is searched among Y tags.
                if (name == cursorData[1].XTag && bLookForXtag == true)
                {
                    for (int j = 1; j <= cursorData.Count; j++)
                    {
                        if (name == cursorData[j].XTag)
                        {
                            // The time goes through the matching tag's clock source, and start
                            // equals end, so a single instant is highlighted.
                            PITime ts = GetPITime(((PITime)cursorData[(object)1].XValue.TimeStamp).UTCSeconds, GetClockSource((XYPlot.XYPlot)m_symbol, cursorData[(object)j].XTag));
                            piArchiveEditor1.setHiLiteRange(ts, ts, applyNow);
                            bTimeMatched = true;
                            break;
                        }
                    }
                }
                else
                {
                    for (int j = 1; j <= cursorData.Count; j++)
                    {
                        if (name == cursorData[j].YTag)
                        {
                            // Same as the X tag case, but with the Y value's timestamp and the
                            // clock source of the matching Y tag.
                            PITime ts = GetPITime(((PITime)cursorData[(object)1].YValue.TimeStamp).UTCSeconds, GetClockSource((XYPlot.XYPlot)m_symbol, cursorData[(object)j].YTag));
                            piArchiveEditor1.setHiLiteRange(ts, ts, applyNow);
                            bTimeMatched = true;
                            break;
                        }
                    }
                }
                // No pair named the source, so the highlight is reset to time 0 and applied at
                // once.
                if (!bTimeMatched)
                {
                    piArchiveEditor1.setHiLiteRange(GetPITime(0), GetPITime(0), true);
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Highlights a zero-width range at dNewTime, read as UTC seconds, but only when the symbol
        /// is an SQC chart; other symbol types leave the editor unchanged.
        /// </summary>
        private void HiliteSqcCursor(short nCursor, double dNewTime, bool applyNow) {
            if (m_symbol == null) {
                return;
            }

            try {
                if (m_symbol.Type == SqcChartSymbolType) {
                    PITimeClass ts = new PITimeClass();
                    ts.UTCSeconds = dNewTime;
                    piArchiveEditor1.setHiLiteRange(ts, ts, applyNow);
                }
            }
            catch (Exception ex) {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Returns the 1-based index of the first trace whose tag name equals dataSource under a
        /// case-sensitive string.Compare, or 0 when none matches.
        /// </summary>
        private static int GetTraceNumber(Trend trend, string dataSource)
        {
            for (int i = 1; i <= trend.TraceCount; i++)
            {
                if (string.Compare(dataSource, trend.GetTagName(i)) == 0)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// True when the text contains the localized STR_CURRENTTIME text anywhere; a null argument
        /// throws NullReferenceException.
        /// </summary>
        private bool IsDynamicTime(string time)
        {
            return time.Contains(resources.GetString("STR_CURRENTTIME"));
        }

        /// <summary>
        /// Makes nCursor the trend's current cursor and highlights the archive-editor range around
        /// the cursor time. PI tags are queried for recorded values around that second; other
        /// sources are searched in the editor's own collection. Nothing happens in Show All mode,
        /// for cursor 0, or for a cursor number above CursorCount.
        /// </summary>
        private void HiliteTrendCursor(short nCursor, double dNewTime, bool applyNow)
        {
            if (m_symbol == null)
            {
                return;
            }

            if (nCursor == 0)
            {
                return;
            }

            try
            {
                Trend trend = (Trend)m_symbol;
                if (trend == null)
                {
                    return;
                }

                if ((string)comboDataSource.SelectedItem == "Show All")
                {
                    return;
                }

                // The cursor time is adjusted for the current data source before it is compared
                // with any timestamp below.
                dNewTime = GetTimeForDataSource(m_tagDetails.tagName, m_symbol, dNewTime);

                // Checked before CurrentCursor is set, so an out-of-range cursor never changes the
                // trend.
                if (nCursor > trend.CursorCount)
                {
                    return;
                }
                trend.CurrentCursor = nCursor;

                PITime startTime = new PITimeClass();
                PITime endTime = new PITimeClass();
                if (m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
                {
                    // Server and point are looked up by name; a missing one throws a localized
                    // message that SetError reports.
                    Server pisrv = m_pisdk.Servers[m_tagDetails.PIServerName];
                    if (pisrv == null)
                    {
                        throw new Exception(resources.GetString("STR_ERROR_NOPISERVER"));
                    }

                    PIPoint pipt = pisrv.PIPoints[m_tagDetails.PITagName];
                    if (pipt == null)
                    {
                        throw new Exception(resources.GetString("STR_ERROR_NOPIPOINT"));
                    }

                    PITimeFormat firstTimeFormat = new PITimeFormatClass();
                    PITimeFormat secondTimeFormat = new PITimeFormat();

                    // Splits the time into whole seconds and a fraction: 1000.4 gives fTimeLong
                    // 1000, offSet 0.4 and a window of 1000 to 1001, while 1000.0 gives a window
                    // of 1000 to 1000.
                    long fTimeLong = (long)dNewTime;
                    double offSet = dNewTime - fTimeLong;
                    if(offSet>0)
                        secondTimeFormat.UTCSeconds = fTimeLong+1;
                    else
                        secondTimeFormat.UTCSeconds = fTimeLong;

                    // The recorded-values call below uses btOutside, so values just outside the
                    // window on each side are returned as well.
                    firstTimeFormat.UTCSeconds = fTimeLong;

                    // set PI AE view time
                    IPIValues2 recorded = (IPIValues2)pipt.Data.RecordedValues(GetPITime(firstTimeFormat.UTCSeconds), GetPITime(secondTimeFormat.UTCSeconds),
                        BoundaryTypeConstants.btOutside, "", FilteredViewConstants.fvNoFilter, null);

                    // Cases: a whole-second time with one value gives a zero-width range at that
                    // time; a whole-second time with several values spans first to last; a
                    // fractional time with more than two values spans the whole-second window;
                    // with exactly two values it spans them, e.g. 1000.4 between values at 995 and
                    // 1003 gives 995 to 1003. Other counts leave startTime and endTime as freshly
                    // constructed.
                    if ((recorded.Count == 1) && (offSet == 0))
                    {
                        startTime.UTCSeconds = endTime.UTCSeconds = dNewTime;

                    }
                    else if ((recorded.Count > 1) && (offSet == 0))
                    {
                        startTime.UTCSeconds = recorded[1].TimeStamp.UTCSeconds;
                        endTime.UTCSeconds = recorded[recorded.Count].TimeStamp.UTCSeconds;

                    }
                    else if ((recorded.Count > 1) && (offSet != 0))
                    {
                        if (recorded.Count > 2)
                        {
                            startTime.UTCSeconds = firstTimeFormat.UTCSeconds;
                            endTime.UTCSeconds = secondTimeFormat.UTCSeconds;
                        }
                        else
                        {
                            startTime.UTCSeconds = recorded[1].TimeStamp.UTCSeconds;
                            endTime.UTCSeconds = recorded[recorded.Count].TimeStamp.UTCSeconds;
                        }
                    }
                    piArchiveEditor1.setHiLiteRange(startTime, endTime, applyNow);

                }
                else
                {
                    // Outside the PI tag case, the collection is switched to forward order and
                    // assigned back to the editor, so the loop below walks it in that order.
                    PIValues tagData = piArchiveEditor1.PIValuesCollection;
                    if (tagData.Direction == DirectionConstants.dBackward)
                    {
                        tagData.Direction = DirectionConstants.dForward;
                        piArchiveEditor1.PIValuesCollection = tagData;
                    }

                    // For timestamps 10, 20 and 30: a time of 25 highlights 20 to 30, 5 highlights
                    // 10 to 10, 20 highlights 20 to 20, and 35 highlights 35 to 35; an empty
                    // collection highlights nothing.
                    for (int i = 1; i <= tagData.Count; i++)
                    {
                        if ((dNewTime == tagData[i].TimeStamp.UTCSeconds) || ((i == tagData.Count) && (dNewTime > tagData[i].TimeStamp.UTCSeconds)))
                        {
                            startTime.UTCSeconds = endTime.UTCSeconds = dNewTime;
                            piArchiveEditor1.setHiLiteRange(startTime, endTime, applyNow);
                            break;
                        }

                        if (dNewTime < tagData[i].TimeStamp.UTCSeconds)
                        {
                            if (i > 1)
                            {
                                startTime.UTCSeconds = tagData[i - 1].TimeStamp.UTCSeconds;
                            }
                            else
                            {
                                startTime.UTCSeconds = tagData[i].TimeStamp.UTCSeconds;
                            }

                            endTime.UTCSeconds = tagData[i].TimeStamp.UTCSeconds;
                            piArchiveEditor1.setHiLiteRange(startTime, endTime, applyNow);
                            break;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors whose message contains the code [-11049] are not shown to the user.
                if (!ex.Message.Contains("[-11049]"))
                {
                    SetError(ex.Message);
                }                
            }
        }

        /// <summary>
        /// Returns the localized point-type name, computed from m_tagDetails.PIServer and
        /// m_tagDetails.PITagName. Non-PI sources, unlisted point types and failed lookups give
        /// STR_NA, with failures also reported through SetError. Callers compare the result with
        /// STR_DT_DIGITAL, so those strings must stay in step with this switch.
        /// </summary>
        private string GetDataType(string tagName)
        {
            string type = resources.GetString("STR_NA");
            if (m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
            {
                try
                {
                    Server pisrv = m_tagDetails.PIServer;
                    if (pisrv == null)
                    {
                        throw new Exception(resources.GetString("STR_ERROR_NOPISERVER"));
                    }

                    PIPoint pt = pisrv.PIPoints[m_tagDetails.PITagName];
                    if (pt == null)
                    {
                        throw new Exception(resources.GetString("STR_ERROR_NOPIPOINT"));
                    }

                    switch (pt.PointType)
                    {
                        case PointTypeConstants.pttypBlob:
                            type = resources.GetString("STR_DT_BLOB");
                            break;
                        case PointTypeConstants.pttypDigital:
                            type = resources.GetString("STR_DT_DIGITAL");
                            break;
                        case PointTypeConstants.pttypFloat16:
                            type = resources.GetString("STR_DT_FLOAT16");
                            break;
                        case PointTypeConstants.pttypFloat32:
                            type = resources.GetString("STR_DT_FLOAT32");
                            break;
                        case PointTypeConstants.pttypFloat64:
                            type = resources.GetString("STR_DT_FLOAT64");
                            break;
                        case PointTypeConstants.pttypInt16:
                            type = resources.GetString("STR_DT_INT16");
                            break;
                        case PointTypeConstants.pttypInt32:
                            type = resources.GetString("STR_DT_INT32");
                            break;
                        case PointTypeConstants.pttypNull:
                            type = resources.GetString("STR_DT_NULL");
                            break;
                        case PointTypeConstants.pttypString:
                            type = resources.GetString("STR_DT_STRING");
                            break;
                        case PointTypeConstants.pttypTimestamp:
                            type = resources.GetString("STR_DT_TIMESTAMP");
                            break;
                    }


                }
                catch (Exception ex)
                {
                    SetError(ex.Message);
                }
            }
            else
            {
                try
                {
                    PIValues values = piArchiveEditor1.PIValuesCollection;
                    if (values.Count > 0)
                    {
                        PIValue value = values[1];

                    }
                }
                catch 
                {
                }
            }
            return type;
        }


        /// <summary>
        /// Writes the first visible grid as text in this order of preference: gridShowAll,
        /// gridSQCControlLimit, gridSqcControlLimits, gridSqcPlotData, gridSqcStatistics,
        /// gridStatistics, and otherwise the archive editor's values. Fields are joined with
        /// delimiter and rows end with Environment.NewLine. On an exception SetError is called and
        /// the text built so far is still returned; the cursor is restored in finally.
        /// </summary>
        private string GridDataCopy(string delimiter)
        {
            StringBuilder sb = new StringBuilder();

            Cursor = Cursors.WaitCursor;
            try
            {
                if (gridShowAll.Visible)
                {
                    // Reading starts at grid row 1, and after each source's block one more row is
                    // skipped: if a source's values fill rows 1 to 3 and row 4 has no colShowAll2
                    // value, that source counts 3 values and the next block starts at row 5.
                    int iItemIndex = 0;
                    int iRow = 1;
                    // One text block per combo entry before STR_SHOW_ALL, so the entry order must
                    // match the block order in the grid.
                    while ((string)comboDataSource.Items[iItemIndex]!= resources.GetString("STR_SHOW_ALL"))
                    {
                        sb.Append(resources.GetString("STR_NAME"));
                        sb.Append(delimiter);
                        sb.Append(comboDataSource.Items[iItemIndex]);
                        sb.Append(Environment.NewLine);
                        sb.Append(resources.GetString("STR_DATA_TYPE"));
                        sb.Append(delimiter);
                        sb.Append(GetDataType((string)comboDataSource.Items[iItemIndex]));
                        sb.Append(Environment.NewLine);

                        // Rows go into sbTemp first because the value count is written before
                        // them.
                        StringBuilder sbTemp = new StringBuilder();

                        int iRow2 = 0;
                        int iValues = 0;
                        

                        for (iRow2 = iRow; iRow2 < gridShowAll.Rows.Count; iRow2++)
                        {
                            if(gridShowAll.Rows[iRow2].Cells["colShowAll2"].Value == null)
                                break;
                            sbTemp.Append(gridShowAll.Rows[iRow2].Cells["colShowAll1"].Value); 
                            sbTemp.Append(delimiter);
                            sbTemp.Append(gridShowAll.Rows[iRow2].Cells["colShowAll2"].Value);
                            sbTemp.Append(delimiter);

                            // Status letters are found by reference equality with the cached icons
                            // and joined in Q, S, A order, for example "QA" when only the
                            // questionable and annotated icons are shown.
                            if (((Image)gridShowAll.Rows[iRow2].Cells["colShowAll3"].Value) == m_icoQ)
                            {
                                sbTemp.Append(resources.GetString("STR_Q"));
                            }
                            if (((Image)gridShowAll.Rows[iRow2].Cells["colShowAll4"].Value) == m_icoS)
                            {
                                sbTemp.Append(resources.GetString("STR_S"));
                            }
                            if (((Image)gridShowAll.Rows[iRow2].Cells["colShowAll5"].Value) == m_icoA)
                            {
                                sbTemp.Append(resources.GetString("STR_A"));
                            }

                            sbTemp.Append(Environment.NewLine);
                            iValues++;
                        }
                        iRow = iRow2+1;

                        sb.Append(resources.GetString("STR_NUMBER_OF_VALUES"));
                        sb.Append(delimiter);
                        sb.Append(iValues.ToString());
                        sb.Append(Environment.NewLine);

                        sb.Append(resources.GetString("STR_TIME"));
                        sb.Append(delimiter);
                        sb.Append(resources.GetString("STR_VALUE"));
                        sb.Append(delimiter);
                        sb.Append(resources.GetString("STR_STATUS"));
                        sb.Append(Environment.NewLine);

                        sb.Append(sbTemp.ToString());

                        iItemIndex++;
                    }
                 
                }
                else if (gridSQCControlLimit.Visible){
                    sb.Append(comboDataSource.Text);
                    sb.Append(Environment.NewLine);


                    sb.Append(gridStatistics.Columns[0].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridStatistics.Columns[1].HeaderText);
                    sb.Append(Environment.NewLine);

           
                    // A title, a two-column header, then first cell and second cell per row; a
                    // null second cell throws and ends the copy through SetError.
                    for (int iRow = 0; iRow < gridSQCControlLimit.Rows.Count; iRow++)
                    {
                        sb.Append(gridSQCControlLimit.Rows[iRow].Cells[0].Value);
                        sb.Append(delimiter);
                        sb.Append(gridSQCControlLimit.Rows[iRow].Cells[1].Value.ToString());
                        sb.Append(Environment.NewLine); 
                    }
                			
                }
                else if (gridSqcControlLimits.Visible) 
                {
                    sb.Append(comboDataSource.Text);
                    sb.Append(Environment.NewLine);


                    sb.Append(gridStatistics.Columns[0].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridStatistics.Columns[1].HeaderText);
                    sb.Append(Environment.NewLine);

				    
                    for (int iRow = 0; iRow < gridSqcControlLimits.Rows.Count; iRow++)
                    {
                        sb.Append(gridSqcControlLimits.Rows[iRow].Cells[0].Value);
                        sb.Append(delimiter);
                        sb.Append(gridSqcControlLimits.Rows[iRow].Cells[1].Value.ToString());
                        sb.Append(Environment.NewLine);
                    }
                }
                else if (gridSqcPlotData.Visible) 
                {
                    sb.Append(comboDataSource.Text);
                    sb.Append(Environment.NewLine);


                    sb.Append(gridSqcPlotData.Columns[0].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridSqcPlotData.Columns[1].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridSqcPlotData.Columns[2].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridSqcPlotData.Columns[3].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridSqcPlotData.Columns[4].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridSqcPlotData.Columns[5].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridSqcPlotData.Columns[6].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridSqcPlotData.Columns[7].HeaderText);
                    sb.Append(Environment.NewLine);


                    // All eight columns are written; any null cell from column 1 on throws and
                    // ends the copy through SetError.
                    for (int iRow = 0; iRow < gridSqcPlotData.Rows.Count; iRow++)
                    {
                        sb.Append(gridSqcPlotData.Rows[iRow].Cells[0].Value);
                        sb.Append(delimiter);
                        sb.Append(gridSqcPlotData.Rows[iRow].Cells[1].Value.ToString());
                        sb.Append(delimiter);
                        sb.Append(gridSqcPlotData.Rows[iRow].Cells[2].Value.ToString());
                        sb.Append(delimiter);
                        sb.Append(gridSqcPlotData.Rows[iRow].Cells[3].Value.ToString());
                        sb.Append(delimiter);
                        sb.Append(gridSqcPlotData.Rows[iRow].Cells[4].Value.ToString());
                        sb.Append(delimiter);
                        sb.Append(gridSqcPlotData.Rows[iRow].Cells[5].Value.ToString());
                        sb.Append(delimiter);
                        sb.Append(gridSqcPlotData.Rows[iRow].Cells[6].Value.ToString());
                        sb.Append(delimiter);
                        sb.Append(gridSqcPlotData.Rows[iRow].Cells[7].Value.ToString());
                        sb.Append(Environment.NewLine);
                    }
                }
                else if (gridSqcStatistics.Visible) 
                {
                    sb.Append(comboDataSource.Text);
                    sb.Append(Environment.NewLine);


                    sb.Append(gridStatistics.Columns[0].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridStatistics.Columns[1].HeaderText);
                    sb.Append(Environment.NewLine);

				    
                    for (int iRow = 0; iRow < gridSqcStatistics.Rows.Count; iRow++)
                    {
                        sb.Append(gridSqcStatistics.Rows[iRow].Cells[0].Value);
                        sb.Append(delimiter);
                        sb.Append(gridSqcStatistics.Rows[iRow].Cells[1].Value.ToString());
                        sb.Append(Environment.NewLine);
                    }
                }
                else if (gridStatistics.Visible)
                {
                    sb.Append(comboDataSource.Text);
                    sb.Append(Environment.NewLine);

                    
                    sb.Append(gridStatistics.Columns[0].HeaderText);
                    sb.Append(delimiter);
                    sb.Append(gridStatistics.Columns[1].HeaderText);
                    // The third header appears only while that column is visible, while each row
                    // adds its third cell whenever it is non-null.
                    if (gridStatistics.Columns[2].Visible)
                    {
                        sb.Append(delimiter);
                        sb.Append(gridStatistics.Columns[2].HeaderText);
                    }
                    sb.Append(Environment.NewLine);
                                 
                    for (int iRow = 0; iRow < gridStatistics.Rows.Count; iRow++)
                    {
                        sb.Append(gridStatistics.Rows[iRow].Cells[0].Value); 
                        sb.Append(delimiter);
                        sb.Append(gridStatistics.Rows[iRow].Cells[1].Value.ToString());
                        if (gridStatistics.Rows[iRow].Cells[2].Value != null)
                        {
                            sb.Append(delimiter);
                            sb.Append(gridStatistics.Rows[iRow].Cells[2].Value.ToString());
                        }
                        sb.Append(Environment.NewLine);

                    }
                     
                }
                else
                {
                    // No grid is visible, so the archive editor's values for m_datasource are
                    // written with the same header lines as a show-all block.
                    PIValues values = piArchiveEditor1.PIValuesCollection;

                    sb.Append(resources.GetString("STR_NAME"));
                    sb.Append(delimiter);
                    sb.Append(m_datasource);
                    sb.Append(Environment.NewLine);

                    sb.Append(resources.GetString("STR_DATA_TYPE"));
                    sb.Append(delimiter);
                    sb.Append(GetDataType(m_datasource));
                    sb.Append(Environment.NewLine);


                    sb.Append(resources.GetString("STR_NUMBER_OF_VALUES"));
                    sb.Append(delimiter);
                    sb.Append(values.Count.ToString());
                    sb.Append(Environment.NewLine);


                    sb.Append(resources.GetString("STR_TIME"));
                    sb.Append(delimiter);
                    sb.Append(resources.GetString("STR_VALUE"));
                    sb.Append(delimiter);
                    sb.Append(resources.GetString("STR_STATUS"));
                    sb.Append(Environment.NewLine);

                    // The digital check runs once, before the value loop.
                    bool bIsDigital = false;
                    if (resources.GetString("STR_DT_DIGITAL") == GetDataType(m_datasource))
                    {
                        bIsDigital = true;
                    }

                    // PIValues is 1-based, so i runs from 1 to Count.
                    for (int i = 1; i <= values.Count; i++)
                    {
                        PIValue pv = values[i];

                        System.Text.StringBuilder status = new System.Text.StringBuilder();

                        // Each timestamp is formatted with the clock source the symbol uses for
                        // this data source.
                        sb.Append(GetTimeStringFromClocksource(pv.TimeStamp, GetClockSource(m_symbol, m_datasource)));

                        sb.Append(delimiter);

                        // SQC values are always rounded with numberFormat; for other sources,
                        // digital values and values that fail IsGood are written as digital state
                        // names, and good values are rounded.
                        if (m_symbol.Type == SqcChartSymbolType)
                        {
                            sb.Append(Round(pv.Value.ToString(), m_tagDetails.numberFormat));
                        }
                        else if (bIsDigital)
                        {
                            sb.Append(((DigitalState)pv.Value).Name);
                        }
                        else
                        {
                            if (pv.IsGood())
                            {
                                sb.Append(Round(pv.Value.ToString(), m_tagDetails.numberFormat));
                            }
                            else
                            {
                                sb.Append(((DigitalState)pv.Value).Name);
                            }
                        }
                        sb.Append(delimiter);

                        
                        // Attribute names are compared case-insensitively with the localized
                        // names, and the letters are appended in the order the attributes appear
                        // in the collection.
                        foreach (NamedValue2 nv in pv.ValueAttributes)
                        {
                            if (nv.Name.ToLower() == resources.GetString("STR_QUESTIONABLE").ToLower())
                            {
                                if ((bool)nv.Value == true)
                                {
                                    status.Append(resources.GetString("STR_Q"));
                                }
                            }
                            else if (nv.Name.ToLower() == resources.GetString("STR_SUBSTITUTED").ToLower())
                            {
                                if ((bool)nv.Value == true)
                                {
                                    status.Append(resources.GetString("STR_S"));
                                }
                            }
                            else if (nv.Name.ToLower() == resources.GetString("STR_ANNOTATED").ToLower())
                            {
                                if ((bool)nv.Value == true)
                                {
                                    status.Append(resources.GetString("STR_A"));
                                }
                            }
                        }
                        sb.Append(status.ToString());

                        sb.Append(Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return sb.ToString();
        }
    }
}
