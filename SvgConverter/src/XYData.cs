namespace SvgConverter
{
    /// <summary>A tag of an XY plot: whether it is the X tag, and its point attributes.</summary>
    internal class XYData
    {
        public bool IsXTag;
        public cPointAttributes oPointAttrs;
    }
}
