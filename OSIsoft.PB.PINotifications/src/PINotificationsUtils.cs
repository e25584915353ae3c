namespace OSIsoft.PB.PINotifications
{
    using System.Runtime.InteropServices;

    using PBObjLib;

    /// <summary>
    /// Interface that exposes the host application and the parent dock window
    /// of the NotificationsControl
    /// </summary>
    [Guid("7BD9A1F8-BAD6-4181-BD0D-E70593D3C4FF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INotifyCtl
    {
        /// <summary>
        /// The interface is dual, so COM clients may bind to its members by vtable position.
        /// Adding, removing or reordering members without changing the Guid breaks clients that
        /// were already compiled against it.
        /// </summary>
        Application Application { get; }

        /// <summary>
        /// Must stay after Application, for the same vtable reason.
        /// </summary>
        PBDockWindow ParentDW { get; }
    }

    /// <summary>Interface for a factory object to surface an instance of the Messenger object on demand.</summary>
    [ComVisible(false)]
    public interface IMessengerFactory
    {
        /// <summary>Gets a reference to the Messenger for the NotificationsControl make calls from.</summary>
        /// <returns>A CommunicatorAPI.Messenger object.</returns>
        CommunicatorAPI.Messenger GetMessenger();

        /// <summary>Determines whether any instance of Communicator (3.0|5.0|Lync) is currently running.</summary>
        /// <returns>A value indicating whether Communicator (3.0|5.0|Lync) is currently running.</returns>
        bool IsCommunicatorRunning();
    }

    /// <summary>Constants to be used throughout the code.</summary>
    [ComVisible(false)]
    public static class Constants
    {
        #region Error codes

        /// <summary>The Error Code returned when CommunicatorAPI cannot connect to a User.</summary>
        /// <remarks>See https://technet.microsoft.com/en-us/library/hh501839.aspx#BKMK_EUserNotFound</remarks>
        public const uint MsgrEUserNotFound = 0x8100030A;

        #endregion

        #region Names of data stored in config or .INI files

        /// <summary>
        /// These strings are the key names stored in config or .INI files. Renaming one means
        /// settings saved under the old name are no longer found, and the control falls back to its
        /// defaults.
        /// </summary>
        public const string ContactsPinned = "CONTACTS_PINNED";
        public const string ContactsVisibility = "CONTACTS_VISIBILITY";
        public const string ContactsWidth = "CONTACTS_WIDTH";
        public const string ContactsHeight = "CONTACTS_HEIGHT";
        public const string ContactsPosition = "CONTACTS_POSITION";
        public const string ContactsSort = "CONTACTS_SORT";
        public const string ContactsSortInterval = "CONTACTS_SORT_INTERVAL";
        /// <summary>
        /// Keep every key distinct. Two settings sharing one key would read and overwrite each
        /// other's values.
        /// </summary>
        public const string ContactsSigninDelay = "CONTACTS_SIGNIN_DELAY";

        #endregion

        #region Config defaults

        /// <summary>
        /// Defaults for stored settings. Changing one alters the behaviour of any installation that
        /// has no saved value for that setting.
        /// </summary>
        public const int DefaultSize = 300;
        public const int DefaultSortInteval = 30000;
        public const int DefaultSigninDelay = 5000;
        #endregion

        #region Active Directory connectivity parameters

        // ReSharper disable InconsistentNaming
        public const string ActiveDirectoryPrimarySipAddress = "msRTCSIP-PrimaryUserAddress";

        // ReSharper restore InconsistentNaming
        #endregion

        #region ProcessBook based constants

        // The name simulating the "[Startup]" section of the ProcessBook.ini file
        public const string StartupINISection = "Startup";

        // The name used as a key to access the settings for this control.
        public const string ProcessBookINIKey = "ProcessBook";

        // The string value that indicates the ProcessBook is in View Only mode
        public const string ViewOnlyINIValue = "Primary";

        #endregion
    }
}
