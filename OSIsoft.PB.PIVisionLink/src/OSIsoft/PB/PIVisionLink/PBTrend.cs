/*
 * Adapts a trend symbol to PBSymbol by yielding the PI or AF name of each trace's tag in trace
 * order, skipping traces whose name is empty.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System.Collections.Generic;
    using PBObjLib;
    using PBSymLib;

    // Represents a trend symbol
    public class PBTrend : PBSymbol
    {
        private Trend trend;

        public PBTrend(Trend trend) : base(null)
        {
            this.trend = trend;
        }

        public override IEnumerable<string> PIorAFTagNames()
        {
            string tagName = string.Empty;
            // Traces are numbered from 1 to TraceCount inclusive, so an empty trend yields
            // nothing; TagInfoType takes no index, so CurrentTrace is set to the trace first.
            for (short i = 1; i <= trend.TraceCount; i++)
            {
                trend.CurrentTrace = i;
                tagName = new PBTag(
                    trend.GetTagName(i), 
                    trend.TagInfoType, 
                    trend.GetResolvedTagName(i), 
                    trend.ResolvedTagInfoType).GetPIorAFTagName();

                if (!string.IsNullOrEmpty(tagName))
                {
                    yield return tagName;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(trend);
            trend = null;
            base.Dispose(disposing);
        }
    }
}
