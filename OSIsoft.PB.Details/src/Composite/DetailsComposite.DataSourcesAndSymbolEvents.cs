using System;
using System.Collections.Generic;
using PBObjLib;
using PBSymLib;
using PITimeServer;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.DockWindowSupport;

namespace PB.Details.Composite
{
    public partial class DetailsComposite : AddInDockWindowControl, EDisplay, EApplication
    {
        /// <summary>
        /// What undoes each symbol's sign-up.
        /// </summary>
        private List<Action> m_symbolUnSign = new List<Action>();

        /// <summary>
        /// Fills the data-source list and m_tags with the sources of a symbol: an XY plot's tags
        /// (the X tag behind STR_XTAG), an SQC chart's chart tag (behind STR_CHART_TAG) and its
        /// active control limits (behind STR_SQCUSL ... STR_SQCLSL, their index kept in
        /// m_sqcControlLimitSelection), a multistate symbol's state tag, else each of the
        /// symbol's tags in order (a trend's traces).
        /// </summary>
        void GetTags_FillComboDatasource(Symbol symbol)
        {
            comboDataSource.Items.Clear();
            m_sqcControlLimitSelection.Clear();
            m_tagTool.Symbol = symbol;
            switch (symbol.Type)
            {
                case (int)pbSYMBOLTYPE.pbSymbolXYPlot:
                    foreach (XYPlot.XYTag xyTag in ((XYPlot.XYPlot)symbol).GetDefinition().Tags)
                        AddDataSource((xyTag.IsXTag ? resources.GetString("STR_XTAG") : "") + xyTag.TagName, xyTag.TagName);
                    break;
                case (int)pbSYMBOLTYPE.pbSymbolSQC:
                    SQCSymbol.IDualPISQCSymbolDefinition definition = (SQCSymbol.IDualPISQCSymbolDefinition)((SQCSymbol.IDualPISQCSymbol)symbol).GetDefinition();
                    AddDataSource(resources.GetString("STR_CHART_TAG") + definition.ChartTag, definition.ChartTag);
                    string[] limitNames = { "STR_SQCUSL", "STR_SQCUCL", "STR_SQCCL", "STR_SQCLCL", "STR_SQCLSL" };
                    for (int limit = 0; limit < limitNames.Length; limit++)
                    {
                        int limitType;
                        object value;
                        definition.GetLimit((SQCSymbol.LimitEnum)limit, out limitType, out value);
                        if (value == null)
                            continue;
                        string listName = resources.GetString(limitNames[limit]) + definition.ChartTag;
                        m_sqcControlLimitSelection[listName] = limit;
                        AddDataSource(listName, definition.ChartTag);
                    }
                    break;
                default:
                    if (symbol.IsMultiState)
                    {
                        TagDetails multiState = m_tagTool.ProcessMultiStates(symbol.GetMultiState());
                        m_tags.Add(multiState);
                        comboDataSource.Items.Add(multiState.listTagName);
                        break;
                    }
                    for (int i = 1; i <= symbol.PtCount; i++)
                        AddDataSource(symbol.GetTagName(i), symbol.GetTagName(i));
                    break;
            }
        }

        private void AddDataSource(string listName, string tagName)
        {
            TagDetails tag = ProcessTag(tagName);
            tag.listTagName = listName;
            m_tags.Add(tag);
            comboDataSource.Items.Add(listName);
        }

        /// <summary>
        /// Signs the tag up for its symbol's events, once per symbol: a trend's, an XY plot's and
        /// an SQC chart's cursor drops, zooms and time range changes reach their handlers.
        /// </summary>
        void SymbolEvents_Sign(TagDetails tag)
        {
            bool signed = m_SignUps.Exists(t => t.symbol == tag.symbol);
            m_SignUps.Add(tag);
            if (signed)
                return;
            if (tag.symbol is Trend)
            {
                OSIsoft.PB.Utilities.Events.ConnectionPoint cp = new OSIsoft.PB.Utilities.Events.ConnectionPoint(tag.symbol, new TrendEvents(this), typeof(ETrend));
                m_symbolUnSign.Add(cp.Dispose);
            }
            else if (tag.symbol is XYPlot.XYPlot)
            {
                XYPlot.XYPlot xyplot = (XYPlot.XYPlot)tag.symbol;
                xyplot.DropCursor += xyplot_DropCursor;
                xyplot.Zoom += Plot_Zoom;
                xyplot.TimeRangeChangeUTC += Plot_TimeRangeChangeUTC;
                m_symbolUnSign.Add(() =>
                {
                    xyplot.DropCursor -= xyplot_DropCursor;
                    xyplot.Zoom -= Plot_Zoom;
                    xyplot.TimeRangeChangeUTC -= Plot_TimeRangeChangeUTC;
                });
            }
            else if (tag.symbol is SQCSymbol.SQCSymbol)
            {
                SQCSymbol.SQCSymbol sqc = (SQCSymbol.SQCSymbol)tag.symbol;
                sqc.DropCursorUTC += sqc_DropCursorUTC;
                sqc.Zoom += Plot_Zoom;
                sqc.TimeRangeChangeUTC += Plot_TimeRangeChangeUTC;
                m_symbolUnSign.Add(() =>
                {
                    sqc.DropCursorUTC -= sqc_DropCursorUTC;
                    sqc.Zoom -= Plot_Zoom;
                    sqc.TimeRangeChangeUTC -= Plot_TimeRangeChangeUTC;
                });
            }
        }

        void SymbolEvents_UnSign()
        {
            foreach (Action unSign in m_symbolUnSign)
                unSign();
            m_symbolUnSign.Clear();
            m_SignUps.Clear();
        }

        /// <summary>
        /// The clock of the dataset behind a data point: the data point's own, when it has one.
        /// </summary>
        IClockSource GetDatasetClockSource(IDualDataPoint dataPoint)
        {
            return dataPoint as IClockSource;
        }

        /// <summary>
        /// The trend's events, handed on to the details handlers.
        /// </summary>
        class TrendEvents : ETrend
        {
            private DetailsComposite m_owner;

            internal TrendEvents(DetailsComposite owner)
            {
                m_owner = owner;
            }

            public void DataUpdate(short nTrace)
            {
                m_owner.trend_DataUpdate(nTrace);
            }

            public void DropCursorUTC(ref bool bCancel, short nCursor, double dNewTime)
            {
                m_owner.trend_DropCursorUTC(ref bCancel, nCursor, dNewTime);
            }

            public void Zoom()
            {
                m_owner.Plot_Zoom();
            }

            public void TimeRangeChangeUTC(double StartTime, double EndTime)
            {
                m_owner.Plot_TimeRangeChangeUTC(StartTime, EndTime);
            }
        }
    }
}
