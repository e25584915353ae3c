using System.Collections;
using System.Collections.Generic;

using OSIsoft.AF.Asset;
using OSIsoft.AF.Modeling;
using OSIsoft.AF.Time;
using OSIsoft.AF.UnitsOfMeasure;

using OSIsoft.PB.Utilities;

using PBObjLib;
using PBSymLib;
using PISDK;
using PITimeServer;

namespace OSIsoft.PB.AF2
{
    // The data reads of the provider: the values of a column for a symbol, and the attributes of a
    // symbol's AF2 tags.
    public partial class AFDataSet
    {
        //
        // The values of the column over the time range, as PI values.
        //
        private PIValues GetDataInternal(DataPoint dp, AFTimeRange timeRange, object context, int maxValues,
                                         bool realTimeUpdate, bool endTimeIsNow)
        {
            AFAttribute afAttribute;
            AFValues afValues = ReadValues(dp, timeRange, context, maxValues, realTimeUpdate, endTimeIsNow, out afAttribute);
            return AFValuesAsPIValues(afValues, afAttribute);
        }

        //
        // The values of the column over the time range, as value, time and flag arrays.
        //
        private void GetPlotValues(out object[] values, out double[] timestamps, out int[] flags, DataPoint dp,
                                   AFTimeRange timeRange, object context, int maxValues, bool realTimeUpdate, bool endTimeIsNow)
        {
            AFAttribute afAttribute;
            AFValues afValues = ReadValues(dp, timeRange, context, maxValues, realTimeUpdate, endTimeIsNow, out afAttribute);
            AFValuesToArrays(afAttribute, afValues, out values, out timestamps, out flags);
        }

        //
        // A symbol that draws over time (maxValues other than 1) reads the values over the range,
        // plot values limited to maxValues; any other reads the one value of its time context. The
        // values come in the column's UOM. A real-time update leaves out the value at the start,
        // which the trend has drawn already, and a trend's newest time is kept for the next refresh.
        //
        private AFValues ReadValues(DataPoint dp, AFTimeRange timeRange, object context, int maxValues,
                                    bool realTimeUpdate, bool endTimeIsNow, out AFAttribute afAttribute)
        {
            string column;
            UOM afUOM;
            IClockSource clockSource;
            afAttribute = GetAttribute(dp, out column, out afUOM, out clockSource);

            Symbol sym = dp.Symbol;
            AFValues afValues;
            if (maxValues != 1 && SymbolCanHaveTimeRange(sym))
            {
                afValues = afAttribute.GetValues(timeRange, SymbolSupportsPlotValues(sym) ? maxValues : 0, afUOM);
                while (realTimeUpdate && afValues.Count > 0 && TimesEqualWithinPIResolution(afValues[0].Timestamp, timeRange.StartTime))
                {
                    afValues.RemoveAt(0);
                }
                if (afValues.Count > 0)
                {
                    mLastTimeInTrendMap[dp] = new LastTimeInTrend(afValues[afValues.Count - 1].Timestamp.UtcTime, mLastAccess);
                }
            }
            else
            {
                AFAttributeList afAttributes = new AFAttributeList();
                afAttributes.Add(afAttribute);
                object timeContext = GetTimeContext(afAttribute, timeRange, context, endTimeIsNow);
                afValues = (timeContext == null) ? afAttributes.GetValue() : afAttributes.GetValue((AFTime)timeContext);
                for (int i = 0; afUOM != null && i < afValues.Count; i++)
                {
                    afValues[i] = afValues[i].Convert(afUOM);
                }
            }
            Interop.ReleaseCOM(sym);
            return afValues;
        }

        //
        // The time a single value is read at: none (the current value) when the range ends now,
        // else the range's end.
        //
        private object GetTimeContext(AFAttribute afAttribute, AFTimeRange timeRange, object context, bool endTimeIsNow)
        {
            if (endTimeIsNow)
            {
                return null;
            }
            return timeRange.EndTime;
        }

        //
        // The attributes that the symbol's AF2 tags name (every trace of a trend).
        //
        private void GetAttributes(Symbol sym, ref ArrayList afAttributes)
        {
            afAttributes = new ArrayList();
            List<string> tagNames = new List<string>();
            IDualTrend trend = sym as IDualTrend;
            if (trend != null)
            {
                for (int i = 1; i <= trend.TraceCount; i++)
                {
                    tagNames.Add(trend.GetTagName(i));
                }
            }
            else if (sym is IDualValue || sym is IDualBar)
            {
                tagNames.Add(sym.GetTagName(1));
            }

            foreach (string tagName in tagNames)
            {
                string sAttribute;
                string sUOM;
                if (!ParseAttributeName(tagName, out sAttribute, out sUOM))
                {
                    continue;
                }
                try
                {
                    AFAttribute afAttribute = ParseColumnName(FullColumnName(sym, tagName.Substring(kAF.Length)));
                    if (afAttribute != null)
                    {
                        afAttributes.Add(afAttribute);
                    }
                }
                catch
                {
                }
            }
        }

        //
        // Points the symbol's AF2 tags at the model's system and database (and its name in place
        // of the old model's).
        //
        private void RepairSymbol(Symbol sym, string oldModelName, AFModel model)
        {
            IDualTrend trend = sym as IDualTrend;
            if (trend != null)
            {
                for (int i = 1; i <= trend.TraceCount; i++)
                {
                    string tagName = trend.GetTagName(i);
                    if (tagName.StartsWith(kAFServerLeader))
                    {
                        trend.SetTagName(i, RepairTagName(tagName, oldModelName, model));
                    }
                }
            }
            else if (IsAttributeSymbol(sym) && sym.GetTagName(1).StartsWith(kAFServerLeader))
            {
                string newTag = RepairTagName(sym.GetTagName(1), oldModelName, model);
                if (sym is IDualValue)
                {
                    ((IDualValue)sym).SetTagName(newTag);
                }
                else
                {
                    ((IDualBar)sym).SetTagName(newTag);
                }
            }
        }
    }
}
