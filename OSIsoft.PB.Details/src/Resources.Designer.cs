namespace PB.Details {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PB.Details.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap ANNOTATED {
            get {
                object obj = ResourceManager.GetObject("ANNOTATED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BLANK {
            get {
                object obj = ResourceManager.GetObject("BLANK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CopyToClipboard {
            get {
                object obj = ResourceManager.GetObject("CopyToClipboard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CopyToFile {
            get {
                object obj = ResourceManager.GetObject("CopyToFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DecreaseTextSize {
            get {
                object obj = ResourceManager.GetObject("DecreaseTextSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Help32 {
            get {
                object obj = ResourceManager.GetObject("Help32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IncreaseTextSize {
            get {
                object obj = ResourceManager.GetObject("IncreaseTextSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Print32 {
            get {
                object obj = ResourceManager.GetObject("Print32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QUESTIONABLE {
            get {
                object obj = ResourceManager.GetObject("QUESTIONABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string STR_1_SIDE_OF_CENTER {
            get {
                return ResourceManager.GetString("STR_1_SIDE_OF_CENTER", resourceCulture);
            }
        }
        
        internal static string STR_A {
            get {
                return ResourceManager.GetString("STR_A", resourceCulture);
            }
        }
        
        internal static string STR_ADDIN_NAME {
            get {
                return ResourceManager.GetString("STR_ADDIN_NAME", resourceCulture);
            }
        }
        
        internal static string STR_ALARM {
            get {
                return ResourceManager.GetString("STR_ALARM", resourceCulture);
            }
        }
        
        internal static string STR_ANNOTATED {
            get {
                return ResourceManager.GetString("STR_ANNOTATED", resourceCulture);
            }
        }
        
        internal static string STR_ATTRIBUTE {
            get {
                return ResourceManager.GetString("STR_ATTRIBUTE", resourceCulture);
            }
        }
        
        internal static string STR_BATCH_NO_SUPPORT {
            get {
                return ResourceManager.GetString("STR_BATCH_NO_SUPPORT", resourceCulture);
            }
        }
        
        internal static string STR_CALC_FAILED {
            get {
                return ResourceManager.GetString("STR_CALC_FAILED", resourceCulture);
            }
        }
        
        internal static string STR_CHART_TAG {
            get {
                return ResourceManager.GetString("STR_CHART_TAG", resourceCulture);
            }
        }
        
        internal static string STR_CL {
            get {
                return ResourceManager.GetString("STR_CL", resourceCulture);
            }
        }
        
        internal static string STR_CL2 {
            get {
                return ResourceManager.GetString("STR_CL2", resourceCulture);
            }
        }
        
        internal static string STR_CONTROL_LIMIT {
            get {
                return ResourceManager.GetString("STR_CONTROL_LIMIT", resourceCulture);
            }
        }
        
        internal static string STR_CONTROL_LIMITS {
            get {
                return ResourceManager.GetString("STR_CONTROL_LIMITS", resourceCulture);
            }
        }
        
        internal static string STR_CONTROL_LIMITS2 {
            get {
                return ResourceManager.GetString("STR_CONTROL_LIMITS2", resourceCulture);
            }
        }
        
        internal static string STR_COPY_TO_CLIPBOARD {
            get {
                return ResourceManager.GetString("STR_COPY_TO_CLIPBOARD", resourceCulture);
            }
        }
        
        internal static string STR_CORRELATION_COEF {
            get {
                return ResourceManager.GetString("STR_CORRELATION_COEF", resourceCulture);
            }
        }
        
        internal static string STR_COUNT {
            get {
                return ResourceManager.GetString("STR_COUNT", resourceCulture);
            }
        }
        
        internal static string STR_CPK {
            get {
                return ResourceManager.GetString("STR_CPK", resourceCulture);
            }
        }
        
        internal static string STR_CURRENTTIME {
            get {
                return ResourceManager.GetString("STR_CURRENTTIME", resourceCulture);
            }
        }
        
        internal static string STR_DA_COMMAND {
            get {
                return ResourceManager.GetString("STR_DA_COMMAND", resourceCulture);
            }
        }
        
        internal static string STR_DA_DOCK_VIEW {
            get {
                return ResourceManager.GetString("STR_DA_DOCK_VIEW", resourceCulture);
            }
        }
        
        internal static string STR_DA_DOCK_WND {
            get {
                return ResourceManager.GetString("STR_DA_DOCK_WND", resourceCulture);
            }
        }
        
        internal static string STR_DA_SHOW_DETAILS {
            get {
                return ResourceManager.GetString("STR_DA_SHOW_DETAILS", resourceCulture);
            }
        }
        
        internal static string STR_DA_VIEW_MENU {
            get {
                return ResourceManager.GetString("STR_DA_VIEW_MENU", resourceCulture);
            }
        }
        
        internal static string STR_DATA_SOURCE {
            get {
                return ResourceManager.GetString("STR_DATA_SOURCE", resourceCulture);
            }
        }
        
        internal static string STR_DATA_TYPE {
            get {
                return ResourceManager.GetString("STR_DATA_TYPE", resourceCulture);
            }
        }
        
        internal static string STR_DATABASE {
            get {
                return ResourceManager.GetString("STR_DATABASE", resourceCulture);
            }
        }
        
        internal static string STR_DECREASE_FONT {
            get {
                return ResourceManager.GetString("STR_DECREASE_FONT", resourceCulture);
            }
        }
        
        internal static string STR_DT_BLOB {
            get {
                return ResourceManager.GetString("STR_DT_BLOB", resourceCulture);
            }
        }
        
        internal static string STR_DT_DIGITAL {
            get {
                return ResourceManager.GetString("STR_DT_DIGITAL", resourceCulture);
            }
        }
        
        internal static string STR_DT_FLOAT16 {
            get {
                return ResourceManager.GetString("STR_DT_FLOAT16", resourceCulture);
            }
        }
        
        internal static string STR_DT_FLOAT32 {
            get {
                return ResourceManager.GetString("STR_DT_FLOAT32", resourceCulture);
            }
        }
        
        internal static string STR_DT_FLOAT64 {
            get {
                return ResourceManager.GetString("STR_DT_FLOAT64", resourceCulture);
            }
        }
        
        internal static string STR_DT_INT16 {
            get {
                return ResourceManager.GetString("STR_DT_INT16", resourceCulture);
            }
        }
        
        internal static string STR_DT_INT32 {
            get {
                return ResourceManager.GetString("STR_DT_INT32", resourceCulture);
            }
        }
        
        internal static string STR_DT_NULL {
            get {
                return ResourceManager.GetString("STR_DT_NULL", resourceCulture);
            }
        }
        
        internal static string STR_DT_STRING {
            get {
                return ResourceManager.GetString("STR_DT_STRING", resourceCulture);
            }
        }
        
        internal static string STR_DT_TIMESTAMP {
            get {
                return ResourceManager.GetString("STR_DT_TIMESTAMP", resourceCulture);
            }
        }
        
        internal static string STR_END_TIME {
            get {
                return ResourceManager.GetString("STR_END_TIME", resourceCulture);
            }
        }
        
        internal static string STR_ERROR {
            get {
                return ResourceManager.GetString("STR_ERROR", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_COMMAND_BAR {
            get {
                return ResourceManager.GetString("STR_ERROR_COMMAND_BAR", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_MENUBAR_POPUP {
            get {
                return ResourceManager.GetString("STR_ERROR_MENUBAR_POPUP", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NO_CONTROLLIMITS {
            get {
                return ResourceManager.GetString("STR_ERROR_NO_CONTROLLIMITS", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOACTIVE_MENUBAR {
            get {
                return ResourceManager.GetString("STR_ERROR_NOACTIVE_MENUBAR", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOAPPLICATION {
            get {
                return ResourceManager.GetString("STR_ERROR_NOAPPLICATION", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOCOMPOSITECTRL {
            get {
                return ResourceManager.GetString("STR_ERROR_NOCOMPOSITECTRL", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOCONTEXTMENU {
            get {
                return ResourceManager.GetString("STR_ERROR_NOCONTEXTMENU", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NODOCKWINDOW {
            get {
                return ResourceManager.GetString("STR_ERROR_NODOCKWINDOW", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOMENU {
            get {
                return ResourceManager.GetString("STR_ERROR_NOMENU", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NONAMEDVALUES {
            get {
                return ResourceManager.GetString("STR_ERROR_NONAMEDVALUES", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOPIPOINT {
            get {
                return ResourceManager.GetString("STR_ERROR_NOPIPOINT", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOPISERVER {
            get {
                return ResourceManager.GetString("STR_ERROR_NOPISERVER", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NORECORDEDVALUES {
            get {
                return ResourceManager.GetString("STR_ERROR_NORECORDEDVALUES", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOSDK {
            get {
                return ResourceManager.GetString("STR_ERROR_NOSDK", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOSQCDEF {
            get {
                return ResourceManager.GetString("STR_ERROR_NOSQCDEF", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_NOTIMEFORMATTER {
            get {
                return ResourceManager.GetString("STR_ERROR_NOTIMEFORMATTER", resourceCulture);
            }
        }
        
        internal static string STR_ERROR_VIEW {
            get {
                return ResourceManager.GetString("STR_ERROR_VIEW", resourceCulture);
            }
        }
        
        internal static string STR_GENERAL {
            get {
                return ResourceManager.GetString("STR_GENERAL", resourceCulture);
            }
        }
        
        internal static string STR_HELP {
            get {
                return ResourceManager.GetString("STR_HELP", resourceCulture);
            }
        }
        
        internal static string STR_INCREASE_FONT {
            get {
                return ResourceManager.GetString("STR_INCREASE_FONT", resourceCulture);
            }
        }
        
        internal static string STR_LCL {
            get {
                return ResourceManager.GetString("STR_LCL", resourceCulture);
            }
        }
        
        internal static string STR_LCL2 {
            get {
                return ResourceManager.GetString("STR_LCL2", resourceCulture);
            }
        }
        
        internal static string STR_LSL {
            get {
                return ResourceManager.GetString("STR_LSL", resourceCulture);
            }
        }
        
        internal static string STR_LSL2 {
            get {
                return ResourceManager.GetString("STR_LSL2", resourceCulture);
            }
        }
        
        internal static string STR_MAX {
            get {
                return ResourceManager.GetString("STR_MAX", resourceCulture);
            }
        }
        
        internal static string STR_MEAN {
            get {
                return ResourceManager.GetString("STR_MEAN", resourceCulture);
            }
        }
        
        internal static string STR_MEDIAN {
            get {
                return ResourceManager.GetString("STR_MEDIAN", resourceCulture);
            }
        }
        
        internal static string STR_MIN {
            get {
                return ResourceManager.GetString("STR_MIN", resourceCulture);
            }
        }
        
        internal static string STR_MODE {
            get {
                return ResourceManager.GetString("STR_MODE", resourceCulture);
            }
        }
        
        internal static string STR_NA {
            get {
                return ResourceManager.GetString("STR_NA", resourceCulture);
            }
        }
        
        internal static string STR_NAME {
            get {
                return ResourceManager.GetString("STR_NAME", resourceCulture);
            }
        }
        
        internal static string STR_NO_ALARM {
            get {
                return ResourceManager.GetString("STR_NO_ALARM", resourceCulture);
            }
        }
        
        internal static string STR_NO_ARCHIVE_DATA {
            get {
                return ResourceManager.GetString("STR_NO_ARCHIVE_DATA", resourceCulture);
            }
        }
        
        internal static string STR_NUMBER_OF_VALUES {
            get {
                return ResourceManager.GetString("STR_NUMBER_OF_VALUES", resourceCulture);
            }
        }
        
        internal static string STR_OF {
            get {
                return ResourceManager.GetString("STR_OF", resourceCulture);
            }
        }
        
        internal static string STR_OPTION {
            get {
                return ResourceManager.GetString("STR_OPTION", resourceCulture);
            }
        }
        
        internal static string STR_OUTSIDE_1_SIGMA {
            get {
                return ResourceManager.GetString("STR_OUTSIDE_1_SIGMA", resourceCulture);
            }
        }
        
        internal static string STR_OUTSIDE_2_SIGMA {
            get {
                return ResourceManager.GetString("STR_OUTSIDE_2_SIGMA", resourceCulture);
            }
        }
        
        internal static string STR_OUTSIDE_3_SIGMA {
            get {
                return ResourceManager.GetString("STR_OUTSIDE_3_SIGMA", resourceCulture);
            }
        }
        
        internal static string STR_OUTSIDE_PM_SIGMA {
            get {
                return ResourceManager.GetString("STR_OUTSIDE_PM_SIGMA", resourceCulture);
            }
        }
        
        internal static string STR_OVER_THE_TIMERANGE {
            get {
                return ResourceManager.GetString("STR_OVER_THE_TIMERANGE", resourceCulture);
            }
        }
        
        internal static string STR_PLOT_DATA {
            get {
                return ResourceManager.GetString("STR_PLOT_DATA", resourceCulture);
            }
        }
        
        internal static string STR_PLOT_DATA2 {
            get {
                return ResourceManager.GetString("STR_PLOT_DATA2", resourceCulture);
            }
        }
        
        internal static string STR_POINT_ATTRIBUTES {
            get {
                return ResourceManager.GetString("STR_POINT_ATTRIBUTES", resourceCulture);
            }
        }
        
        internal static string STR_POINT_ATTRIBUTES2 {
            get {
                return ResourceManager.GetString("STR_POINT_ATTRIBUTES2", resourceCulture);
            }
        }
        
        internal static string STR_PRINT {
            get {
                return ResourceManager.GetString("STR_PRINT", resourceCulture);
            }
        }
        
        internal static string STR_Q {
            get {
                return ResourceManager.GetString("STR_Q", resourceCulture);
            }
        }
        
        internal static string STR_QUESTIONABLE {
            get {
                return ResourceManager.GetString("STR_QUESTIONABLE", resourceCulture);
            }
        }
        
        internal static string STR_RAW_DATA {
            get {
                return ResourceManager.GetString("STR_RAW_DATA", resourceCulture);
            }
        }
        
        internal static string STR_REFRESH {
            get {
                return ResourceManager.GetString("STR_REFRESH", resourceCulture);
            }
        }
        
        internal static string STR_ROW {
            get {
                return ResourceManager.GetString("STR_ROW", resourceCulture);
            }
        }
        
        internal static string STR_ROW1OF1 {
            get {
                return ResourceManager.GetString("STR_ROW1OF1", resourceCulture);
            }
        }
        
        internal static string STR_S {
            get {
                return ResourceManager.GetString("STR_S", resourceCulture);
            }
        }
        
        internal static string STR_SAVE_TO_FILE {
            get {
                return ResourceManager.GetString("STR_SAVE_TO_FILE", resourceCulture);
            }
        }
        
        internal static string STR_SAVEAS_FILTER {
            get {
                return ResourceManager.GetString("STR_SAVEAS_FILTER", resourceCulture);
            }
        }
        
        internal static string STR_SCIENTIFIC {
            get {
                return ResourceManager.GetString("STR_SCIENTIFIC", resourceCulture);
            }
        }
        
        internal static string STR_SELECT_DYN_SYMBOL {
            get {
                return ResourceManager.GetString("STR_SELECT_DYN_SYMBOL", resourceCulture);
            }
        }
        
        internal static string STR_SELECT_SYMBOL {
            get {
                return ResourceManager.GetString("STR_SELECT_SYMBOL", resourceCulture);
            }
        }
        
        internal static string STR_SHOW_ALL {
            get {
                return ResourceManager.GetString("STR_SHOW_ALL", resourceCulture);
            }
        }
        
        internal static string STR_SHOW_ALL2 {
            get {
                return ResourceManager.GetString("STR_SHOW_ALL2", resourceCulture);
            }
        }
        
        internal static string STR_SIGMA {
            get {
                return ResourceManager.GetString("STR_SIGMA", resourceCulture);
            }
        }
        
        internal static string STR_SLASH {
            get {
                return ResourceManager.GetString("STR_SLASH", resourceCulture);
            }
        }
        
        internal static string STR_SLASH_SLASH {
            get {
                return ResourceManager.GetString("STR_SLASH_SLASH", resourceCulture);
            }
        }
        
        internal static string STR_SLOPE_OFFSET {
            get {
                return ResourceManager.GetString("STR_SLOPE_OFFSET", resourceCulture);
            }
        }
        
        internal static string STR_SPACE_CL {
            get {
                return ResourceManager.GetString("STR_SPACE_CL", resourceCulture);
            }
        }
        
        internal static string STR_SPACE_LCL {
            get {
                return ResourceManager.GetString("STR_SPACE_LCL", resourceCulture);
            }
        }
        
        internal static string STR_SPACE_LSL {
            get {
                return ResourceManager.GetString("STR_SPACE_LSL", resourceCulture);
            }
        }
        
        internal static string STR_SPACE_UCL {
            get {
                return ResourceManager.GetString("STR_SPACE_UCL", resourceCulture);
            }
        }
        
        internal static string STR_SPACE_USL {
            get {
                return ResourceManager.GetString("STR_SPACE_USL", resourceCulture);
            }
        }
        
        internal static string STR_SQCCL {
            get {
                return ResourceManager.GetString("STR_SQCCL", resourceCulture);
            }
        }
        
        internal static string STR_SQCLCL {
            get {
                return ResourceManager.GetString("STR_SQCLCL", resourceCulture);
            }
        }
        
        internal static string STR_SQCLSL {
            get {
                return ResourceManager.GetString("STR_SQCLSL", resourceCulture);
            }
        }
        
        internal static string STR_SQCUCL {
            get {
                return ResourceManager.GetString("STR_SQCUCL", resourceCulture);
            }
        }
        
        internal static string STR_SQCUSL {
            get {
                return ResourceManager.GetString("STR_SQCUSL", resourceCulture);
            }
        }
        
        internal static string STR_START_TIME {
            get {
                return ResourceManager.GetString("STR_START_TIME", resourceCulture);
            }
        }
        
        internal static string STR_STATISTIC {
            get {
                return ResourceManager.GetString("STR_STATISTIC", resourceCulture);
            }
        }
        
        internal static string STR_STATISTICS {
            get {
                return ResourceManager.GetString("STR_STATISTICS", resourceCulture);
            }
        }
        
        internal static string STR_STATISTICS2 {
            get {
                return ResourceManager.GetString("STR_STATISTICS2", resourceCulture);
            }
        }
        
        internal static string STR_STATUS {
            get {
                return ResourceManager.GetString("STR_STATUS", resourceCulture);
            }
        }
        
        internal static string STR_STDDEV {
            get {
                return ResourceManager.GetString("STR_STDDEV", resourceCulture);
            }
        }
        
        internal static string STR_SUBSTITUTED {
            get {
                return ResourceManager.GetString("STR_SUBSTITUTED", resourceCulture);
            }
        }
        
        internal static string STR_SYSTEM {
            get {
                return ResourceManager.GetString("STR_SYSTEM", resourceCulture);
            }
        }
        
        internal static string STR_TIME {
            get {
                return ResourceManager.GetString("STR_TIME", resourceCulture);
            }
        }
        
        internal static string STR_TIME_DAY {
            get {
                return ResourceManager.GetString("STR_TIME_DAY", resourceCulture);
            }
        }
        
        internal static string STR_TIME_DAYS {
            get {
                return ResourceManager.GetString("STR_TIME_DAYS", resourceCulture);
            }
        }
        
        internal static string STR_TIME_HOUR {
            get {
                return ResourceManager.GetString("STR_TIME_HOUR", resourceCulture);
            }
        }
        
        internal static string STR_TIME_HOURS {
            get {
                return ResourceManager.GetString("STR_TIME_HOURS", resourceCulture);
            }
        }
        
        internal static string STR_TIME_INTERVAL {
            get {
                return ResourceManager.GetString("STR_TIME_INTERVAL", resourceCulture);
            }
        }
        
        internal static string STR_TIME_MINUTE {
            get {
                return ResourceManager.GetString("STR_TIME_MINUTE", resourceCulture);
            }
        }
        
        internal static string STR_TIME_MINUTES {
            get {
                return ResourceManager.GetString("STR_TIME_MINUTES", resourceCulture);
            }
        }
        
        internal static string STR_TIME_RANGE {
            get {
                return ResourceManager.GetString("STR_TIME_RANGE", resourceCulture);
            }
        }
        
        internal static string STR_TIME_SECOND {
            get {
                return ResourceManager.GetString("STR_TIME_SECOND", resourceCulture);
            }
        }
        
        internal static string STR_TIME_SECONDS {
            get {
                return ResourceManager.GetString("STR_TIME_SECONDS", resourceCulture);
            }
        }
        
        internal static string STR_TIME_YEAR {
            get {
                return ResourceManager.GetString("STR_TIME_YEAR", resourceCulture);
            }
        }
        
        internal static string STR_TIME_YEARS {
            get {
                return ResourceManager.GetString("STR_TIME_YEARS", resourceCulture);
            }
        }
        
        internal static string STR_TIMESTAMP {
            get {
                return ResourceManager.GetString("STR_TIMESTAMP", resourceCulture);
            }
        }
        
        internal static string STR_TOO_MANY_PTS {
            get {
                return ResourceManager.GetString("STR_TOO_MANY_PTS", resourceCulture);
            }
        }
        
        internal static string STR_TOO_MANY_PTSTOSHOW {
            get {
                return ResourceManager.GetString("STR_TOO_MANY_PTSTOSHOW", resourceCulture);
            }
        }
        
        internal static string STR_TREND_UP_OR_DOWN {
            get {
                return ResourceManager.GetString("STR_TREND_UP_OR_DOWN", resourceCulture);
            }
        }
        
        internal static string STR_UCL {
            get {
                return ResourceManager.GetString("STR_UCL", resourceCulture);
            }
        }
        
        internal static string STR_UCL2 {
            get {
                return ResourceManager.GetString("STR_UCL2", resourceCulture);
            }
        }
        
        internal static string STR_USL {
            get {
                return ResourceManager.GetString("STR_USL", resourceCulture);
            }
        }
        
        internal static string STR_USL2 {
            get {
                return ResourceManager.GetString("STR_USL2", resourceCulture);
            }
        }
        
        internal static string STR_VALUE {
            get {
                return ResourceManager.GetString("STR_VALUE", resourceCulture);
            }
        }
        
        internal static string STR_WAIT {
            get {
                return ResourceManager.GetString("STR_WAIT", resourceCulture);
            }
        }
        
        internal static string STR_WARNING_NOHELP {
            get {
                return ResourceManager.GetString("STR_WARNING_NOHELP", resourceCulture);
            }
        }
        
        internal static string STR_WITHIN_1_SIGMA {
            get {
                return ResourceManager.GetString("STR_WITHIN_1_SIGMA", resourceCulture);
            }
        }
        
        internal static string STR_XTAG {
            get {
                return ResourceManager.GetString("STR_XTAG", resourceCulture);
            }
        }
        
        internal static string STR_XYISNULL {
            get {
                return ResourceManager.GetString("STR_XYISNULL", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SUBSTITUTED {
            get {
                object obj = ResourceManager.GetObject("SUBSTITUTED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
