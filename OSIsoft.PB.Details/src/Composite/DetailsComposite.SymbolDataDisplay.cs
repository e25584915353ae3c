/*
 * Shows the data behind the symbol selected on a display. ProcessSymbol resets the pane, records
 * the symbol, fills the data-source combo and restores the earlier choice. GetCurrentSelectedTag
 * then makes the matching TagDetails current in m_tagDetails, sets its time window and signs up
 * for symbol events. Symbol_DataUpdate re-runs ProcessSymbol when a display context changes.
 * Values reach the user either through the archive editor control (ArchiveEditorSetTag by tag name
 * and time range, ArchiveEditorSetValues with a ready collection) or through gridShowAll via
 * PopulateGrid and AddRows, and the GetClockSource overloads choose the clock used to format
 * timestamps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.DockWindowSupport;
using PBObjLib;
using PBSymLib;
using PISDK;
using OSIsoft.PISDK.Controls;
using PISDKCommon;
using PITimeServer;

namespace PB.Details.Composite
{
    public partial class DetailsComposite : AddInDockWindowControl, EDisplay, EApplication
    {
        /// <summary>
        /// Loads aSymbol into the pane after Clear(releaseSymbol) resets it; a null symbol only
        /// shows the select-a-symbol prompt, and any exception is shown through SetError instead of
        /// propagating.
        /// </summary>
        void ProcessSymbol(Symbol aSymbol, bool releaseSymbol)
        {
            try
            {

                // A disabled control ignores the selection entirely, so whatever the pane last
                // showed stays as it is.
                if (!Enabled)
                {
                    return;
                }
                // The current combo index is saved before Clear so that it can be put back when
                // the same symbol is processed again (as on a refresh from Symbol_DataUpdate); a
                // different symbol keeps whatever index Clear leaves.
                int iSelected = m_comboDataSourceSelectedIndex;
                bool bSame = false;

                //Check for the Same Symbol 
                if (m_SelectedSymbol == aSymbol) bSame = true;

                Clear(releaseSymbol);
                //Reassert the value
                if (bSame) this.m_comboDataSourceSelectedIndex = iSelected;

                m_SelectedSymbol = aSymbol;
                if (m_SelectedSymbol != null)
                {
                    // Application and display are handed to the tag tool before any tag of this
                    // symbol is looked up.
                    m_tagTool.Application = Application;
                    m_tagTool.Display = m_display;

                    labelStatus.Enabled = labelSymbolName.Enabled = true;
                    labelSymbolName.Text = m_SelectedSymbol.Name;

                    // 31350: Crash in ProcessBook Details symbol when clicking on a symbol with an empty text string
                    if ((m_SelectedSymbol.Type != (int)EPBSymbolType.pbTextSymbol) && (m_SelectedSymbol.PtCount == 0)) // A Symbol contains only comments
                    {
                        // Dropping the selection here leaves the name label filled but no data
                        // source listed, so nothing further is read from a non-text symbol with no
                        // points.
                        m_SelectedSymbol = null;
                        return;
                    }

                    // File symbols and analog event flash symbols are refused with the
                    // batch-not-supported message, and the selection is cleared.
                    if (m_SelectedSymbol.Type == (int)EPBSymbolType.pbFileSymbol || m_SelectedSymbol.Type == (int)EPBSymbolType.pbAnalogEventFlash)
                    {
                        SetError(resources.GetString("STR_BATCH_NO_SUPPORT"));
                        m_SelectedSymbol = null;
                        return;
                    }

                    //Populate the data sources available from the symbol
                    m_tags = new TagCollection();
                    // m_tags is recreated just before this call, so the tags gathered for this
                    // symbol never mix with those of the previous one.
                    GetTags_FillComboDatasource(m_SelectedSymbol);

                    // The Show All entry is added only when there are at least two sources and the
                    // symbol is neither a text nor a picture symbol, and it is always the last
                    // item in the list.
                    if (comboDataSource.Items.Count > 1 && m_SelectedSymbol.Type != (int)EPBSymbolType.pbTextSymbol && m_SelectedSymbol.Type != (int)EPBSymbolType.pbPictSymbol)
                    {
                        //multi tag symbols have others to show..not allowed in dataset symbol
                        comboDataSource.Items.Add(resources.GetString("STR_SHOW_ALL"));
                    }
                    //Please Note all the Other scenarios are handled in the OnSymbolsChanged 
                    //from the List of selected symbol

                    //Set the drop down list selected index to what is recorded before
                    for (int i = 0; i < comboDataSource.Items.Count; i++)
                    {
                        // The remembered choice is matched by its displayed text; the first match
                        // wins, and if nothing matches the index keeps the value it had before the
                        // loop.
                        if (m_comboDataSourceSelectedItem == comboDataSource.Items[i].ToString())
                        {
                            m_comboDataSourceSelectedIndex = i;
                            break;
                        }
                    }
                    // An index past the end is clamped to the last item: with a remembered index
                    // of 3 and two items it becomes 1, and with an empty list it becomes -1, which
                    // leaves the combo with no selection.
                    if (m_comboDataSourceSelectedIndex >= comboDataSource.Items.Count)
                    {
                        m_comboDataSourceSelectedIndex = comboDataSource.Items.Count - 1;
                    }

                    // Assigning SelectedIndex can raise the combo's SelectedIndexChanged event, so
                    // any handler for it runs inside this call.
                    comboDataSource.SelectedIndex = m_comboDataSourceSelectedIndex;
                }
                else
                {
                    labelSymbolName.Text = resources.GetString("STR_SELECT_SYMBOL");
                    labelStatus.Text = resources.GetString("STR_SELECT_SYMBOL");
                }
            }
            catch (System.Exception x)
            {
                SetError(x.Message);
            }
        }

        /// <summary>
        /// Makes the m_tags entry whose listTagName equals m_datasource the current m_tagDetails
        /// and signs up for its events; every SystemException, including a null reference when
        /// nothing matches and m_tagDetails is null, is swallowed and leaves whatever was set
        /// before the failure.
        /// </summary>
        void GetCurrentSelectedTag()
        {
            try
            {
                // All earlier sign-ups are dropped first so that events from the previously shown
                // tag stop arriving.
                SymbolEvents_UnSign();

                // For Show All, m_datasource is replaced by the first combo item so the loop below
                // treats it like a normal choice, and every other multi-state tag is signed up as
                // well so that updates of any of them are received.
                if (m_datasource == resources.GetString("STR_SHOW_ALL"))
                {
                    // make sure the default is the first tag in collection 
                    m_datasource = (string)comboDataSource.Items[0];
                    //Sign up the Fields in the Display
                    foreach (TagDetails tagitem in m_tags)
                    {
                        if (tagitem.listTagName != m_datasource && tagitem.multiState != null)
                        {
                            SymbolEvents_Sign(tagitem);
                        }
                    }
                }

                //Store the Present Archive Editor
                foreach (TagDetails tagitem in m_tags)
                {
                    if (tagitem.listTagName == m_datasource)
                    {
                        // We do not need to do another evaluation here, the ProcessTag method speaks for itself and
                        // has austin support
                        m_tagDetails = tagitem;
                        // The tag tool works on this tag's symbol from here on; custom symbols
                        // keep the start and end times their TagDetails already holds.
                        m_tagTool.Symbol = m_tagDetails.symbol;
                        // Only assign if it is not a custom symbol
                        if (m_tagTool.Symbol.Type != (int)pbObjectTypes.pbCustomSymbol)
                        {
                            if (m_tagDetails.multiState == null)
                            {
                                // The end of the window is the symbol's UTC end time, or that of
                                // its multi-state for multi-state tags, and the start is computed
                                // by the tag tool from that same end time.
                                m_tagDetails.dStartTime = m_tagTool.GetStartTime(m_tagDetails.symbol.UTCEndTime);
                                m_tagDetails.dEndTime = m_tagDetails.symbol.UTCEndTime;
                            }
                            else
                            {
                                m_tagDetails.dStartTime = m_tagTool.GetStartTime(m_tagDetails.symbol.GetMultiState().UTCEndTime);
                                m_tagDetails.dEndTime = m_tagDetails.symbol.GetMultiState().UTCEndTime;
                            }
                        }

                        SymbolEvents_Sign(m_tagDetails);
                        // A PI tag whose start and end are both negative sets bRefresh, so the
                        // next Symbol_DataUpdate call runs ProcessSymbol again.
                        if (m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag && m_tagDetails.dStartTime < 0 && m_tagDetails.dEndTime < 0)
                        {
                            bRefresh = true;
                        }
                        break;
                    }
                }
                // If no entry matched, m_symbol is taken from the m_tagDetails left over from an
                // earlier call.
                m_symbol = m_tagDetails.symbol;
                piArchiveEditor1.setHiLiteRange(GetPITime(0), GetPITime(0), true);
            }
            catch (System.SystemException)
            {
            }
        }

        /// <summary>
        /// Runs on symbol data updates and decides whether a change of display context calls for
        /// reloading the selected symbol; errors are swallowed so an update can never stop the
        /// application.
        /// </summary>
        void Symbol_DataUpdate()
        {
            try
            {
                bool bNeedRefresh = false;
                if (Application != null)
                {
                    foreach (ContextHandler _context in Application.ContextHandlers)
                    {
                        // Stored context and update count are kept per context handler name; a
                        // missing count is treated as 0, and a missing stored context marks the
                        // first sighting of that handler.
                        string sCurrentContext = _context.get_CurrentContext(m_display);
                        string stored = m_Contexts[_context.Name] as string;
                        int? sequence = m_ContextsDataUpdates[_context.Name] as int?;
                        if (!sequence.HasValue)
                        {
                            sequence = 0;
                        }
                        // The first sighting only records the context without asking for a
                        // refresh; a later difference from the stored context asks for one.
                        if (stored == null || string.Compare(sCurrentContext, stored) != 0)
                        {
                            // Context Changed, so need to wait for all of the updates from
                            // m_SignUps count.
                            if (stored != null)  // init case
                            {
                                bNeedRefresh = true;
                            }
                            // Time to refresh - note: we can get multiple updates for each of the multiple
                            // symbol.DataUpdate calls we will receive, so we need to know when we have received
                            // all of the m_SignUps.Count # of invocations.
                            sequence = sequence == null ? sequence : sequence + 1;

                            // With three sign-ups the changed context is counted 1, 2, then 3; on
                            // the third call it becomes the stored context and the count returns
                            // to 0. Until then the stored context still differs, so bNeedRefresh
                            // is set on each of those calls. With no sign-ups the first call
                            // stores the context at once.
                            if ((sequence >= m_SignUps.Count))
                            {
                                // All of the updates are in, so store the latest context and reset the refresh count
                                m_Contexts[_context.Name] = sCurrentContext;
                                m_ContextsDataUpdates[_context.Name] = 0;
                            }
                            else
                            {
                                m_ContextsDataUpdates[_context.Name] = sequence;	// Wait for more DataUpdates
                            }
                        }
                    }
                }

                if (bNeedRefresh || bRefresh)
                {
                    // false is passed as releaseSymbol to Clear, and the symbol is reprocessed
                    // without a new sign-up for its data updates.
                    ProcessSymbol(m_SelectedSymbol, false);  //Bugzilla #37030:  Don't need to re-sign up for symbol data updates because unsign is not called before context change.
                    bRefresh = false;
                }
            }
            catch (System.Exception) { } //so an error in SetStatus doesnt cause the application to halt
        }

        //Copies the PIValues from xyplot
        //Used for Archiveeditor control
        PIValuesClass CopyXYPlotData(XYPlot.XYPlot sym, PIValuesClass values)
        {
            // Copies the X values of the plot's pairs into the given collection, skipping
            // duplicates and stopping at m_iMaxPts; the same collection object is returned.
            this.Cursor = Cursors.WaitCursor;

            System.Collections.Hashtable ht = new System.Collections.Hashtable();

            XYPlot.XYPairs xypairs = sym.Pairs;
            // Pairs are indexed from 1 to Count, as COM collections are.
            for (int i = 1; i <= xypairs.Count; i++)
            {
                try
                {
                    PIValue val = xypairs[i].XValue as PIValue;
                    if (val != null)
                    {
                        //Unique Item
                        //We have experienced that same values with same timestamp exists in the symbol
                        //The symbol does not have a dictionary, so we store a cross join of value and timestamp in a dictionary
                        string item = val.Value.ToString() + "T" + val.TimeStamp.LocalDate.Ticks.ToString();

                        try
                        {
                            if (!ht.ContainsKey(item))
                            {
                                ht.Add(item, val);
                                values.Add(val.TimeStamp, val.Value, val.ValueAttributes);
                                // Reaching the cap shows the too-many-points message and the break
                                // leaves the loop over pairs, not just the inner try.
                                if (values.Count >= m_iMaxPts)
                                {
                                    errNotSupported.SetError(labelError, String.Format(resources.GetString("STR_TOO_MANY_PTSTOSHOW"), m_iMaxPts));
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // A COM failure on one pair skips that pair silently; any other failure is
                    // shown beside labelError and the loop goes on.
                    continue;
                }
                catch (Exception e)
                {
                    errNotSupported.SetError(labelError, e.Message);
                    continue;
                }
            }
            this.Cursor = Cursors.Default;
            // The pairs collection is released as a COM object once the copy is done.
            Interop.ReleaseCOM(xypairs);
            return values;
        }

        // Forcing the GC to collect
        [SuppressMessage("Microsoft.Performance", "CA1801:RemoveUnusedParameters", MessageId = "state", Justification = "Obligatory placeholder for TimerCallback")]
        internal static void CallGC(Object state)
        {
            System.GC.Collect();
        }

        string GetNumberFormatString(string sTagName)
        {
            // sTagName plays no part in the result: the format of the current m_tagDetails is
            // returned for every data source.
            return m_tagDetails.numberFormat;
        }

        void SetError(string sMessage)
        {
            // The message is attached to labelError through the error provider, and the status
            // text changes to the error string only when the resource manager exists.
            errNotSupported.SetError(labelError, sMessage);
            if (resources != null)
            {
                labelStatus.Text = resources.GetString("STR_ERROR");
            }
        }

        /// <summary>
        /// Points the archive editor at a PI tag by name and time range, after making it visible
        /// and attaching its row-select, data-retrieved and error handlers; COM failures are
        /// ignored, and other errors are shown through SetError.
        /// </summary>
        void ArchiveEditorSetTag(string TagName, double dStartTime, double dEndTime)
        {
            try
            {
                piArchiveEditor1.Visible = true;
                piArchiveEditor1.rowSelectEvent += piArchiveEditor1_rowSelectEvent;
                piArchiveEditor1.dataRetrievedEvent += piArchiveEditor1_dataRetrievedEvent;
                piArchiveEditor1.errorEvent += piArchiveEditor1_errorEvent;

                piArchiveEditor1.BoundaryType = BoundaryTypeConstants.btInside;
                piArchiveEditor1.FormatString = GetNumberFormatString(TagName);
                // Times are locale independent unless the application uses the local Windows time
                // format.
                piArchiveEditor1.LocaleIndependent = (Application.TimeFormat == pbTimeFormat.pbLocalWindowsFormat) ? false : true;
                // The tag and range are handed to the editor only while data is active, and times
                // are formatted with the time zone of the clock source found for the current tag,
                // or with none when no clock source is found.
                if (m_DataActive)
                {
                    // 60173: ProcessBook Details include timezone in timestamp
                    IClockSource cs = GetClockSource(m_symbol, m_tagDetails.resolvedTagName);
                    PITimeZoneInfo tzi = null;
                    if (cs != null)
                    {
                        tzi = cs.TimeZoneInfo;
                    }
                    piArchiveEditor1.UseServerTime = false;
                    piAnnotationEditor1.UseServerTime = false;
                    piArchiveEditor1.UseServerTime = m_display.DisplayServerTimeZone;
                    piAnnotationEditor1.UseServerTime = m_display.DisplayServerTimeZone;
                    // The end time is passed as the first time argument and the start time as the
                    // second.
                    piArchiveEditor1.setTagAndTimeRange(TagName, GetTimeString2(dEndTime, tzi), GetTimeString2(dStartTime, tzi));
                }
            }
            catch (System.Runtime.InteropServices.COMException) { }
            catch (System.Exception x)
            {
                SetError(x.Message);
            }
        }

        /// <summary>
        /// Feeds an already built value collection to the archive editor; nothing happens while
        /// data is inactive.
        /// </summary>
        void ArchiveEditorSetValues(PIValues values, bool UseServerTime, string sDataSource, string sNumberFormat)
        {
            if (!m_DataActive)
            {
                return;
            }
            try
            {
                // With server time the editor gets the time zone of the current tag's clock
                // source, which is left unchanged when no resolved name or clock source exists;
                // otherwise it is set to null.
                if (UseServerTime)
                {
                    //Get the Clock Source for the Data Point
                    IClockSource cs = null;
                    if (m_tagDetails.resolvedTagName != null)
                    {
                        cs = GetClockSource(m_symbol, m_tagDetails.resolvedTagName);
                    }
                    if (cs != null)
                    {
                        piArchiveEditor1.TimeZone = cs.TimeZoneInfo;
                    }
                }
                else
                {
                    piArchiveEditor1.TimeZone = null;
                }
                piArchiveEditor1.Visible = true;
                piArchiveEditor1.rowSelectEvent += piArchiveEditor1_rowSelectEvent;
                piArchiveEditor1.dataRetrievedEvent += piArchiveEditor1_dataRetrievedEvent;
                piArchiveEditor1.errorEvent += piArchiveEditor1_errorEvent;
                piArchiveEditor1.LocaleIndependent = (Application.TimeFormat == pbTimeFormat.pbLocalWindowsFormat) ? false : true;
                piArchiveEditor1.FormatString = sNumberFormat;

                // The collection is switched to forward order before the editor receives it, while
                // the editor's own UseServerTime stays false and only the annotation editor
                // follows the argument.
                values.Direction = DirectionConstants.dForward;
                piArchiveEditor1.UseServerTime = false;
                piArchiveEditor1.PIValuesCollection = values;
                piAnnotationEditor1.UseServerTime = UseServerTime;
                if (values.Count == 0)
                {
                    //Mark this complete here (using a flag), because the event PIValuesCollectionEditorMarksEvent
                    //is not fired at all if there is no data. This is careful not to fire qevents too many times.
                    m_bDataRetrieved = true;
                }
            }
            catch (Exception x)
            {
                SetError(x.Message);
            }
        }

        /// <summary>
        /// Lists the PI point attributes of the current tag in gridStatistics, which is switched to
        /// an attribute view with its third column hidden and its rows cleared.
        /// </summary>
        void ShowPointAttributes()
        {
            m_bAllowAnnotations = false;
            gridStatistics.Columns[0].HeaderText = resources.GetString("STR_ATTRIBUTE");
            gridStatistics.Columns[2].Visible = false;
            gridStatistics.Visible = true;
            gridStatistics.Rows.Clear();
            try
            {
                // Each failed lookup (server name, server, point, attribute set) throws its
                // localized message, which the catch below shows through SetError.
                if (String.IsNullOrEmpty(m_tagDetails.PIServerName))
                    throw new System.Exception(resources.GetString("STR_ERROR_NOPISERVER"));

                Server pisrv = m_pisdk.Servers[m_tagDetails.PIServerName];
                if (pisrv == null)
                    throw new System.Exception(resources.GetString("STR_ERROR_NOPISERVER"));

                PIPoint pipt = pisrv.PIPoints[m_tagDetails.PITagName];
                if (pipt == null)
                    throw new System.Exception(resources.GetString("STR_ERROR_NOPIPOINT"));

                NamedValues nvs = pipt.PointAttributes.GetAttributes();
                if (nvs == null)
                    throw new System.Exception(resources.GetString("STR_ERROR_NONAMEDVALUES"));

                foreach (NamedValue nv in nvs)
                {
                    // The attribute name is compared in lower case, so any casing of pointtype is
                    // matched.
                    if (nv.Name.ToLower() == "pointtype")
                    {
                        string sPointType = "";
                        // The unboxing cast needs the value to be boxed as a short; any other type
                        // throws and ends the listing through the catch.
                        switch ((short)nv.Value)
                        {
                            case (int)PointTypeConstants.pttypBlob:
                                sPointType = resources.GetString("STR_DT_BLOB");
                                break;
                            case (int)PointTypeConstants.pttypDigital:
                                sPointType = resources.GetString("STR_DT_DIGITAL");
                                break;
                            case (int)PointTypeConstants.pttypFloat16:
                                sPointType = resources.GetString("STR_DT_FLOAT16");
                                break;
                            case (int)PointTypeConstants.pttypFloat32:
                                sPointType = resources.GetString("STR_DT_FLOAT32");
                                break;
                            case (int)PointTypeConstants.pttypFloat64:
                                sPointType = resources.GetString("STR_DT_FLOAT64");
                                break;
                            case (int)PointTypeConstants.pttypInt16:
                                sPointType = resources.GetString("STR_DT_INT16");
                                break;
                            case (int)PointTypeConstants.pttypInt32:
                                sPointType = resources.GetString("STR_DT_INT32");
                                break;
                            case (int)PointTypeConstants.pttypNull:
                                sPointType = resources.GetString("STR_DT_NULL");
                                break;
                            case (int)PointTypeConstants.pttypString:
                                sPointType = resources.GetString("STR_DT_STRING");
                                break;
                            case (int)PointTypeConstants.pttypTimestamp:
                                sPointType = resources.GetString("STR_DT_TIMESTAMP");
                                break;

                            // Point types without their own case, listed here or not, leave the
                            // type cell empty.
                            case (int)PointTypeConstants.pttypInt64:
                            case (int)PointTypeConstants.pttypUnsignedInt16:
                            case (int)PointTypeConstants.pttypUnsignedInt32:
                            case (int)PointTypeConstants.pttypUnsignedInt64:
                            default:
                                break;
                        }
                        string[] row = { nv.Name, sPointType };
                        gridStatistics.Rows.Add(row);
                    }
                    else
                    {
                        string[] row = { nv.Name, nv.Value.ToString() };
                        gridStatistics.Rows.Add(row);
                    }
                }
                labelStatus.Text = resources.GetString("STR_POINT_ATTRIBUTES2");
            }
            catch (Exception x)
            {
                SetError(x.Message);
            }
        }

        /// <summary>
        /// Chooses the clock for a data source: trends and XY plots go to their own overloads,
        /// while other symbols use a PI server named in the source or else the clock of the current
        /// tag's dataset.
        /// </summary>
        IClockSource GetClockSource(Symbol sym, string sDataSource)
        {
            Trend trSym = sym as Trend;
            if (trSym != null)
            {
                return GetClockSource(trSym, sDataSource);
            }

            XYPlot.XYPlot xySym = sym as XYPlot.XYPlot;
            if (xySym != null)
            {
                return GetClockSource(xySym, sDataSource);
            }

            // An empty source returns null before any substring is taken.
            if (sDataSource.Length < 1) //Avoid looping in symbols that are composed of embedded text
                return null;

            if (resources.GetString("STR_SLASH_SLASH") == sDataSource.Substring(0, resources.GetString("STR_SLASH_SLASH").Length))
            {
                // The server name runs from index 2 up to the last STR_SLASH separator; if no
                // server of that name exists the method ends with null without trying the dataset
                // clock.
                String sServerName = sDataSource.Substring(2, sDataSource.LastIndexOf(resources.GetString("STR_SLASH")) - 2);
                Server theSrv = m_pisdk.Servers[sServerName.ToString()];
                if (theSrv != null)
                {
                    return theSrv as IClockSource;
                }
            }
            else
            {
                // PITC 563:  ChartTag channel checks were returning the control clock, 
                // since we were checking for slash slash.
                if (sym is SQCSymbol.SQCSymbol)
                {
                    string name = "";
                    // For an SQC symbol, and only while the first combo entry is selected, the
                    // STR_CHART_TAG prefix is stripped and the rest is checked for a server path
                    // in the same way.
                    if ((comboDataSource.SelectedIndex == 0) &&  // ChartTag name has the same name as the tag
                        sDataSource.Length > resources.GetString("STR_CHART_TAG").Length)
                    {
                        string chartTag = resources.GetString("STR_CHART_TAG");
                        if (chartTag == sDataSource.Substring(0, chartTag.Length))
                        {
                            name = sDataSource.Substring(chartTag.Length);
                        }
                    }
                    if (name != "" &&
                        resources.GetString("STR_SLASH_SLASH") == name.Substring(0, resources.GetString("STR_SLASH_SLASH").Length))
                    {
                        String sServerName = name.Substring(2, name.LastIndexOf(resources.GetString("STR_SLASH")) - 2);
                        Server theSrv = m_pisdk.Servers[sServerName.ToString()];
                        if (theSrv != null)
                        {
                            return theSrv as IClockSource;
                        }
                    }
                }

                // Return host clock source for dataset
                try
                {
                    // This fallback reads the data point of m_tagDetails rather than sym or
                    // sDataSource, so it returns the clock of the currently selected tag, or null
                    // if that fails.
                    return GetDatasetClockSource(GetDataPoint(m_tagDetails));
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return null;
        }

        IClockSource GetClockSource(XYPlot.XYPlot sym, string sDataSource)
        {
            if (sym != null)
            {
                // The first tag whose name or resolved name equals sDataSource, ignoring case,
                // decides the result.
                foreach (XYPlot.XYTag tag in sym.GetDefinition().Tags)
                {
                    if (0 == string.Compare(tag.TagName, sDataSource, true) ||
                         0 == string.Compare(tag.ResolvedTagName, sDataSource, true))
                    {
                        if (resources.GetString("STR_SLASH_SLASH") == sDataSource.Substring(0, resources.GetString("STR_SLASH_SLASH").Length))
                        {
                            String sServerName = sDataSource.Substring(2, sDataSource.LastIndexOf(resources.GetString("STR_SLASH")) - 2);
                            Server theSrv = m_pisdk.Servers[sServerName.ToString()];
                            if (theSrv != null)
                            {
                                return theSrv as IClockSource;
                            }
                            else
                            {
                                // A server path naming an unknown server ends the search with
                                // null; no dataset clock is tried for it.
                                break;
                            }
                        }
                        try
                        {
                            // A data point that is not an IDualDataPoint is passed on as null.
                            return GetDatasetClockSource(tag.DataPoint as IDualDataPoint);
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                }
            }

            return null;
        }

        IClockSource GetClockSource(Trend sym, string sDataSource)
        {
            Server theSrv = null;
            if (sym != null)
            {
                // Traces are numbered from 1, and names are matched case-sensitively, unlike the
                // XY plot overload.
                for (int i = 1; i <= sym.TraceCount; i++)
                {
                    if (sym.GetTagName(i).CompareTo(sDataSource) == 0
                        || sym.GetResolvedTagName(i).CompareTo(sDataSource) == 0)
                    {
                        // The matched trace is made current before sym.DataPoint is read below.
                        sym.CurrentTrace = (short)i;

                        // Save current symbol, and use the trend symbol for ProcessTag (Austin support)
                        Symbol old_symbol = m_tagTool.Symbol;
                        // ProcessTag is run with the tag tool pointed at m_symbol, and the tool's
                        // previous symbol is put back afterwards.
                        m_tagTool.Symbol = m_symbol;

                        // Lookup properties
                        TagDetails tag = this.ProcessTag(sDataSource);

                        // Set symbol back
                        m_tagTool.Symbol = old_symbol;

                        // A PI tag whose server is unnamed or unknown returns nothing here and the
                        // loop goes on to later traces; non-PI tags return the dataset clock of
                        // the current trace.
                        if (tag.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
                        {
                            if (!string.IsNullOrEmpty(tag.PIServerName))
                            {
                                theSrv = m_pisdk.Servers[tag.PIServerName];
                            }
                            if (theSrv != null)
                            {
                                return theSrv as IClockSource;
                            }
                        }
                        else
                        {
                            // Return host clock source for dataset
                            try
                            {
                                return GetDatasetClockSource(sym.DataPoint);
                            }
                            catch (Exception)
                            {
                                return null;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds an editable value collection for dataset tags from the values the symbol already
        /// holds; on error it shows the message and returns null, and the cursor is restored in
        /// every case.
        /// </summary>
        PIValues GetDatasetValues()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                m_bAllowAnnotations = false;
                PIValuesClass values = new PIValuesClass();
                values.ReadOnly = false;

                if (m_symbol == null)
                {
                    throw new Exception("Symbol instance is null.");
                }

                if (m_symbol.Type == (int)EPBSymbolType.pbTrendSymbol)
                {
                    Trend trend = (Trend)m_symbol;
                    // Only the trace whose tag name equals the current tag is read, and the
                    // archive editor's time zone comes from that trace's dataset clock, with any
                    // failure there ignored.
                    for (int i = 1; i <= trend.TraceCount; i++)
                    {
                        if (trend.GetTagName(i) == m_tagDetails.tagName)
                        {
                            trend.CurrentTrace = (short)i;
                            try
                            {
                                SetArchiveEditorTimeZone(m_display.DisplayServerTimeZone, GetDatasetClockSource(trend.DataPoint));
                            }
                            catch (Exception)
                            {
                            }

                            double lastvalueutctime = 0.0;  // AF-only fix
                            for (int j = 1; j <= trend.TraceValuesCount; j++)
                            {
                                PIValue value = trend.GetTracePIValue(j) as PIValue;
                                // A value is skipped when its UTC seconds equal those of the last
                                // inserted value, so times 10, 10, 12 give two values while 10,
                                // 12, 10 keep all three.
                                if (value != null && value.TimeStamp.UTCSeconds != lastvalueutctime)
                                {
                                    values.Insert(value);
                                    lastvalueutctime = value.TimeStamp.UTCSeconds;
                                }
                                // Reaching m_iMaxPts shows the too-many-points message and stops
                                // copying.
                                if (values.Count >= m_iMaxPts)
                                {
                                    errNotSupported.SetError(labelError, String.Format(resources.GetString("STR_TOO_MANY_PTSTOSHOW"), m_iMaxPts));
                                    break;
                                }
                            }
                            //We have Added the values.
                            if (values.Count == 1)
                            {
                                labelStatus.Text = resources.GetString("STR_ROW1OF1");
                            }
                            break;
                        }
                    }
                }
                else if (m_symbol.Type != (int)EPBSymbolType.pbAnalogEventFlash && m_symbol.Type != (int)EPBSymbolType.pbFileSymbol)
                {
                    //Symbol with one tag
                    PIValue value = null;

                    //Find the tag which is displayed on the details
                    if (m_tagDetails.tagName == m_symbol.GetTagName(1))
                    {
                        // The symbol's own value is used only when the current tag is the symbol's
                        // first tag.
                        value = m_symbol.GetPIValue() as PIValue;
                    }

                    // Otherwise, for a multi-state symbol with a positive end time, the value
                    // comes from the multi-state.
                    if (value == null && m_symbol.IsMultiState && m_tagDetails.dEndTime > 0)
                    {
                        //Analyse and get PIValue for Multi state Symbols
                        MultiState ms = m_symbol.GetMultiState();
                        if (ms != null)
                        {
                            value = ms.GetPIValue() as PIValue;
                        }
                    }

                    if (value != null)
                    {
                        values.Insert(value);
                    }

                    // The one-of-one status is set even when no value was inserted.
                    labelStatus.Text = resources.GetString("STR_ROW1OF1");
                    SetArchiveEditorTimeZone(m_display.DisplayServerTimeZone, GetDatasetClockSource(GetDataPoint(m_tagDetails)));
                }
                return values;
            }
            catch (Exception x)
            {
                SetError(x.Message);
                return null;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends one row per value to dgShow, with a formatted timestamp, a value text and
        /// quality icons; an empty collection returns at once.
        /// </summary>
        void AddRows(DataGridView dgShow, PIValues pvColl, string sDataSource)
        {
            this.Cursor = Cursors.WaitCursor;
            if (pvColl.Count < 1)
            {
                return;
            }
            try
            {
                pvColl.Direction = DirectionConstants.dForward;
                Array Values, TimeStamps, Qualities;
                ((IPIValues2)pvColl).GetValueArrays(out Values, out TimeStamps, out Qualities);

                string sFormat = GetNumberFormatString(sDataSource);
                string dataType = GetDataType(sDataSource);
                // The data type chosen for sDataSource decides how each value is turned into text.
                bool bDigital = resources.GetString("STR_DT_DIGITAL") == dataType ? true : false;
                bool bTimeStamp = resources.GetString("STR_DT_TIMESTAMP") == dataType ? true : false;
                DigitalState digval;
                PITime timeval;
                //the clocksource value is constant for a given sDataSource, so it was moved outside the loop
                IClockSource cs = GetClockSource(m_symbol, sDataSource);

                for (int i = 0; i < Values.Length; i++)
                {
                    try
                    {
                        string sValue = "";
                        if (bDigital)
                        {
                            // Digital tags show the state name when the value is a DigitalState
                            // and a rounded number otherwise.
                            digval = Values.GetValue(i) as DigitalState;
                            if (digval != null)
                            {
                                sValue = ((DigitalState)Values.GetValue(i)).Name;
                            }
                            else
                            {
                                sValue = Round(Values.GetValue(i).ToString(), sFormat);
                            }
                        }
                        else if (bTimeStamp)
                        {
                            // Timestamp tags show a PITime as its local date, a double as a time
                            // through the clock source, a DigitalState by its name and anything
                            // else by ToString.
                            timeval = Values.GetValue(i) as PITime;
                            if (timeval != null)
                            {
                                sValue = ((PITime)timeval).LocalDate.ToString();
                            }
                            else
                            {
                                TypeCode typecode = Type.GetTypeCode(Values.GetValue(i).GetType());
                                if (typecode == TypeCode.Double)
                                {
                                    // This is fine since the pi time class doesn't
                                    // have a constructor that can take a double value
                                    sValue = GetTimeStringFromClocksource((double)Values.GetValue(i), cs);
                                }
                                else
                                {
                                    digval = Values.GetValue(i) as DigitalState;
                                    if (digval != null)
                                    {
                                        sValue = digval.Name;
                                    }
                                    else
                                    {
                                        sValue = Values.GetValue(i).ToString();
                                    }
                                }
                            }
                        }
                        else if (((int)Qualities.GetValue(i) & 0x80000000L) != 0x80000000L)
                        {
                            //We identify whether the value is digital states by its qualities
                            sValue = Round(Values.GetValue(i).ToString(), sFormat);
                        }
                        else
                        {
                            digval = Values.GetValue(i) as DigitalState;
                            if (digval != null)
                            {
                                sValue = ((DigitalState)Values.GetValue(i)).Name;
                            }
                            else
                            {
                                sValue = Round(Values.GetValue(i).ToString(), sFormat);
                            }
                        }
                        // The timestamp cell is formatted through the same clock source as the
                        // values, so grid times match that source's time zone.
                        string[] cells = new string[]{
						//To correct the time formats and in the Archive editor
							GetTimeStringFromClocksource((double)TimeStamps.GetValue(i), cs), sValue
					};

                        int index = dgShow.Rows.Add((string[])cells);

                        //Represent [Qualities Symbols]
                        if (Qualities.GetValue(i) != null && dgShow.Rows[index].Cells.Count >= 5)
                        {
                            if (((int)Qualities.GetValue(i) & (int)PISDK.pdDataQuality.pdDataQualityQuestionable)
                                == (int)PISDK.pdDataQuality.pdDataQualityQuestionable)
                            {
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minQColumn]).ValueIsIcon = false;
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minQColumn]).Value = m_icoQ;
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minQColumn]).ToolTipText = resources.GetString("STR_QUESTIONABLE");
                            }
                            if (((int)Qualities.GetValue(i) & (int)PISDK.pdDataQuality.pdDataQualitySubstituted)
                                == (int)PISDK.pdDataQuality.pdDataQualitySubstituted)
                            {
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minSubstituted]).ValueIsIcon = false;
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minSubstituted]).Value = m_icoS;
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minSubstituted]).ToolTipText = resources.GetString("STR_SUBSTITUTED");
                            }
                            if (((int)Qualities.GetValue(i) & (int)PISDK.pdDataQuality.pdDataQualityAnnotated)
                                == (int)PISDK.pdDataQuality.pdDataQualityAnnotated)
                            {
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minAnnotated]).ValueIsIcon = false;
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minAnnotated]).Value = m_icoA;
                                ((DataGridViewImageCell)dgShow.Rows[index].Cells[(int)ColumnPositions.minAnnotated]).ToolTipText = resources.GetString("STR_ANNOTATED");
                            }
                        }

                        // The cap counts every row in the grid, including rows added before this
                        // call, such as the data-source heading rows from PopulateGrid.
                        if (dgShow.Rows.Count >= m_iMaxPts)
                        {
                            errNotSupported.SetError(labelError, String.Format(resources.GetString("STR_TOO_MANY_PTSTOSHOW"), m_iMaxPts));
                            break;
                        }
                    }
                    catch (Exception x)
                    {
                        // A failure on one value shows its message beside labelError and moves on
                        // to the next value.
                        errNotSupported.SetError(labelError, x.Message);
                        continue;
                    }
                }
            }
            catch (Exception x)
            {
                SetError(x.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Adds a heading row for the data source to gridShowAll and then its values; the heading
        /// is added even when there are no values.
        /// </summary>
        void PopulateGrid(string sDataSource, PIValues pvColl)
        {
            try
            {
                string sDs = sDataSource;
                // Names longer than 25 characters are cut to their first 25 and followed by "...",
                // so a 30-character name shows 25 characters and the dots.
                if (sDs.Length > 25)
                {
                    sDs = sDs.Substring(0, 25);
                    sDs += "...";
                }
                string[] row = new string[] { sDs };
                gridShowAll.Rows.Add(row);

                if (pvColl == null || pvColl.Count < 1)
                {
                    return;
                }

                string sXtag = resources.GetString("STR_XTAG").ToLower();
                // The STR_XTAG prefix is removed, ignoring case, so that the format, type and
                // clock lookups in AddRows use the bare tag name.
                if (sDataSource.Length > sXtag.Length && sDataSource.Substring(0, sXtag.Length).ToLower() == sXtag)
                {
                    sDataSource = sDataSource.Substring(sXtag.Length);
                }
                AddRows(gridShowAll, pvColl, sDataSource);
            }
            catch (Exception x)
            {
                SetError(x.Message);
            }
        }

        /// <summary>
        /// Switches the pane to the show-all view: the archive editor loses its handlers and its
        /// data, the grid is cleared, and the content is filled according to the symbol type.
        /// </summary>
        void ShowAll()
        {
            m_bShowAll = true;
            piArchiveEditor1.rowSelectEvent -= piArchiveEditor1_rowSelectEvent;
            piArchiveEditor1.dataRetrievedEvent -= piArchiveEditor1_dataRetrievedEvent;
            piArchiveEditor1.errorEvent -= piArchiveEditor1_errorEvent;
            // Updates are suppressed while the editor's collection is set to null and are switched
            // back on afterwards.
            piArchiveEditor1.SuppressUpdates = true;
            piArchiveEditor1.PIValuesCollection = null;
            piArchiveEditor1.SuppressUpdates = false;

            gridShowAll.Visible = true;
            gridShowAll.Rows.Clear();

            m_comboDataSourceIndex = 0;
            switch (m_tagDetails.symbol.Type)
            {
                case (int)EPBSymbolType.pbSQCSymbol:
                    ShowAllSQC();
                    break;
                case (int)EPBSymbolType.pbXYPlot:
                    ShowAllXYPlot();
                    break;
                default:
                    // Because && binds tighter than ||, this reads as a PI tag that is either not
                    // an AF dataset or an AF dataset with a simple configuration string.
                    if (m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag && !m_tagDetails.isAFDataset || m_tagDetails.isAFDataset && m_tagDetails.isSimpleAFConfigString && m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
                    {
                        // Without a resolved name only the list name is shown as a row; otherwise
                        // the archive editor loads the tag by name and time range, which attaches
                        // its handlers again.
                        if (String.IsNullOrEmpty(m_tagDetails.resolvedTagName))
                        {
                            gridShowAll.Rows.Add(new string[] { m_tagDetails.listTagName });
                            ShowAllOther(false);
                        }
                        else
                        {
                            ArchiveEditorSetTag(m_tagDetails.resolvedTagName, m_tagDetails.dStartTime, m_tagDetails.dEndTime);
                        }
                    }
                    else
                    {
                        // All other sources take the values held by the symbol and show them in
                        // the grid under the tag name.
                        PIValues values = GetDatasetValues();
                        PopulateGrid(m_tagDetails.tagName, values);
                        ShowAllOther(false);
                    }
                    break;
            }
        }
    }
}
