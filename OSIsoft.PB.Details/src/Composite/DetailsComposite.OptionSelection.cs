/*
 * Rebuilds the details pane whenever the user picks a different option (raw data, statistics, plot
 * data, control limits or point attributes) for the symbol currently loaded into m_symbol and
 * m_display. The selection handler first resets the buttons, error provider, archive and
 * annotation editors, and hides every result grid. It then branches three ways on the symbol type:
 * SQC charts, XY plots, and all other symbols. Each branch fills one grid or hands values to the
 * archive editor, and sets m_bAllowAnnotations and m_bDataRetrieved for the rest of the control to
 * read. The remaining helpers format SQC statistics, fetch a symbol's data point, set the archive
 * editor's time zone, and handle the Refresh and Help buttons.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.DockWindowSupport;
using PB.Details.Properties;
using PISDK;
using PISDKCommon;
using PITimeServer;
using PBObjLib;
using PBSymLib;
using SQCSymbol;
using OSIsoft.PISDK.Controls;
namespace PB.Details.Composite
{

    public partial class DetailsComposite : AddInDockWindowControl, EDisplay, EApplication
	{
        /// <summary>
        /// Runs on every change of comboOption and redraws the pane for the chosen option. It
        /// depends on m_symbol, m_display, m_datasource and m_tagDetails having been filled in for
        /// the selected symbol before this runs. Paths that return early or throw skip the final
        /// step that records the option as the default.
        /// </summary>
        private void comboOption_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no symbol or no display there is nothing to show, so the controls keep whatever
            // state they had before.
            if (m_symbol == null || m_display == null)
                return;

            // Re-enables the option list and the toolbar buttons, so a previous option that
            // disabled them does not carry over to this one.
            comboOption.Enabled = true;
            buttonRefresh.Enabled = true;
            buttonCopy.Enabled = true;
            buttonSave.Enabled = true;
            buttonPrint.Enabled = true;
            // Clears any error icon and status text left by the previous option before the new
            // option can set its own.
            errNotSupported.Clear();
            labelStatus.Text = "";

            // Detaches the three archive editor handlers so that resetting the editor below does
            // not call back into this class. Removing a handler that is not attached does nothing,
            // so these lines are harmless on the first selection.
            piArchiveEditor1.rowSelectEvent -= new OSIsoft.PISDK.Controls.RowSelectedEventHandler(piArchiveEditor1_rowSelectEvent);
            piArchiveEditor1.dataRetrievedEvent -= new OSIsoft.PISDK.Controls.DataRetrievalCompleteHandler(piArchiveEditor1_dataRetrievedEvent);
            piArchiveEditor1.errorEvent -= new OSIsoft.PISDK.Controls.ErrEventHandler(piArchiveEditor1_errorEvent);

            //reset the archive editor, refresh() and suppressedupdates() not working
            piArchiveEditor1.Enabled = false;
            piArchiveEditor1.Enabled = true;

            // Dropping the values collection between the two enable toggles leaves the editor with
            // no data from the previous option.
            piArchiveEditor1.PIValuesCollection = null;

            piArchiveEditor1.Enabled = false;
            piArchiveEditor1.Enabled = true;
            // Annotations start disabled and both flags start false. Only the branches that load a
            // PI tag into the archive editor turn annotations back on.
            piAnnotationEditor1.Enabled = false;
            m_bDataRetrieved = false;
            m_bAllowAnnotations = false;

            // All six result grids are hidden, so each branch shows only the grid it fills.
            gridStatistics.Visible = false;
            gridShowAll.Visible = false;
            gridSQCControlLimit.Visible = false;
            gridSqcControlLimits.Visible = false;
            gridSqcPlotData.Visible = false;
            gridSqcStatistics.Visible = false;

            // Dispatches on the numeric symbol type. SQC charts and XY plots have their own data
            // models. Every other type goes through the generic tag path in the default case.
            switch (m_symbol.Type)
            {
                //SQC Chart symbol
                case (int)Symbols.SQC:
                    // The SQC definition is read once here and used by both SQC sub-branches: it
                    // gives the chart tag's number format and, later, the calculation basis and
                    // the custom limits.
                    SQCSymbolDefinition sqcCalc = (m_symbol as SQCSymbol.IDualPISQCSymbol).GetDefinition();
                    string numberFormatChartTag = GetNumberFormatString((sqcCalc as SQCSymbol.IDualPISQCSymbolDefinition).ChartTag);
                    // limitFormats is indexed by SQCSymbol.LimitEnum, so each of USL, UCL, CL, LCL
                    // and LSL is rounded with its own format.
                    string[] limitFormats = GetLimitFormats(numberFormatChartTag);
                    // A data source that starts with the chart-tag resource text means the chart
                    // tag itself is selected. Any other data source is one of the control-limit
                    // entries, which the else branch further down handles.
                    if (m_datasource.StartsWith(resources.GetString("STR_CHART_TAG")))
                    {
                        if (comboOption.Text == resources.GetString("STR_RAW_DATA"))
                        {
                            // Raw data for the chart tag is shown under the tag name already
                            // resolved in m_tagDetails.
                            string rawDataTag = m_tagDetails.resolvedTagName;

                            //check to see if raw data option needs access to archive editor (if the last selected data is not Raw Data, need to load the archive editor)
                            if (m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
                            {
                                // Receive the six out values of GetCalculationBasis. Only the
                                // filter algorithm is examined here.
                                object iOverflowState;
                                object dSDTOverflow;
                                object dCBDivisor;
                                int iFilterAlgorithm;
                                int iSampleType;
                                int iSampleInterval;
                                try
                                {
                                    (sqcCalc as SQCSymbol.IDualPISQCSymbolDefinition).GetCalculationBasis(out iFilterAlgorithm, out iSampleInterval, out iSampleType, out iOverflowState, out dSDTOverflow, out dCBDivisor);
                                    // The archive editor and annotation editor are bound to the
                                    // tag, and annotations allowed, only when the filter algorithm
                                    // is 0. For any other value the editor still receives the raw
                                    // points below, but without a bound tag.
                                    if (iFilterAlgorithm == 0)
                                    {
                                        // SuppressUpdates is held true while both editors get the
                                        // same tag, then released. This keeps the archive editor
                                        // and annotation editor pointing at one tag.
                                        piArchiveEditor1.SuppressUpdates = true;
                                        piArchiveEditor1.PITag = rawDataTag;
                                        piAnnotationEditor1.PITag = rawDataTag;

                                        piArchiveEditor1.SuppressUpdates = false;
                                        m_bAllowAnnotations = true;
                                    }
                                }
                                catch
                                {
                                    // Any failure while reading the calculation basis or binding
                                    // the tag leaves annotations off, but the raw points are still
                                    // passed to the editor.
                                    m_bAllowAnnotations = false;
                                }
                            }

                            // The SQC symbol's raw data points are shown in the display server's
                            // time zone, formatted with the raw tag's own number format.
                            ArchiveEditorSetValues((m_symbol as SQCSymbol.IDualPISQCSymbol).RawDataPts, (m_display as IDualDisplay).DisplayServerTimeZone, rawDataTag, GetNumberFormatString(rawDataTag));
                        }

                        else if (comboOption.Text == resources.GetString("STR_STATISTICS"))
                        {
                            // Statistics are computed values, not archive events, so annotations
                            // are disabled.
                            m_bAllowAnnotations = false;
                            piAnnotationEditor1.Enabled = false;

                            gridStatistics.Columns[0].HeaderText = resources.GetString("STR_STATISTICS");
                            gridSqcStatistics.Visible = true;
                            // Rows are cleared before refilling, so switching back to this option
                            // does not duplicate the list.
                            gridSqcStatistics.Rows.Clear();

                            //Get PISQCSymbol statistics
                            SQCSymbol.SQCSymbol pisqc = (SQCSymbol.SQCSymbol)m_symbol;
                            // Adds eight rows in a fixed order: mean, median, mode, standard
                            // deviation, Cpk, max, min and sigma. Each value goes through
                            // FormatSQCStatString with the chart tag's number format, so a value
                            // the symbol marks as unavailable shows as NA instead of a number.
                            string[] row = { resources.GetString("STR_MEAN"), FormatSQCStatString(pisqc.Mean, numberFormatChartTag) };
                            gridSqcStatistics.Rows.Add(row);
                            row = new string[] { resources.GetString("STR_MEDIAN"), FormatSQCStatString(pisqc.Median, numberFormatChartTag) };
                            gridSqcStatistics.Rows.Add(row);
                            row = new string[] { resources.GetString("STR_MODE"), FormatSQCStatString(pisqc.Mode, numberFormatChartTag) };
                            gridSqcStatistics.Rows.Add(row);
                            row = new string[] { resources.GetString("STR_STDDEV"), FormatSQCStatString(pisqc.STDEV, numberFormatChartTag) };
                            gridSqcStatistics.Rows.Add(row);
                            row = new string[] { resources.GetString("STR_CPK"), FormatSQCStatString(pisqc.Cpk, numberFormatChartTag) };
                            gridSqcStatistics.Rows.Add(row);
                            row = new string[] { resources.GetString("STR_MAX"), FormatSQCStatString(pisqc.Max, numberFormatChartTag) };
                            gridSqcStatistics.Rows.Add(row);
                            row = new string[] { resources.GetString("STR_MIN"), FormatSQCStatString(pisqc.Min, numberFormatChartTag) };
                            gridSqcStatistics.Rows.Add(row);
                            row = new string[] { resources.GetString("STR_SIGMA"), FormatSQCStatString(pisqc.Sigma, numberFormatChartTag) };
                            gridSqcStatistics.Rows.Add(row);

                            labelStatus.Text = resources.GetString("STR_STATISTICS2");
                            // Marks the pane as holding data even though nothing was read from the
                            // archive.
                            m_bDataRetrieved = true;
                        }

                        else if (comboOption.Text == resources.GetString("STR_PLOT_DATA"))
                        {
                            m_bAllowAnnotations = false;
                            piAnnotationEditor1.Enabled = false;

                            gridSqcPlotData.Visible = true;
                            gridSqcPlotData.Rows.Clear();
                            try
                            {
                                //Get PISQCSymbol Plot Data
                                SQCSymbol.SQCSymbol pisqc = (SQCSymbol.SQCSymbol)m_symbol;
                                SQCSymbolDefinition sqcDef = pisqc.GetDefinition();
                                // The plotted points and the five limit series are read as
                                // separate collections and lined up by position. Row i combines
                                // the i-th entry of each collection.
                                PIValues dataPts = pisqc.PlotDataPts;
                                PIValues uslDataPts = pisqc.USLs;
                                PIValues uclDataPts = pisqc.UCLs;
                                PIValues clDataPts = pisqc.CLs;
                                PIValues lclDataPts = pisqc.LCLs;
                                PIValues lslDataPts = pisqc.LSLs;
                                PIValues alarmPts = pisqc.Alarms;
                                // The clock source gives the time zone used to format each plotted
                                // point's timestamp.
                                IClockSource clockSource = GetClockSource(m_symbol, sqcDef.ChartTag);

                                // PIValues collections are 1-based, so the loop runs from 1
                                // through Count. The limit and alarm collections are indexed with
                                // the same i. If any of them is shorter, the resulting exception
                                // ends the loop, goes to SetError, and leaves the rows added so
                                // far in the grid.
                                for (int i = 1; i <= dataPts.Count; i++)
                                {
                                    int iAlarm = -1;
                                    // An alarm value equal to the NA resource text becomes -1,
                                    // which maps to m_sqcNoAlarm. Any other value is parsed as an
                                    // integer and used as an index into m_sqcAlarmTypes; for
                                    // example, an alarm value of 2 shows m_sqcAlarmTypes[2].
                                    if (alarmPts[i].Value.ToString() != resources.GetString("STR_NA"))
                                    {
                                        iAlarm = int.Parse(alarmPts[i].Value.ToString());
                                    }
                                    string[] row = { GetTimeStringFromClocksource(dataPts[i].TimeStamp.UTCSeconds, clockSource),
                                                     Round(dataPts[i].Value.ToString(), numberFormatChartTag),
                                                     Round(uslDataPts[i].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcUSL]),
                                                     Round(uclDataPts[i].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcUCL]),
                                                     Round(clDataPts[i].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcCL]),
                                                     Round(lclDataPts[i].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcLCL]),
                                                     Round(lslDataPts[i].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcLSL]),
                                                     (iAlarm == -1 ? m_sqcNoAlarm : m_sqcAlarmTypes[iAlarm])
                                                   };

                                    gridSqcPlotData.Rows.Add(row);

                                    // The check runs after the row is added, so with m_iMaxPts at
                                    // 500 the grid stops at exactly 500 rows and the error icon on
                                    // labelError reports the limit.
                                    if (gridSqcPlotData.Rows.Count >= m_iMaxPts) //limiting number of points
                                    {
                                        errNotSupported.SetError(labelError, string.Format(resources.GetString("STR_TOO_MANY_PTSTOSHOW"), m_iMaxPts));
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                SetError(ex.Message);
                            }
                            // The status text and m_bDataRetrieved are set even when an exception
                            // was caught, so a partial grid still counts as retrieved.
                            labelStatus.Text = resources.GetString("STR_PLOT_DATA2");
                            m_bDataRetrieved = true;
                        }

                        else if (comboOption.Text == resources.GetString("STR_CONTROL_LIMITS"))
                        {
                            //no annotation on SQC chart tag
                            m_bAllowAnnotations = false;
                            piAnnotationEditor1.Enabled = false;

                            gridSqcControlLimits.Visible = true;
                            // Every limit row comes from the same symbol, so a fresh clear
                            // prevents stale limits from a previous selection.
                            gridSqcControlLimits.Rows.Clear();
                            try
                            {
                                //Get PISQCSymbol Control Limits
                                SQCSymbol.SQCSymbol sqc = (SQCSymbol.SQCSymbol)m_symbol;
                                PIValues uslDataPts = sqc.USLs;
                                PIValues uclDataPts = sqc.UCLs;
                                PIValues clDataPts = sqc.CLs;
                                PIValues lclDataPts = sqc.LCLs;
                                PIValues lslDataPts = sqc.LSLs;

                                // For each limit only the last entry of its collection is shown.
                                // With five USL entries, uslDataPts[5] is used. An empty
                                // collection adds no row for that limit.
                                if (uslDataPts.Count > 0)
                                {
                                    string[] row = { resources.GetString("STR_USL2"),
                                                      Round(uslDataPts[uslDataPts.Count].Value.ToString(),limitFormats[(int)SQCSymbol.LimitEnum.sqcUSL])
                                                    };
                                    gridSqcControlLimits.Rows.Add(row);
                                }

                                if (uclDataPts.Count > 0)
                                {
                                    string[] row = { resources.GetString("STR_UCL2"),
                                                      Round(uclDataPts[uclDataPts.Count].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcUCL])
                                                    };
                                    gridSqcControlLimits.Rows.Add(row);
                                }

                                if (clDataPts.Count > 0)
                                {
                                    string[] row = { resources.GetString("STR_CL2"),
                                                      Round(clDataPts[clDataPts.Count].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcCL])
                                                    };
                                    gridSqcControlLimits.Rows.Add(row);
                                }

                                if (lclDataPts.Count > 0)
                                {
                                    string[] row = { resources.GetString("STR_LCL2"),
                                                      Round(lclDataPts[lclDataPts.Count].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcLCL])
                                                    };
                                    gridSqcControlLimits.Rows.Add(row);
                                }

                                if (lslDataPts.Count > 0)
                                {
                                    string[] row = { resources.GetString("STR_LSL2"),
                                                      Round(lslDataPts[lslDataPts.Count].Value.ToString(), limitFormats[(int)SQCSymbol.LimitEnum.sqcLSL])
                                                    };
                                    gridSqcControlLimits.Rows.Add(row);
                                }
                            }
                            catch (Exception ex)
                            {
                                SetError(ex.Message);
                            }

                            // As with plot data, the status text and retrieved flag are set
                            // whether or not a limit series threw.
                            labelStatus.Text = resources.GetString("STR_CONTROL_LIMITS2");
                            m_bDataRetrieved = true;
                        }

                        //Point Attributes
                        else if (comboOption.Text == resources.GetString("STR_POINT_ATTRIBUTES"))
                        {
                            ShowPointAttributes();
                        }
                    }
                    //attribute of sqc symbol
                    //show all is grayed out
                    else
                    {
                        // A limit entry of an SQC chart offers only raw data and point attributes.
                        // Its raw data is shown in a grid, and annotations are always disabled.
                        if (comboOption.Text == resources.GetString("STR_RAW_DATA"))
                        {
                            m_bAllowAnnotations = false;
                            piAnnotationEditor1.Enabled = false;

                            //Get control limits             
                            gridSQCControlLimit.Visible = true;
                            gridSQCControlLimit.Rows.Clear();

                            //Get PISQCSymbol 
                            SQCSymbol.SQCSymbol sqc = (SQCSymbol.SQCSymbol)m_symbol;
                            PIValues pivValues = null;

                            // m_sqcControlLimitSelection maps the selected data source entry to a
                            // limit number from 0 to 4 in the order USL, UCL, CL, LCL, LSL. The
                            // number picks both the PIValues collection and the label suffix.
                            int limit = (int)m_sqcControlLimitSelection[comboDataSource.SelectedItem];
                            string labelText = resources.GetString("STR_CONTROL_LIMIT");
                            // controlLimitTag defaults to the whole data source text. Each case
                            // below cuts off as many leading characters as its limit's prefix
                            // resource holds, leaving the text that follows the prefix. For a
                            // limit number outside 0 to 4 no case matches, pivValues stays null
                            // and the tag keeps the full text.
                            string controlLimitTag = m_datasource;

                            switch (limit)
                            {
                                case 0:
                                    pivValues = sqc.USLs;
                                    labelText += resources.GetString("STR_SPACE_USL");
                                    controlLimitTag = m_datasource.Substring(resources.GetString("STR_SQCUSL").Length);
                                    break;
                                case 1:
                                    pivValues = sqc.UCLs;
                                    labelText += resources.GetString("STR_SPACE_UCL");
                                    controlLimitTag = m_datasource.Substring(resources.GetString("STR_SQCUCL").Length);
                                    break;
                                case 2:
                                    pivValues = sqc.CLs;
                                    labelText += resources.GetString("STR_SPACE_CL");
                                    controlLimitTag = m_datasource.Substring(resources.GetString("STR_SQCCL").Length);
                                    break;
                                case 3:
                                    pivValues = sqc.LCLs;
                                    labelText += resources.GetString("STR_SPACE_LCL");
                                    controlLimitTag = m_datasource.Substring(resources.GetString("STR_SQCLCL").Length);
                                    break;
                                case 4:
                                    pivValues = sqc.LSLs;
                                    labelText += resources.GetString("STR_SPACE_LSL");
                                    controlLimitTag = m_datasource.Substring(resources.GetString("STR_SQCLSL").Length);
                                    break;
                            }

                            //try to query for custom chart static tag from chart tag
                            int iCustomType;
                            object vCustomValue;
                            // Queries the SQC definition for a custom setting on the same limit
                            // number. The out type decides whether a single static value or the
                            // limit's time series is shown.
                            sqcCalc.GetLimit((LimitEnum)limit, out iCustomType, out vCustomValue);
                            if (vCustomValue == null)
                            {
                                // A missing custom value means the symbol has no usable definition
                                // for this limit. The exception text names the symbol and leaves
                                // this handler at that point.
                                throw new Exception(resources.GetString("STR_ERROR_NOSQCDEF") + sqc.Name);
                            }

                            // When the limit reports the default-tag type, a single row is shown:
                            // NA in place of a timestamp, and the static value rounded with the
                            // number format stored in m_tagDetails.
                            if (iCustomType == (int)LimitErrors.LIMIT_ERROR_DEFAULTTAG)
                            {
                                string[] row = {resources.GetString("STR_NA"),
                                                 Round(vCustomValue.ToString(), m_tagDetails.numberFormat)};
                                gridSQCControlLimit.Rows.Add(row);
                            }

                            else // show PIValues in archive editor provide PIValues in AFDataset or SDK
                            {
                                // Otherwise every entry of the chosen limit series is added to the
                                // grid under the stripped limit tag name.
                                AddRows(gridSQCControlLimit, pivValues, controlLimitTag);
                            }

                            m_bDataRetrieved = true;
                            labelStatus.Text = labelText;

                        }

                        //Point Attributes
                        else if (comboOption.Text == resources.GetString("STR_POINT_ATTRIBUTES"))
                        {
                            ShowPointAttributes();
                        }
                    }
                    break;

                //XY Plots
                case (int)Symbols.XYPlot:
                    // The XY definition holds the configured tags, and the plot holds the computed
                    // pairs. The branches below use the tags to find the selected series and the
                    // pairs to gather its values.
                    XYPlot.XYPlot xyplot = (XYPlot.XYPlot)m_symbol;
                    //Get Calculation Basis for sample type
                    XYPlot.XYDefinition cvcalc = xyplot.GetDefinition();
                    XYPlot.XYTags tags = cvcalc.Tags;
                    XYPlot.XYPairs pairs = xyplot.Pairs;

                    //--- AddIn selected an attribute on a tag
                    if (comboDataSource.Text == resources.GetString("STR_SHOW_ALL"))
                    {
                        m_bAllowAnnotations = false;
                        ShowAll();
                    }

                    else if (comboOption.Text == resources.GetString("STR_RAW_DATA"))
                    {
                        // A plot with a single tag shows no raw data here. Annotations are turned
                        // off and m_bDataRetrieved stays false.
                        if (tags.Count == 1)
                        {
                            m_bAllowAnnotations = false;
                            piAnnotationEditor1.Enabled = false;
                        }
                        else if (pairs.Count > 0)
                        {
                            XYPlot.XYTag xyTag = null;
                            string tagName = m_tagDetails.tagName;
                            // Whether the selected series is an X or a Y series is inferred from
                            // the list entry's name: a name starting with the X-tag resource text,
                            // ignoring case, is treated as an X tag.
                            string sxTag = resources.GetString("STR_XTAG").ToLower();
                            bool isXTag = false;
                            string listTagName = m_tagDetails.listTagName.ToLower();
                            if (listTagName.StartsWith(sxTag)) { isXTag = true; }
                            // Find the specific XY pair 
                            foreach (XYPlot.XYTag xyt in tags)
                            {
                                // A tag matches only when its name matches, ignoring case, and it
                                // is on the same axis. This tells apart the same tag used as both
                                // X and Y.
                                if (xyt.TagName.ToLower() == tagName.ToLower() && xyt.IsXTag == isXTag)
                                {
                                    xyTag = xyt;
                                    break;
                                }
                                // Each tag that does not match is released. The matched tag is
                                // kept because it is used after the loop.
                                Interop.ReleaseCOM(xyt);
                            }

                            if (xyTag != null)
                            {
                                //loading the archive editor from an ~XSelccted in a Dark or Clear Display
                                if (m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
                                {
                                    //special handling for XY Raw Data to load the Archive Editor
                                    if (xyTag.RetrievalMethod == XYPlot.pbRetrievalMethod.pbRMInterpolatedValues ||
                                        xyTag.RetrievalMethod == XYPlot.pbRetrievalMethod.pbRetrievalMethodSummaryAdvanced ||
                                        xyTag.RetrievalMethod == XYPlot.pbRetrievalMethod.pbRetrievalMethodSummaryCurrent ||
                                        xyTag.RetrievalMethod == XYPlot.pbRetrievalMethod.pbRetrievalMethodSummaryFuture)
                                    {
                                        try
                                        {
                                            //need to set archive editor for XYPlot tags to default / overwrite per XYPlot tag
                                            piArchiveEditor1.SuppressUpdates = true;
                                            piArchiveEditor1.PITag = tagName;
                                            piAnnotationEditor1.PITag = tagName;
                                            piArchiveEditor1.SuppressUpdates = false;

                                            m_bAllowAnnotations = true;
                                        }
                                        catch
                                        {
                                            m_bAllowAnnotations = false;
                                        }
                                    }
                                    else
                                    {
                                        m_bAllowAnnotations = false;
                                    }
                                }
                                else
                                {
                                    m_bAllowAnnotations = false;
                                }

                                // Build PIValues used for the Archive Editor
                                PIValuesClass pivData = new PIValuesClass();
                                pivData.ReadOnly = false;
                                // For a Y series, values are taken from each pair whose YTag
                                // matches the tag name exactly, including case. An X series is
                                // copied as a whole by CopyXYPlotData.
                                if (!xyTag.IsXTag)
                                {
                                    for (int j = 1; j <= pairs.Count; j++)
                                    {
                                        try
                                        {
                                            if (xyTag.TagName == pairs[j].YTag)
                                            {
                                                PIValue value = pairs[j].YValue;
                                                // Pairs with no Y value are skipped. Each added
                                                // value keeps its timestamp and attributes so the
                                                // editor can show status flags.
                                                if (value != null)
                                                {
                                                    pivData.Add(value.TimeStamp, value.Value, value.ValueAttributes);
                                                    // Reaching m_iMaxPts values stops collecting and
                                                    // shows the limit message, the same cap used for the
                                                    // SQC plot data grid.
                                                    if (pivData.Count >= m_iMaxPts) //limiting number of points
                                                    {
                                                        errNotSupported.SetError(labelError, string.Format(resources.GetString("STR_TOO_MANY_PTSTOSHOW"), m_iMaxPts));
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        catch (System.Runtime.InteropServices.COMException)
                                        {
                                            //ignore web service error calling xypair.yvalue: 
                                            //FailNoDataExists: There is no data matching the specified criteria
                                        }
                                        catch (Exception ex)
                                        {
                                            // Any other exception is shown on labelError, and the
                                            // loop moves on to the next pair, so one bad pair does
                                            // not end collection.
                                            errNotSupported.SetError(labelError, ex.Message);
                                        }
                                    }
                                }
                                else
                                {
                                    pivData = CopyXYPlotData(xyplot, pivData);
                                }

                                // If no tag matched, this call is never reached and the archive
                                // editor stays empty.
                                ArchiveEditorSetValues(pivData, (m_display as IDualDisplay).DisplayServerTimeZone, tagName, GetNumberFormatString(tagName));
                            }
                        }
                        else
                        {
                            // A plot with several tags but no pairs has nothing to show, yet it
                            // counts as retrieved.
                            m_bDataRetrieved = true;
                        }
                    }

                    // Statistics
                    else if (comboOption.Text == resources.GetString("STR_STATISTICS"))
                    {
                        m_bAllowAnnotations = false;
                        piAnnotationEditor1.Enabled = false;

                        gridStatistics.Columns[0].HeaderText = resources.GetString("STR_STATISTICS");
                        gridStatistics.Visible = true;
                        gridStatistics.Rows.Clear();
                        // The third column is hidden for XY statistics because only name and value
                        // columns are filled here.
                        gridStatistics.Columns[2].Visible = false;

                        XYPlot.XYStats cvstats = xyplot.Stats;
                        // Walks the plot's statistics in tag order and stops at the first series
                        // whose tag matches both name and axis. If none matches, the grid stays
                        // empty and m_bDataRetrieved stays false, though the status text is still
                        // set.
                        for (int i = 1; i <= tags.Count; i++)
                        {
                            // Find correct XY series
                            XYPlot.XYStat stat = cvstats[i];
                            XYPlot.XYTag tag = stat.XYTag;

                            bool bIsXTag = false;
                            string tagName = m_tagDetails.tagName.ToLower();
                            string sxTag = resources.GetString("STR_XTAG").ToLower();
                            string listTagName = m_tagDetails.listTagName.ToLower();
                            if (listTagName.StartsWith(sxTag)) { bIsXTag = true; }
                            if (tag.TagName.ToLower() == tagName && tag.IsXTag == bIsXTag)  //#178522 multiple tags with same name and crossing boundary - the first name encountered only
                            {
                                string[] mean = { resources.GetString("STR_MEAN"), stat.Mean };
                                gridStatistics.Rows.Add(mean);
                                string[] stdv = { resources.GetString("STR_STDDEV"), stat.StdDev };
                                gridStatistics.Rows.Add(stdv);
                                string[] covar = { resources.GetString("STR_CORRELATION_COEF"), stat.CorrelationCoefficient };
                                gridStatistics.Rows.Add(covar);
                                // Slope and offset share one row, joined by a slash, for example
                                // "1.5/0.2".
                                string[] line = { resources.GetString("STR_SLOPE_OFFSET"), stat.Slope + "/" + stat.Offset };
                                gridStatistics.Rows.Add(line);

                                m_bDataRetrieved = true;
                                break;
                            }
                        }
                        labelStatus.Text = resources.GetString("STR_STATISTICS2");
                    }

                    else if (comboOption.Text == resources.GetString("STR_POINT_ATTRIBUTES"))
                    {
                        ShowPointAttributes();
                    }

                    break;

                default:
                    //Show All
                    if (comboDataSource.Text == resources.GetString("STR_SHOW_ALL"))
                    {
                        m_bAllowAnnotations = false;
                        ShowAll();
                    }

                    //---------------------------------
                    // Raw Data
                    //---------------------------------
                    else if (comboOption.Text == resources.GetString("STR_RAW_DATA"))
                    {
                        //allow annotation only when we are in archive mode and it is not dataset
                        if (m_tagDetails.tagInfoType == PBObjLib.pbTagInfoType.pbPITag)
                        {
                            //can't add annotations to Last Snapshot (current time) or AF datasets
                            //we can't add annotations to the dataset if we don't know which column is the timestamp (if the dataset is PI tags)
                            if (!m_tagDetails.isAFDataset)
                            {
                                // Annotations are allowed for any PI tag that is not an AF
                                // dataset. This is set before the range check below, so the flag
                                // stays true even if that check returns early.
                                m_bAllowAnnotations = true;
                            }

                            if (string.IsNullOrEmpty(m_tagDetails.resolvedTagName) || m_tagDetails.dStartTime < 0 || m_tagDetails.dEndTime < 0)
                            {
                                // An empty resolved name or a negative start or end time leaves
                                // the editor empty. This return also skips recording the option as
                                // the default at the end of the handler.
                                return;
                            }
                            ArchiveEditorSetTag(m_tagDetails.resolvedTagName, m_tagDetails.dStartTime, m_tagDetails.dEndTime);
                        }
                        else //direct, snapshot, event, annotation, shape
                        {
                            m_bAllowAnnotations = false;
                            // Dataset, snapshot and other non-archive sources come from
                            // GetDatasetValues and are shown read for display only, with
                            // annotations off.
                            ArchiveEditorSetValues(GetDatasetValues(), (m_display as IDualDisplay).DisplayServerTimeZone, m_tagDetails.tagName, GetNumberFormatString(m_tagDetails.tagName));
                        }
                    }

                    //---------------------------------
                    // Statistics
                    //---------------------------------
                    else if (comboOption.Text == resources.GetString("STR_STATISTICS"))
                    {
                        //statistics not valid for multistate, display, or group symbols
                        string resolvedTagName = m_tagDetails.resolvedTagName;

                        //no annotations when showing statistics
                        m_bAllowAnnotations = false;
                        piAnnotationEditor1.Enabled = false;

                        //show statistics
                        gridStatistics.Columns[0].HeaderText = resources.GetString("STR_STATISTICS");
                        gridStatistics.Columns[2].Visible = true;
                        gridStatistics.Visible = true;
                        gridStatistics.Rows.Clear();

                        // The first row always shows the data type, computed before any server
                        // call, so it remains even if the summary query fails.
                        string[] row = { resources.GetString("STR_DATA_TYPE"), GetDataType(resolvedTagName) };
                        gridStatistics.Rows.Add(row);

                        try
                        {
                            // Server and point are looked up by the names stored in m_tagDetails.
                            // A missing server, point or data object throws a resource message
                            // that the catch below routes to SetError.
                            PISDK.Server piServer = m_pisdk.Servers[m_tagDetails.PIServerName];
                            if (piServer == null) { throw (new Exception(resources.GetString("STR_ERROR_NOPISERVER"))); }

                            PIPoint pipoint = piServer.PIPoints[m_tagDetails.PITagName];
                            if (pipoint == null) { throw (new Exception(resources.GetString("STR_ERROR_NOPIPOINT"))); }

                            // The engineering-units attribute supplies the unit text appended to
                            // the summary values.
                            PointAttribute pointAttrib = pipoint.PointAttributes.CommonAttribute(PISDK.CommonAttributeConstants.cmnatrEngUnits);

                            PIData pidat = pipoint.Data;
                            if (pidat == null) { throw (new Exception(resources.GetString("STR_ERROR_NORECORDEDVALUES"))); }

                            //gets summaries
                            NamedValues nvSumm = pidat.Summaries(m_tagDetails.dStartTime,
                                                                 m_tagDetails.dEndTime,
                                                                 PISDK.BoundaryTypeConstants.btAuto,
                                                                 PISDK.ArchiveSummariesTypeConstants.asAll,
                                                                 1,
                                                                 (bEventWeighted == true) ? PISDK.CalculationBasisConstants.cbEventWeighted : PISDK.CalculationBasisConstants.cbTimeWeighted,
                                                                 null);

                            if (nvSumm == null)
                            {
                                throw (new Exception(resources.GetString("STR_ERROR_NONAMEDVALUES")));
                            }

                            // Each named value is one summary type. Its value is a PIValues
                            // collection, and only its first entry is used because a single
                            // interval was requested.
                            foreach (INamedValue2 val in nvSumm)
                            {
                                string sValue = "";
                                IPIValue3 ipivVal = (IPIValue3)((IPIValues2)val.Value)[1];
                                // The TOTAL summary is never listed.
                                if (val.Name.ToUpper() == "TOTAL") { continue; }
                                // When the value converts to an int equal to -2147219947, the row
                                // shows the calculation-failed text instead of a number. If the
                                // conversion throws, the empty catch lets the value be formatted
                                // normally.
                                try { if ((int)ipivVal.Value == -2147219947) { string[] rowZero = { val.Name, resources.GetString("STR_CALC_FAILED") }; gridStatistics.Rows.Add(rowZero); continue; } }
                                catch { }

                                string sUOM = (string)pointAttrib.Value;
                                // Values are rounded with the number format of the current data
                                // source.
                                sValue = Round(ipivVal.Value.ToString(), GetNumberFormatString(m_datasource)).ToString();
                                // COUNT is a number of events, so it gets no unit conversion or
                                // unit suffix.
                                if (val.Name.ToUpper() != "COUNT")
                                {
                                    // AF Support SR240-4611
                                    if (m_tagDetails.isAFDataset)
                                    {
                                        // For an AF dataset the rounded value is replaced by the
                                        // raw value converted through afUOMConvert for the
                                        // AF-resolved tag. The AF unit name replaces the point's
                                        // unit only when it is not empty.
                                        double d2 = m_AF2Dataset.afUOMConvert((double.Parse(ipivVal.Value.ToString())), m_tagDetails.resolvedTagName_AF2);
                                        sValue = Round(d2.ToString(), GetNumberFormatString(m_datasource));
                                        if (!string.IsNullOrEmpty(m_AF2Dataset.sUOMName))
                                        {
                                            sUOM = m_AF2Dataset.sUOMName;
                                        }
                                    }

                                    if (m_tagDetails.showUOM)
                                    {
                                        sValue = sValue + " " + sUOM;
                                    }
                                }
                                // The minimum and maximum rows gain a third column holding the
                                // time of that extreme, taken from the value's attributes and
                                // shown in the server's time zone. If the time attribute is not
                                // found, no row is added for that summary.
                                if (val.Name.ToUpper() == "MINIMUM")
                                {
                                    foreach (INamedValue2 valattr in (NamedValues)(ipivVal.ValueAttributes))
                                    {
                                        if (valattr.Name == "TimeOfMinVal")
                                        {
                                            PITimeServer.PITime tmMinVal = (PITimeServer.PITime)valattr.Value;
                                            row = new string[] { val.Name, sValue, GetTimeString(tmMinVal.UTCSeconds, piServer.PITimeZoneInfo) };
                                            gridStatistics.Rows.Add(row);
                                            break;
                                        }
                                    }
                                }
                                else
                                if (val.Name.ToUpper() == "MAXIMUM")
                                {
                                    foreach (INamedValue2 valattr in (NamedValues)(ipivVal.ValueAttributes))
                                    {
                                        if (valattr.Name == "TimeOfMaxVal")
                                        {
                                            PITimeServer.PITime tmMaxVal = (PITimeServer.PITime)valattr.Value;
                                            row = new string[] { val.Name, sValue, GetTimeString(tmMaxVal.UTCSeconds, piServer.PITimeZoneInfo) };
                                            gridStatistics.Rows.Add(row);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    row = new string[] { val.Name, sValue }; //COUNT,STDEV
                                    gridStatistics.Rows.Add(row);
                                }
                                // Set once any summary row is processed, so a result with only
                                // TOTAL leaves the pane marked as not retrieved.
                                m_bDataRetrieved = true;
                            }
                            // Interval, start-time and end-time rows always follow the summaries.
                            // The end row has an empty first cell so it reads as part of the time
                            // range entry above it.
                            string timeInterval = m_tagTool.TimeInterval(m_tagDetails.dEndTime, m_tagDetails.dStartTime);
                            row = new string[] { resources.GetString("STR_TIME_INTERVAL"), timeInterval };
                            gridStatistics.Rows.Add(row);

                            row = new string[] { resources.GetString("STR_TIME_RANGE"), resources.GetString("STR_START_TIME"), GetTimeString(m_tagDetails.dStartTime, piServer.PITimeZoneInfo) };
                            gridStatistics.Rows.Add(row);
                            row = new string[] { "", resources.GetString("STR_END_TIME"), GetTimeString(m_tagDetails.dEndTime, piServer.PITimeZoneInfo) };
                            gridStatistics.Rows.Add(row);

                            labelStatus.Text = resources.GetString("STR_STATISTICS2");
                        }
                        catch (Exception ex)
                        {
                            SetError(ex.Message);
                        }
                    }
                    //Point Attributes
                    else if (comboOption.Text == resources.GetString("STR_POINT_ATTRIBUTES"))
                    {
                        ShowPointAttributes();
                    }
                    break;
            }

            // Remembers the option just shown so it can be applied again as the default for the
            // next symbol. This is reached only when the handler completes normally.
            m_strDefaultOption = comboOption.Text;
        }
        /// <summary>
        /// Formats one SQC statistic. When dStat equals -1.010101e+07 the NA resource text is
        /// returned; any other value is rounded with sFormat.
        /// </summary>
        private string FormatSQCStatString(double dStat, string sFormat)
        {
            string result = "";
            if (dStat == -1.010101e+07)
            {
                result = resources.GetString("STR_NA");
            }
            else
            {
                result = Round(dStat, sFormat);
            }
            return result;

        }
        /// <summary>
        /// Returns the data point behind a tag. A multistate attached to the tag takes priority;
        /// otherwise only Value and Bar symbols yield a data point. Every other symbol type, a
        /// failed cast and any exception return null.
        /// </summary>
        private PBSymLib.IDualDataPoint GetDataPoint(TagDetails tagDetails)
        {
            PBSymLib.IDualDataPoint result = null;

            try
            {
                if (tagDetails.multiState != null)
                {
                    result = tagDetails.multiState.DataPoint as PBSymLib.IDualDataPoint;
                }
                else
                {
                    switch (tagDetails.symbol.Type)
                    {
                        case (int)Symbols.Value:
                            {
                                PBSymLib.Value value = tagDetails.symbol as PBSymLib.Value;
                                if (value != null)
                                {
                                    result = value.DataPoint;
                                }
                            }
                            break;

                        case (int)Symbols.Bar:
                            {
                                PBSymLib.Bar bar = tagDetails.symbol as PBSymLib.Bar;
                                if (bar != null)
                                {
                                    result = bar.DataPoint;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception) //ignore any com errors getting datapoint
            {
            }

            return result;
        }
        /// <summary>
        /// Resets the archive editor's time zone to null, then applies the clock source's zone only
        /// when serverTZ is true and a clock source is given.
        /// </summary>
        private void SetArchiveEditorTimeZone(bool serverTZ, IClockSource clockSource)
        {
            piArchiveEditor1.TimeZone = null;

            if (serverTZ && clockSource != null)
            {
                piArchiveEditor1.TimeZone = clockSource.TimeZoneInfo;
            }
        }
        /// <summary>
        /// Reads the event-weighted setting from the INI file on every click. The default "1"
        /// selects event weighting when the key is absent, and any other stored value selects time
        /// weighting. The selected symbol is then processed again with this setting.
        /// </summary>
        private void buttonRefresh_Click(object sender, System.EventArgs e)
        {
            bEventWeighted = ((GetINIString(INI_SECTION_STATISTICSTOOLTIP, INI_KEY_EVENTWEIGHTED, "1") == "1"));
            ProcessSymbol(m_SelectedSymbol, false);
        }
        /// <summary>
        /// Opens help for this control, and any exception from the help call is reported through
        /// SetError instead of escaping the click handler.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                OSIsoft.PB.Utilities.Help.ShowHelp(this, helpProvider1, true, false, Connect.IsACView);
            }
            catch (System.Exception theException)
            {
                SetError(theException.Message);
            }
        }


    }
}
