namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using System.Collections.Generic;
    using SQCSymbol;

    // Represents a PI SQC symbol
    public class PBSqc : PBSymbol
    {
        global::SQCSymbol.SQCSymbol sqcSymbol;

        public PBSqc(global::SQCSymbol.SQCSymbol sqcSymbol) : base(null)
        {
            this.sqcSymbol = sqcSymbol;
        }

        public override IEnumerable<string> PIorAFTagNames()
        {     
            string sChart = string.Empty;
            string sSource = string.Empty;

            // Without a definition the symbol yields nothing.
            SQCSymbolDefinition objDefinition = sqcSymbol.GetDefinition();
            if (objDefinition == null)
            {
                yield break;
            }

            sChart = objDefinition.ChartTag;
            sSource = objDefinition.SourceTag;
            string tagName = new PBTag(sChart, objDefinition.ChartTagInfoType, objDefinition.ResolvedChartTag, objDefinition.ResolvedChartTagInfoType).GetPIorAFTagName();
            // The definition is released before yielding, since the caller may stop the
            // enumeration early and skip later cleanup.
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(objDefinition);
            if (!string.IsNullOrEmpty(tagName))
            {
                yield return tagName;
            }

            // Limit tags are only listed when the chart tag is its own source tag.
            if (string.Equals(sChart, sSource))
            {
                // The source is the chart tag, so also return the limit tags
                objDefinition = sqcSymbol.GetDefinition();

                foreach (LimitEnum limit in Enum.GetValues(typeof(LimitEnum)))
                {
                    tagName = string.Empty;

                    //Check the status of the limit value
                    int status;
                    object value;
                    objDefinition.GetLimit(limit, out status, out value);

                    //If limit symbol is inactive then ignore that symbol.
                    if (status != -10101010)
                    {
                        string limitTag = value as string;

                        // If it's not a string, then it is a numeric limit value
                        if (limitTag == null)
                        {
                            // A numeric limit gives an empty name, which PBTag turns into no tag
                            // for a PI type.
                            limitTag = string.Empty;
                        }

                        tagName = new PBTag(limitTag, objDefinition.GetLimitTagInfoType(limit), 
                                            objDefinition.GetResolvedLimitTag(limit), objDefinition.GetResolvedLimitTagInfoType(limit)).GetPIorAFTagName();
                    }

                    // If there is something to add the list, return it after the source.
                    if (!string.IsNullOrEmpty(tagName))
                    {
                        yield return tagName;
                    }
                }

                OSIsoft.PB.Utilities.Interop.ReleaseCOM(objDefinition);
            }
        }

        protected override void Dispose(bool disposing)
        {
            OSIsoft.PB.Utilities.Interop.ReleaseCOM(sqcSymbol);
            sqcSymbol = null;
            base.Dispose(disposing);
        }
    }
}
