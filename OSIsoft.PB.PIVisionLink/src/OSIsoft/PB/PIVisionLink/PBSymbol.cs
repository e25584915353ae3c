/*
 * Wraps display symbols for tag extraction: ToTypedSymbol reads a symbol's numeric type and
 * returns a matching typed subclass or a static fallback. Each subclass lists its PI or AF tag
 * names and can add the tag of an optional MultiState object held here. Dispose releases that COM
 * object, after which the multistate tag reads as empty.
 */
namespace OSIsoft.PB.PIVisionLink
{
    public abstract class PBSymbol : System.IDisposable
    {
        /// <summary>
        /// May be null when the symbol has no multistate; it is owned by this instance and released
        /// in Dispose.
        /// </summary>
        private PBObjLib.MultiState multistate;
        public abstract System.Collections.Generic.IEnumerable<string> PIorAFTagNames();
        
        public PBSymbol(PBObjLib.MultiState multistate)
        {
            this.multistate = multistate;
        }
        
        public static PBSymbol ToTypedSymbol(PBObjLib.Symbol symbol)
        {
            int num = ((PBObjLib.IDualSymbol)symbol).Type;
            
            switch (num)
            {
                case 12:
                    PBSymLib.Bar bar = symbol as PBSymLib.Bar;
                    
                    if (bar != null)
                    {
                        return new PBBar(bar);
                    }
                    // A known type code whose object fails the cast leaves the switch, so the
                    // method returns null, and callers must handle that.
                    break;
                case 7:
                    PBSymLib.Value value = symbol as PBSymLib.Value;
                    
                    if (value != null)
                    {
                        return new PBValue(value);
                    }
                    break;
                case 10:
                    PBSymLib.Trend trend = symbol as PBSymLib.Trend;
                    
                    if (trend != null)
                    {
                        return new PBTrend(trend);
                    }
                    break;
                case 29:
                    XYPlot.XYPlot xypl = symbol as XYPlot.XYPlot;
                    
                    if (xypl != null)
                    {
                        return new PBXYPlot(xypl);
                    }
                    break;
                case 24:
                    SQCSymbol.SQCSymbol sqc = symbol as SQCSymbol.SQCSymbol;
                    if(sqc != null)
                    {
                        return new PBSqc(sqc);
                    }
                    break;
                // Any other code, such as one with no dedicated wrapper, yields a new
                // PBStaticSymbol rather than null.
                default:
                return new PBStaticSymbol(symbol);
            }
            return null;
        }
        
        /// <summary>
        /// Returns an empty string when there is no multistate. For a PI tag it builds double
        /// slash, server name, slash, tag name from the resource strings, while other tag types use
        /// the tag name alone. PBTag then combines that with the resolved name and type to produce
        /// the result.
        /// </summary>
        protected string MultistatePIorAFTag()
        {
            string tagname = string.Empty;
            
            if (multistate != null)
            {
                tagname = new PBTag(((PBObjLib.IDualMultiState)multistate).TagInfoType == PBObjLib.pbTagInfoType.pbPITag ? $"{Properties.Resources.STR_DOUBLE_SLASH}{((PBObjLib.IDualMultiState)multistate).GetPtServerName()}{Properties.Resources.STR_SLASH}{((PBObjLib.IDualMultiState)multistate).GetPtTagName()}" : ((PBObjLib.IDualMultiState)multistate).GetPtTagName(), ((PBObjLib.IDualMultiState)multistate).TagInfoType, ((PBObjLib.IDualMultiState)multistate).GetResolvedTagName(), ((PBObjLib.IDualMultiState)multistate).ResolvedTagInfoType).GetPIorAFTagName();
            }
            return tagname;
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is not checked, and clearing the field makes later
            // MultistatePIorAFTag calls return an empty string.
            Utilities.Interop.ReleaseCOM(multistate);
            multistate = null;
        }
    }
}
