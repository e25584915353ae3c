using OSIsoft.AF;
using OSIsoft.PB.Utilities;
using PISDK;
using System;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.Utilities
{
    /// <summary>
    /// AF2Dataset translation 
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("176D3CCF-950E-39CF-89FA-6792370B3B94")]
    [ProgIdAttribute("OSIsoft.PB.Utilities.AF2Dataset")]
    [ComVisible(true)]
    public class AF2Dataset
    {
        /// <summary>
        /// Set as a side effect of GetAttribute and afUOMConvert, so sUOMName reflects the last
        /// such call.
        /// </summary>
        private OSIsoft.AF.Asset.AFAttribute _Attribute;
        private string _UOMName;

        /// <summary>
        /// get UOM Name retranslate
        /// </summary>
        public string sUOMName { get { return _UOMName; } }


        /// <summary>
        /// get  Attribute 
        /// </summary>
        public OSIsoft.AF.Asset.AFAttribute Attribute
        {
            get { return _Attribute; }
            set { _Attribute = value; }
        }

        /// <summary>
        /// Determine whether or not the query is an AF link
        /// </summary>
        /// <param name="sText">The name or full path of an AF tag</param>
        /// <returns>True if it is AF link; False if it is not</returns>
        public bool IsAF2Dataset(string sText)
        {
            // Only the plain form is trimmed, so the multistate-prefixed form must start without
            // whitespace. Null input throws.
            if (sText.Trim().StartsWith("AF2.") || sText.StartsWith(Resources.MULTI_STATE + " AF2."))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Function used to convert between UOMs
        /// </summary>
        /// <param name="inValue">In value</param>
        /// <param name="sText">Text used to identify subordinate and UOM</param>
        /// <returns>New converted value if different in UOMs; In value if the same UOM</returns>
        public double afUOMConvert(double inValue, string sText)
        {
            // GetAttribute fills _UOMName from the attribute's default UOM when the text names
            // none, so sUOM is usually set here.
            Attribute = GetAttribute(sText);
            if (Attribute != null)
            {
                //Convert to the specified UOM in the config string
                OSIsoft.AF.UnitsOfMeasure.UOM sUOM = null;
                if (!string.IsNullOrEmpty(_UOMName))
                    sUOM = Attribute.PISystem.UOMDatabase.UOMs[_UOMName];

                //Convert to the UOM of the attribute
                OSIsoft.AF.UnitsOfMeasure.UOM iUOM = Attribute.DataReference.UOM;

                // Converts from the named UOM to the data reference UOM.
                if ((iUOM != null) && (sUOM != null) && (iUOM != sUOM))
                    return sUOM.Convert(inValue, iUOM);                 //Specified UOM exists, and it is different

                // With no named UOM, converts from the default UOM to the data reference UOM and
                // records its abbreviation.
                if ((iUOM != null) && (sUOM == null) && (Attribute.DefaultUOM != null) && (iUOM != Attribute.DefaultUOM))
                {
                    _UOMName = Attribute.DefaultUOM.Abbreviation.ToString();
                    return Attribute.DefaultUOM.Convert(inValue, iUOM);   
                }

                // With no data reference UOM, converts from the named UOM to the default UOM. When
                // no case applies, the value is returned unchanged.
                if ((iUOM == null) && (sUOM != null) && (Attribute.DefaultUOM != null) && (sUOM != Attribute.DefaultUOM))
                {
                    _UOMName = sUOM.Abbreviation.ToString();
                    return sUOM.Convert(inValue, Attribute.DefaultUOM);   
                }
            }
            return inValue;                                         //No need to convert
        }

        /// <summary>
        /// Get the attribute from a AF dataset
        /// </summary>
        /// <param name="AF2DataSetName">AF dataset that is used to locate the attribute</param>
        /// <returns>AFAttribute</returns>
        public OSIsoft.AF.Asset.AFAttribute GetAttribute(string AF2DataSetName)
        {
            // Strips "AF2." and splits at the first ';' past index 0: "AF2.path;degC" gives path
            // "path" and UOM "degC". With a null relative object, the path must be absolute. A
            // failed lookup returns null.
            string sText = AF2DataSetName;
            _UOMName = "";

            if (sText.StartsWith("AF2."))
                sText = sText.Substring("AF2.".Length);

            int n = sText.IndexOf(";");
            if (n > 0)
            {
                _UOMName = sText.Substring(n + 1); 
                sText = sText.Substring(0, n);
            }

            Attribute = OSIsoft.AF.Asset.AFAttribute.FindAttribute(sText, null);

            // With no UOM in the text, the default UOM is used, else the data reference UOM.
            // Lookup errors leave the name empty.
            if ((string.IsNullOrEmpty(_UOMName)) && (Attribute != null))
            {
                try
                {
                    if (Attribute.DefaultUOM != null)
                        _UOMName = Attribute.DefaultUOM.Abbreviation.ToString();
                    else
                        if ((Attribute.DataReference != null) && (Attribute.DataReference.UOM != null))
                            _UOMName = Attribute.DataReference.UOM.Abbreviation.ToString();
                }
                catch (NullReferenceException) { }
                catch { }
            }

            return Attribute;
        }

        /// <summary>
        /// Get the Point Path  from a AF dataset
        /// </summary>
        /// <param name="sAF2_Tag">AF dataset that is used to locate the Point Path</param>
        /// <returns>Point Path</returns>
        public PBObjLib.pbTagInfoType GetPIPointPath(ref string sAF2_Tag)
        {
            // Discards the simple-string flag.
            bool isSimpleAFConfigString = true;
            return GetPIPointPath2(ref sAF2_Tag, ref isSimpleAFConfigString);
        }

        /// <summary>
        /// Get the Point Path  from a AF dataset
        /// </summary>
        /// <param name="sAF2_Tag">AF dataset that is used to locate the Point Path</param>
        /// <param name="isSimpleAFConfigString">indicates a simple AF dataset string (config string with no extra formatting)</param>
        /// <returns>Point Path</returns>
        public PBObjLib.pbTagInfoType GetPIPointPath2(ref string sAF2_Tag, ref bool isSimpleAFConfigString)
        {
            // sAF2_Tag is replaced with the point path only when the attribute has a raw PIPoint.
            // Otherwise it is unchanged and pbDataSet is returned.
            isSimpleAFConfigString = false;
            Attribute = GetAttribute(sAF2_Tag);

            if (Attribute != null)
            {
                PIPoint pt = Attribute.RawPIPoint as PIPoint;
                if (pt != null)
                {
                    // The flag is true only when the attribute's config string has no ';'.
                    isSimpleAFConfigString = !Attribute.ConfigString.Contains(";");
                    sAF2_Tag = pt.PathName;
                    return PBObjLib.pbTagInfoType.pbPITag;
                }
                else
                {
                    return PBObjLib.pbTagInfoType.pbDataSet;
                }
            }
            else
                return PBObjLib.pbTagInfoType.pbDataSet;
        }
    }
}
