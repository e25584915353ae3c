/*
 * Overwrite choices, with Unknown fixed at zero, the default value.
 */
namespace OSIsoft.PB.ToolBars.Browser
{
    public enum ConfirmOverwrite
    {
        Unknown = 0,
        CancelOperation,
        OverwriteCurrent,
        OverwriteAll,
        LeaveCurrent,
        LeaveAll
    }
}
