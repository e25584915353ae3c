/*
 * Maps a symbol's tag reference to a plain PI or AF name, returning an empty string when the
 * reference type is not supported.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using PBSymLib;
    using PBObjLib;
    using pbTagInfoType = PBObjLib.pbTagInfoType;

    public class PBTag
    {
        private string TagName { get; set; }
        private string ResolvedTagName { get; set; }
        private pbTagInfoType TagType { get; set; }
        private pbTagInfoType ResolvedTagType { get; set; }

        public PBTag(string tagName, pbTagInfoType tagType, string resolvedTagName, pbTagInfoType resolvedTagType)
        {
            TagName = tagName;
            TagType = tagType;
            ResolvedTagName = resolvedTagName;
            ResolvedTagType = resolvedTagType;
        }

        /// <summary>
        /// PI tags pass through as stored; data sets count only when named with the "AF2." prefix;
        /// a context reference counts only when it resolves to a PI tag, and then the resolved name
        /// is used. Any other combination gives an empty string.
        /// </summary>
        public string GetPIorAFTagName()
        {
            string tag = string.Empty;

            if (TagType == pbTagInfoType.pbPITag)
            {
                tag = TagName;
            }
            else if (TagType == pbTagInfoType.pbDataSet)
            {
                if (IsAFTag(TagName))
                {
                    tag = StripAFPrefixAndUOM(TagName);
                }
            }
            else if (TagType == pbTagInfoType.pbContext && ResolvedTagType == pbTagInfoType.pbPITag)
            {
                tag = ResolvedTagName;
            }

            return tag;
        }

        private bool IsAFTag(string tagName)
        {
            return tagName.StartsWith("AF2.");
        }

        private string StripAFPrefixAndUOM(string tagName)
        {
            // Splitting on both "AF2." and ";" leaves an empty first element, so element 1 is the
            // path before any unit. Example: "AF2.a|b;m" splits to "", "a|b", "m" and gives "a|b".
            string[] afParts = tagName.Split(new string[] {"AF2.",";"}, StringSplitOptions.None);
            if (afParts.Length >= 2)
            {
                return afParts[1];
            }

            return string.Empty;
        }
    }
}
