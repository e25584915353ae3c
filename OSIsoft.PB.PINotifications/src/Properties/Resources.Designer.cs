namespace OSIsoft.PB.PINotifications.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>Strongly typed access to the images, icons and texts of the control.</summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("OSIsoft.PB.PINotifications.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap Calendar_scheduleHS { get { return GetBitmap("Calendar_scheduleHS"); } }

        internal static Bitmap Collapse { get { return GetBitmap("Collapse"); } }

        internal static Bitmap Connected16 { get { return GetBitmap("Connected16"); } }

        internal static Bitmap DataContainer_MoveLastHS { get { return GetBitmap("DataContainer_MoveLastHS"); } }

        internal static Bitmap Delete16 { get { return GetBitmap("Delete16"); } }

        internal static Bitmap DeleteHighlighted16 { get { return GetBitmap("DeleteHighlighted16"); } }

        internal static Bitmap DeleteRed { get { return GetBitmap("DeleteRed"); } }

        internal static Bitmap Disconnected16 { get { return GetBitmap("Disconnected16"); } }

        internal static Bitmap Expand { get { return GetBitmap("Expand"); } }

        internal static Bitmap Help { get { return GetBitmap("Help"); } }

        internal static Icon ICO_ERROR { get { return GetIcon("ICO_ERROR"); } }

        internal static Icon ICO_INFO { get { return GetIcon("ICO_INFO"); } }

        internal static Icon ICO_WARNING { get { return GetIcon("ICO_WARNING"); } }

        internal static string IDS_BUSY { get { return GetText("IDS_BUSY"); } }

        internal static string IDS_CALENDAR_AVAILABILITY { get { return GetText("IDS_CALENDAR_AVAILABILITY"); } }

        internal static string IDS_CALENDAR_CUR_BUSY { get { return GetText("IDS_CALENDAR_CUR_BUSY"); } }

        internal static string IDS_CALENDAR_CUR_NOTWORKING { get { return GetText("IDS_CALENDAR_CUR_NOTWORKING"); } }

        internal static string IDS_CALENDAR_CUR_OOF { get { return GetText("IDS_CALENDAR_CUR_OOF"); } }

        internal static string IDS_CALENDAR_CUR_TENTATIVE { get { return GetText("IDS_CALENDAR_CUR_TENTATIVE"); } }

        internal static string IDS_CALENDAR_FREE_FOR { get { return GetText("IDS_CALENDAR_FREE_FOR"); } }

        internal static string IDS_CALENDAR_FREE_UNTIL { get { return GetText("IDS_CALENDAR_FREE_UNTIL"); } }

        internal static string IDS_COMMUNICATOR_CONTACTS { get { return GetText("IDS_COMMUNICATOR_CONTACTS"); } }

        internal static string IDS_CONNECTION_ERROR { get { return GetText("IDS_CONNECTION_ERROR"); } }

        internal static string IDS_CONTACTS { get { return GetText("IDS_CONTACTS"); } }

        internal static string IDS_CONVERSATION { get { return GetText("IDS_CONVERSATION"); } }

        internal static string IDS_CURRENT_SYSTEM { get { return GetText("IDS_CURRENT_SYSTEM"); } }

        internal static string IDS_DISPLAY_UNSAVED { get { return GetText("IDS_DISPLAY_UNSAVED"); } }

        internal static string IDS_EIGHT_HOURS { get { return GetText("IDS_EIGHT_HOURS"); } }

        internal static string IDS_ERROR_ADDING_CONTACT { get { return GetText("IDS_ERROR_ADDING_CONTACT"); } }

        internal static string IDS_ERROR_ALREADY_EXISTS { get { return GetText("IDS_ERROR_ALREADY_EXISTS"); } }

        internal static string IDS_ERROR_APP_NOT_SET { get { return GetText("IDS_ERROR_APP_NOT_SET"); } }

        internal static string IDS_ERROR_APPLICATIONNOTSET { get { return GetText("IDS_ERROR_APPLICATIONNOTSET"); } }

        internal static string IDS_ERROR_ARG_NULL { get { return GetText("IDS_ERROR_ARG_NULL"); } }

        internal static string IDS_ERROR_CALENDAR_NOT_AVAILABLE { get { return GetText("IDS_ERROR_CALENDAR_NOT_AVAILABLE"); } }

        internal static string IDS_ERROR_COM_DEFAULT { get { return GetText("IDS_ERROR_COM_DEFAULT"); } }

        internal static string IDS_ERROR_COMMUNICATOR { get { return GetText("IDS_ERROR_COMMUNICATOR"); } }

        internal static string IDS_ERROR_COMMUNICATOR_SIGNIN { get { return GetText("IDS_ERROR_COMMUNICATOR_SIGNIN"); } }

        internal static string IDS_ERROR_CONTACT_NOT_EXIST { get { return GetText("IDS_ERROR_CONTACT_NOT_EXIST"); } }

        internal static string IDS_ERROR_CURRENT_USER_NOT_FOUND { get { return GetText("IDS_ERROR_CURRENT_USER_NOT_FOUND"); } }

        internal static string IDS_ERROR_FAILED_CONTEXT { get { return GetText("IDS_ERROR_FAILED_CONTEXT"); } }

        internal static string IDS_ERROR_INVALID_OBJECT { get { return GetText("IDS_ERROR_INVALID_OBJECT"); } }

        internal static string IDS_ERROR_NO_ATTRIBUTE_PATH { get { return GetText("IDS_ERROR_NO_ATTRIBUTE_PATH"); } }

        internal static string IDS_ERROR_NO_COMMUNICATIONS { get { return GetText("IDS_ERROR_NO_COMMUNICATIONS"); } }

        internal static string IDS_ERROR_NO_COMMUNICATOR { get { return GetText("IDS_ERROR_NO_COMMUNICATOR"); } }

        internal static string IDS_ERROR_NO_PARENT_GROUP { get { return GetText("IDS_ERROR_NO_PARENT_GROUP"); } }

        internal static string IDS_ERROR_NOFILE { get { return GetText("IDS_ERROR_NOFILE"); } }

        internal static string IDS_ERROR_NOSYSTEM { get { return GetText("IDS_ERROR_NOSYSTEM"); } }

        internal static string IDS_ERROR_OBJECTNOTSET { get { return GetText("IDS_ERROR_OBJECTNOTSET"); } }

        internal static string IDS_ERROR_OUTLOOK { get { return GetText("IDS_ERROR_OUTLOOK"); } }

        internal static string IDS_ERROR_RETRIEVING_PHONE { get { return GetText("IDS_ERROR_RETRIEVING_PHONE"); } }

        internal static string IDS_ERROR_SYMBOL { get { return GetText("IDS_ERROR_SYMBOL"); } }

        internal static string IDS_ERROR_TIMEZONESERVER { get { return GetText("IDS_ERROR_TIMEZONESERVER"); } }

        internal static string IDS_ERROR_WRONGLEVEL { get { return GetText("IDS_ERROR_WRONGLEVEL"); } }

        internal static string IDS_FOUND_RESULTS { get { return GetText("IDS_FOUND_RESULTS"); } }

        internal static string IDS_FREE { get { return GetText("IDS_FREE"); } }

        internal static string IDS_MAIL_SC_HTML_BODY { get { return GetText("IDS_MAIL_SC_HTML_BODY"); } }

        internal static string IDS_MAIL_SC_SUBJECT { get { return GetText("IDS_MAIL_SC_SUBJECT"); } }

        internal static string IDS_MAIL_SENT { get { return GetText("IDS_MAIL_SENT"); } }

        internal static string IDS_MENU_HIDECONTACTS { get { return GetText("IDS_MENU_HIDECONTACTS"); } }

        internal static string IDS_MENU_SHOWCONTACTS { get { return GetText("IDS_MENU_SHOWCONTACTS"); } }

        internal static string IDS_NO_SYSTEM { get { return GetText("IDS_NO_SYSTEM"); } }

        internal static string IDS_NOTIFICATIONS { get { return GetText("IDS_NOTIFICATIONS"); } }

        internal static string IDS_NOTIFICATIONS_MENU { get { return GetText("IDS_NOTIFICATIONS_MENU"); } }

        internal static string IDS_NOTIFICATIONS_NUM { get { return GetText("IDS_NOTIFICATIONS_NUM"); } }

        internal static string IDS_NOTIFICATIONS_VIEW { get { return GetText("IDS_NOTIFICATIONS_VIEW"); } }

        internal static string IDS_NOTWORKING { get { return GetText("IDS_NOTWORKING"); } }

        internal static string IDS_OOF { get { return GetText("IDS_OOF"); } }

        internal static string IDS_OTHER_CONTACTS { get { return GetText("IDS_OTHER_CONTACTS"); } }

        internal static string IDS_PAUSE_TEXT { get { return GetText("IDS_PAUSE_TEXT"); } }

        internal static string IDS_PRESENCE_APPOFLINE { get { return GetText("IDS_PRESENCE_APPOFLINE"); } }

        internal static string IDS_PRESENCE_AVAILABLE { get { return GetText("IDS_PRESENCE_AVAILABLE"); } }

        internal static string IDS_PRESENCE_AWAY { get { return GetText("IDS_PRESENCE_AWAY"); } }

        internal static string IDS_PRESENCE_BRB { get { return GetText("IDS_PRESENCE_BRB"); } }

        internal static string IDS_PRESENCE_BUSY { get { return GetText("IDS_PRESENCE_BUSY"); } }

        internal static string IDS_PRESENCE_DND { get { return GetText("IDS_PRESENCE_DND"); } }

        internal static string IDS_PRESENCE_INACTIVE { get { return GetText("IDS_PRESENCE_INACTIVE"); } }

        internal static string IDS_PRESENCE_OFFLINE { get { return GetText("IDS_PRESENCE_OFFLINE"); } }

        internal static string IDS_PRESENCE_UNKNOWN { get { return GetText("IDS_PRESENCE_UNKNOWN"); } }

        internal static string IDS_RESUME_TEXT { get { return GetText("IDS_RESUME_TEXT"); } }

        internal static string IDS_SEARCHING { get { return GetText("IDS_SEARCHING"); } }

        internal static string IDS_SUBSCRIPTIONS { get { return GetText("IDS_SUBSCRIPTIONS"); } }

        internal static string IDS_TENTATIVE { get { return GetText("IDS_TENTATIVE"); } }

        internal static string IDS_TOOLTIP_COLLAPSE { get { return GetText("IDS_TOOLTIP_COLLAPSE"); } }

        internal static string IDS_TOOLTIP_EXPAND { get { return GetText("IDS_TOOLTIP_EXPAND"); } }

        internal static string IDS_WARNING_ACOUNTUNAVAILABLE { get { return GetText("IDS_WARNING_ACOUNTUNAVAILABLE"); } }

        internal static string IDS_WARNING_ADD_GROUP_EXISTS { get { return GetText("IDS_WARNING_ADD_GROUP_EXISTS"); } }

        internal static string IDS_WARNING_INCOMPATIBLE_CONTACT { get { return GetText("IDS_WARNING_INCOMPATIBLE_CONTACT"); } }

        internal static string IDS_WARNING_MESSAGE_SELF { get { return GetText("IDS_WARNING_MESSAGE_SELF"); } }

        internal static string IDS_WARNING_NOHELP { get { return GetText("IDS_WARNING_NOHELP"); } }

        internal static string IDS_WARNING_NOTIMERANGE { get { return GetText("IDS_WARNING_NOTIMERANGE"); } }

        internal static string IDS_WARNING_NOTIMESPAN { get { return GetText("IDS_WARNING_NOTIMESPAN"); } }

        internal static string IDS_WARNING_NOUSER { get { return GetText("IDS_WARNING_NOUSER"); } }

        internal static string IDS_WARNING_SENDMAIL { get { return GetText("IDS_WARNING_SENDMAIL"); } }

        internal static Bitmap Pause { get { return GetBitmap("Pause"); } }

        internal static Bitmap presenceAway { get { return GetBitmap("presenceAway"); } }

        internal static Bitmap presenceBlock { get { return GetBitmap("presenceBlock"); } }

        internal static Bitmap presenceBusy { get { return GetBitmap("presenceBusy"); } }

        internal static Bitmap presenceDnd { get { return GetBitmap("presenceDnd"); } }

        internal static Bitmap presenceIdleBusy { get { return GetBitmap("presenceIdleBusy"); } }

        internal static Bitmap presenceIdleOnline { get { return GetBitmap("presenceIdleOnline"); } }

        internal static Bitmap presenceOffline { get { return GetBitmap("presenceOffline"); } }

        internal static Bitmap presenceOnline { get { return GetBitmap("presenceOnline"); } }

        internal static Bitmap presenceUnknown { get { return GetBitmap("presenceUnknown"); } }

        internal static Bitmap PropertiesHS { get { return GetBitmap("PropertiesHS"); } }

        internal static Bitmap Run { get { return GetBitmap("Run"); } }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        private static Icon GetIcon(string name)
        {
            return (Icon)ResourceManager.GetObject(name, resourceCulture);
        }

        private static string GetText(string name)
        {
            return ResourceManager.GetString(name, resourceCulture);
        }
    }
}
