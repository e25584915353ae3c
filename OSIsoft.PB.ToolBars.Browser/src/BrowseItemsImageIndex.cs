/*
 * Image list indices in Normal/Highlighted pairs, so each highlighted index is its normal index
 * plus one.
 */
namespace OSIsoft.PB.ToolBars.Browser
{
    public enum BrowseItemsImageIndex
    {
        DisplayNormal = 0,
        DisplayHighlighted,
        ProcessBookNormal,
        ProcessBookHighlighted,
        EmbeddedDisplayNormal,
        EmbeddedDisplayHighlighted,
        FolderNormal,
        FolderHighlighted
    }
}
