namespace OSIsoft.PB.Utilities.AFWrappers
{
    using PISDK;
    using System;
    using OSIsoft.AF;
    using OSIsoft.AF.PI;
    using OSIsoft.AF.Asset;
    using OSIsoft.AF.Data;
    using OSIsoft.AF.Search;
    using OSIsoft.AF.UnitsOfMeasure;

    public class AF2
    {
        private AFAttribute mAttribute;
        /// <summary>
        /// Filled only when GetPIPointPath finds a ";" in the text; otherwise it is set to null.
        /// </summary>
        private string _sUOMName;/*String to store the UOM stored in the AF2 string*/
        
        public string sUOMName
        {
            get { return _sUOMName; }
        }
        
        /// <summary>
        /// This function will indicate if the string is in AF2 string format
        /// </summary>
        public bool IsAF2Dataset(string sText)
        {
            if (
        sText.Trim().StartsWith("AF2.") ||
        sText.StartsWith(Resources.MULTI_STATE + " AF2.")
       )
                return true;
            return false;
        }

        /// <summary>
        /// This function will attempt convert the value to the default UOM in AF or the UOM parsed out of the AF2 string
        /// </summary>
        public double afUOMConvert(double inValue)
        {
            // Depends on GetPIPointPath having run first to set mAttribute and _sUOMName; a null
            // _sUOMName would be used as the lookup key.
            UOM tuom = mAttribute.PISystem.UOMDatabase.UOMs[_sUOMName];
            UOM suom = mAttribute.DataReference.UOM;

            // Order of cases: the parsed UOM wins over the attribute default; if neither side can
            // be resolved, the value is returned unchanged.
            if ((suom != null) && (tuom != null) && (suom != tuom))
                return tuom.Convert(inValue, suom);
            else if ((suom != null) && (tuom == null) && (mAttribute.DefaultUOM != null) && (suom != mAttribute.DefaultUOM))
                return mAttribute.DefaultUOM.Convert(inValue, suom);
            else if ((suom == null) && (tuom != null) && (mAttribute.DefaultUOM != null) && (tuom != mAttribute.DefaultUOM))
                return tuom.Convert(inValue, mAttribute.DefaultUOM);
            else
                return inValue;
        }
        
        /// <summary>
        /// This function will attempt to get the PI Point Path from the AF2 string
        /// First, it will remove the AF2 portion
        /// Second, it will remove any Semicolon, "=" or the "(" after the PI Point to make it available for a lookup in AF searching a PI Point Path in the default System
        /// </summary>
        public string GetPIPointPath(string sText)
        {
            //Initialize the position of the start of the PI Point only from AF2, this is a 0 based string object in .net, the length will be 4.
            int nStartPos = sText.IndexOf("AF2.") + 4;
            _sUOMName = null;
            int nEndPos = 0;
            int nPathLen;
            // These searches cover the whole string, including the text before "AF2.", so a prefix
            // containing any of these characters shifts the cut points.
            int nEqualPos = sText.IndexOf("=");/*position of "=" character*/
            int nSemiColonPos = sText.IndexOf(";");/*position of ";" character*/
            int nFunctionPos = sText.IndexOf("(");/*position of "(" character*/

            // With a ";" the path ends there and the unit name runs to the next "=" or "(", e.g.
            // "AF2.\\s\db\e|a;degC=" gives the unit "degC".
            if (nSemiColonPos > 0)
            {
                nEndPos = nSemiColonPos;
                nEqualPos = sText.IndexOf("=", nSemiColonPos);
                nFunctionPos = sText.IndexOf("(", nSemiColonPos);

                if (nEqualPos > 0)
                    _sUOMName = sText.Substring(nSemiColonPos + 1, nEqualPos - nSemiColonPos-1);
                else if (nFunctionPos > 0)
                    _sUOMName = sText.Substring(nSemiColonPos + 1, nFunctionPos - nSemiColonPos - 1);
                else
                    _sUOMName = sText.Substring(nSemiColonPos + 1);
            }
            else if (nEqualPos > 0)
                nEndPos = nEqualPos;
            else if (nFunctionPos > 0)
                nEndPos = nFunctionPos;

            // When no terminator is found, the path runs to the end of the text.
            if (nEndPos > 0)
                nPathLen = nEndPos - nStartPos;
            else
                nPathLen = sText.Length - nStartPos;

            mAttribute = AFAttribute.FindAttribute(sText.Substring(nStartPos, nPathLen), null);
            global::PISDK.PIPoint pt = mAttribute?.RawPIPoint as global::PISDK.PIPoint;/*AF point */

            if (pt != null)
                return pt.PathName;

            // When there is no attribute or it has no PI SDK point, the input text is returned unchanged.
            return sText;
        }
    }
}
