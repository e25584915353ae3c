/*
 * Item kinds, with Unknown fixed at zero, the default value.
 */
namespace OSIsoft.PB.ToolBars.Browser
{
    public enum BrowseItemType
    {
        Unknown = 0,
        ProcessBook,
        Display,
        EmbeddedDisplay,
        Folder
    }
}
