/*
 * Exposes the add-in's localized texts as read-only static properties, each looked up by key
 * through one shared ResourceManager at the moment it is read.
 */
using System.Resources;

namespace OSIsoft.PB.ToolTipStatistics
{
    /// <summary>
    /// The add-in's texts, read from Resource1.resx under the base name App_Const.RESOURCEROOT.
    /// </summary>
    internal static class Resource1
    {
        /// <summary>
        /// Created once, when the class is first used. Lookups use the current UI culture and fall
        /// back to the neutral resources. GetString returns null when a key is absent.
        /// </summary>
        private static readonly ResourceManager resourceMan = new ResourceManager(App_Const.RESOURCEROOT, typeof(Resource1).Assembly);

        /// <summary>
        /// Nothing is cached per property, so a culture change takes effect on the next read. Each
        /// key string must match its resource entry exactly.
        /// </summary>
        internal static string TOOLTIP_STATISTICS => resourceMan.GetString("TOOLTIP_STATISTICS");
        internal static string HELP => resourceMan.GetString("HELP");
        internal static string APPLY => resourceMan.GetString("APPLY");
        internal static string OK => resourceMan.GetString("OK");
        internal static string CANCEL => resourceMan.GetString("CANCEL");
        /// <summary>
        /// The lookup uses the literal key string, so renaming the property leaves the lookup
        /// unchanged.
        /// </summary>
        internal static string SHOW_SUMMARY_STATITICS_IN_TOOLTIPS => resourceMan.GetString("SHOW_SUMMARY_STATITICS_IN_TOOLTIPS");
        internal static string SUMMARY_STATISTICS_TO_SHOW => resourceMan.GetString("SUMMARY_STATISTICS_TO_SHOW");
        internal static string AVERAGE_UI => resourceMan.GetString("AVERAGE_UI");
        internal static string STDDEV_UI => resourceMan.GetString("STDDEV_UI");
        internal static string RANGE_UI => resourceMan.GetString("RANGE_UI");
        internal static string PSTDDEV_UI => resourceMan.GetString("PSTDDEV_UI");
        internal static string MAXIMUM_UI => resourceMan.GetString("MAXIMUM_UI");
        internal static string MINIMUM_UI => resourceMan.GetString("MINIMUM_UI");
        internal static string COUNT_UI => resourceMan.GetString("COUNT_UI");
        internal static string DESCRIPTOR_UI => resourceMan.GetString("DESCRIPTOR_UI");
    }
}
