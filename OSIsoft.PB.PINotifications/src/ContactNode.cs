using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using CommunicatorAPI;
using OSIsoft.PB.PINotifications.Properties;

namespace OSIsoft.PB.PINotifications {
    /// <summary>
    ///  Class to maintain a contact node in the contact list control.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class ContactNode : CommunicatorNode {
        #region Constants & Enumerations
        /// <summary>
        ///  The online status of a contact, expressed as an availability level.
        /// </summary>
        public enum Presence {
            /// <summary>
            ///  Contact groups do not have a presence status.
            /// </summary>
            NotDefined = -2,
            /// <summary>
            ///  Contact has been blocked and cannot conduct a IM conversation.
            /// </summary>
            Blocked,
            /// <summary>
            ///  Unknown states.
            /// </summary>
            Unknown,
            /// <summary>
            ///  Contact is Available.
            /// </summary>
            Available = 3000,
            /// <summary>
            ///  Contact is Idle while Available.
            /// </summary>
            IdleOnline = 4500,
            /// <summary>
            ///  Contact is Busy.
            /// </summary>
            Busy = 6000,
            /// <summary>
            ///  Contact is Idle while Busy.
            /// </summary>
            IdleBusy = 7500,
            /// <summary>
            ///  Contact is Do not Disturb.
            /// </summary>
            DoNotDisturb = 9000,
            /// <summary>
            ///  Contact has stepped out and will BRB.
            /// </summary>
            BeRightBack = 12000,
            /// <summary>
            ///  Contact is Away.
            /// </summary>
            Away = 15000,
            /// <summary>
            ///  And the contact who disappears quietly is OFFLINE.
            /// </summary>
            Offline = 18000
        }
        #endregion

        #region Private Member Variables
        /// <summary>
        /// NotDefined until the first update, so it maps to the unknown icon 9 when compared.
        /// </summary>
        private Presence presenceStatus = Presence.NotDefined;
        private int presenceAvailability;
        private IMessengerContact messengerContact = null;
        private IMessengerContactAdvanced messengerContactAdvanced = null;
        #endregion

        #region Constructors
        /// <summary>
        ///  Initializes a new instance of the <see cref="ContactNode"/> class.
        /// </summary>
        /// <param name="contact">Contact for which the instance is getting created.</param>
        public ContactNode(IMessengerContact contact) {
            // A null contact leaves the node with no text, name or wrapped contact, and its status
            // stays NotDefined.
            if (null != contact) {
                Text = contact.FriendlyName;
                Name = contact.SigninName;
                messengerContact = contact;
                // Null when the contact lacks the advanced interface; ProcessUpdate then falls
                // back to the basic status.
                messengerContactAdvanced = contact as IMessengerContactAdvanced;
                ProcessUpdate();
            }
        }
        /// <summary>
        ///  Constructor use to Load back serialized instances.
        /// </summary>
        /// <param name="info"> Serialization Info.</param>
        /// <param name="context">Streaming context for serialization.</param>
        protected ContactNode(SerializationInfo info,
                              StreamingContext context)
            : base(info, context) {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Property to get the availability returned by the advanced contact interface.
        /// </summary>
        public int Availability {
            get { return presenceAvailability; }
        }

        /// <summary>
        ///  Property to get the Messenger contact that this node wraps around.
        /// </summary>
        public IMessengerContact Contact {
            get { return messengerContact; }
        }

        /// <summary>
        ///  Property to get the current online status of the contact.
        /// </summary>
        public Presence Status {
            get { return presenceStatus; }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Method to compare the contact with another node.
        /// </summary>
        /// <param name="node">Generic node to be compared.</param>
        /// <returns>
        /// 	<c>-1</c> - This contact has a lower image index for its online status. <br></br>
        /// 	<c>1</c> - This contact has a higher image index for its online status, or the other node is not a contact. <br></br>
        /// 	Otherwise the case-insensitive comparison of the names.
        /// </returns>
        public override int CompareTo(CommunicatorNode node) {
            ContactNode c = node as ContactNode;
            // Any other node sorts after this contact, so contacts never precede on a non-contact
            // argument.
            if (null == c)
                return 1;

            // The name comparison ignores case and uses the current culture, so "alice" and
            // "Alice" tie and are left to image order alone.
            int retCompare = String.Compare(Text, c.Text, true, CultureInfo.CurrentCulture);
            short imageCurrentIndex = GetImageIndex(Status);
            short imageComparateIndex = GetImageIndex(c.Status);
            
            // Ordering is by image index, not by the Presence value: BeRightBack (index 2) sorts
            // before Busy (index 5) although its enum value is larger.
            if (imageCurrentIndex < imageComparateIndex)
                return -1;
            else if (imageCurrentIndex > imageComparateIndex)
                return 1;
            // Same presence icon, so contacts fall back to alphabetical order by their display
            // text.
            return retCompare;
        }

        /// <summary>
        /// Method to determine is the node is a group or an actual contact.
        /// </summary>
        /// <returns><c>false</c> - The node is not a group, it is a contact.</returns>
        public override bool IsGroup() {
            return false;
        }

        /// <summary>
        /// Handler to the update event fired when the contact status has changed.
        /// </summary>
        public override void Update() {
            ProcessUpdate();
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Method to get the string corresponding to a CALENDAR_STATE enum.
        /// </summary>
        /// <param name="calState">CALENDAR_STATE for the contact</param>
        /// <returns>
        ///		<c>IDS_BUSY</c>              - CALENDAR_STATE was Busy. <br></br>
        ///		<c>IDS_FREE</c>              - CALENDAR_STATE was FREE. <br></br>
        ///		<c>IDS_OOF</c>               - CALENDAR_STATE was OOF. <br></br>
        ///		<c>IDS_TENTATIVE</c>         - CALENDAR_STATE was Tentative. <br></br>
        ///		<c>IDS_NOTWORKING</c>        - CALENDAR_STATE was NOT WORKING. <br></br>
        ///		<c>IDS_ERROR_CALENDAR_NOT_AVAILABLE</c> - Any other CALENDAR_STATE.
        /// </returns>
        internal static string GetCalendarState(CALENDAR_STATE calState) {
            // Maps a calendar state to its resource text for the next-state part of the
            // availability message.
            string stateString;
            switch (calState) {
                case CALENDAR_STATE.CAL_BUSY:
                    stateString = Resources.IDS_BUSY;
                    break;
                case CALENDAR_STATE.CAL_FREE:
                    stateString = Resources.IDS_FREE;
                    break;
                case CALENDAR_STATE.CAL_OOF:
                    stateString = Resources.IDS_OOF;
                    break;
                case CALENDAR_STATE.CAL_TENTATIVE:
                    stateString = Resources.IDS_TENTATIVE;
                    break;
                case CALENDAR_STATE.CAL_NOTWORKING:
                    stateString = Resources.IDS_NOTWORKING;
                    break;
                // States outside the five listed, including CAL_NONE, yield the not-available
                // text.
                default:
                    stateString = Resources.IDS_ERROR_CALENDAR_NOT_AVAILABLE;
                    break;
            }
            return stateString;
        }
        
        /// <summary>
        /// Method to Get the calendar situation for this contact.
        /// </summary>
        /// <returns>
        ///		<c>IDS_ERROR_CALENDAR_NOT_AVAILABLE</c>      - No calendar state exists for this contact. <br></br>
        ///		<c>IDS_CALENDAR_FREE_FOR, IDS_EIGHT_HOURS</c>        - Contact is free for next 8 hours. <br></br>
        ///		<c>IDS_CALENDAR_FREE_UNTIL, ***TIME***</c>           - Contact is free until ***TIME***. <br></br>
        ///		<c>IDS_CALENDAR_AVAILABILITY, IDS_CALENDAR_CUR_BUSY, 
        ///             ***STATE***, ***TIME***</c>       - CurrentState is busy and will be in ***STATE*** until ***TIME***. <br></br>
        ///		<c>IDS_CALENDAR_AVAILABILITY, IDS_CALENDAR_CUR_OOF, 
        ///             ***STATE***, ***TIME***</c>        - CurrentState is out of office and will be in ***STATE*** until ***TIME***. <br></br>
        ///		<c>IDS_CALENDAR_AVAILABILITY, IDS_CALENDAR_CUR_NOTWORKING, 
        ///             ***STATE***, ***TIME***</c> - CurrentState is not working and will be in ***STATE*** until ***TIME***. <br></br>
        ///		<c>IDS_CALENDAR_AVAILABILITY, IDS_CALENDAR_CUR_TENTATIVE, 
        ///             ***STATE***, ***TIME***</c>  - CurrentState is tentative and will be in ***STATE*** until ***TIME***.
        /// </returns>
        internal String GetCalendarAvailability() {
            String calState = Resources.IDS_ERROR_CALENDAR_NOT_AVAILABLE;
            // Only the advanced interface exposes calendar data; plain contacts always get the
            // not-available text.
            if (null != messengerContactAdvanced) {
                object[] object_prop = messengerContactAdvanced.PresenceProperties as object[];
                try {
                    // Slots 8, 9 and 10 of the presence property array hold current calendar
                    // state, next state and the time the current state lasts; a null array or slot
                    // makes the casts throw, handled below.
                    CALENDAR_STATE curState = (CALENDAR_STATE)object_prop[8];
                    CALENDAR_STATE nextState = (CALENDAR_STATE)object_prop[9];
                    DateTime timeInState = (DateTime)object_prop[10];
                    // Without a next state there is no boundary to report, so the text stays "not
                    // available".
                    if (nextState == CALENDAR_STATE.CAL_NONE)
                        calState = Resources.IDS_ERROR_CALENDAR_NOT_AVAILABLE;
                    else {
                        switch (curState) {
                            case CALENDAR_STATE.CAL_FREE:
                                // Free with no change ahead, or a change eight or more hours away,
                                // both read as free for eight hours; a change at 14:00 seen at
                                // 09:00 counts as eight hours or more.
                                if ((nextState == curState) ||
                                   (((timeInState - DateTime.Now) >= TimeSpan.FromHours(8))))
                                    calState =
                                        string.Format(CultureInfo.CurrentCulture,
                                        Resources.IDS_CALENDAR_FREE_FOR,
                                        Resources.IDS_EIGHT_HOURS);
                                else
                                    calState = string.Format(CultureInfo.CurrentCulture,
                                        Resources.IDS_CALENDAR_FREE_UNTIL,
                                        timeInState.ToLongTimeString());
                                break;
                            case CALENDAR_STATE.CAL_BUSY:
                                calState = string.Format(CultureInfo.CurrentCulture,
                                    Resources.IDS_CALENDAR_AVAILABILITY,
                                    Resources.IDS_CALENDAR_CUR_BUSY,
                                    GetCalendarState(nextState), timeInState.ToLongTimeString());
                                break;
                            case CALENDAR_STATE.CAL_OOF:
                                calState = string.Format(CultureInfo.CurrentCulture,
                                    Resources.IDS_CALENDAR_AVAILABILITY,
                                    Resources.IDS_CALENDAR_CUR_OOF,
                                    GetCalendarState(nextState), timeInState.ToLongTimeString());
                                break;
                            case CALENDAR_STATE.CAL_NOTWORKING:
                                calState = string.Format(CultureInfo.CurrentCulture,
                                    Resources.IDS_CALENDAR_AVAILABILITY,
                                    Resources.IDS_CALENDAR_CUR_NOTWORKING,
                                    GetCalendarState(nextState), timeInState.ToLongTimeString());
                                break;
                            case CALENDAR_STATE.CAL_TENTATIVE:
                                calState = string.Format(CultureInfo.CurrentCulture,
                                    Resources.IDS_CALENDAR_AVAILABILITY,
                                    Resources.IDS_CALENDAR_CUR_TENTATIVE,
                                    GetCalendarState(nextState), timeInState.ToLongTimeString());
                                break;
                            default:
                                calState = Resources.IDS_ERROR_CALENDAR_NOT_AVAILABLE;
                                break;
                        }
                    }
                }
                catch (NullReferenceException) {
                    calState = Resources.IDS_ERROR_CALENDAR_NOT_AVAILABLE;
                }
                catch (COMException) {
                    calState = Resources.IDS_ERROR_CALENDAR_NOT_AVAILABLE;
                }
            }
            return calState;
        }

        /// <summary>
        /// Method to Get the index in the image list based on the state of the contact.
        /// </summary>
        /// <param name="state">State of the contact</param>
        /// <returns>
        /// 	<c>0</c>  - For a contact who is online. <br></br>
        /// 	<c>1</c>  - For a contact who is goes Idle. <br></br>
        /// 	<c>2</c>  - For a contact who is BRB. <br></br>
        /// 	<c>3</c>  - For a contact who is Away. <br></br>
        /// 	<c>4</c>  - For a contact who is goes Idle while Busy. <br></br>
        /// 	<c>5</c>  - For a contact who is Busy. <br></br>
        /// 	<c>6</c>  - For a Do not disturb contact. <br></br>
        /// 	<c>7</c>  - If this user is blocked. <br></br>
        /// 	<c>8</c>  - If this user is Offline. <br></br>
        /// 	<c>9</c>  - Unknown presence.
        /// </returns>
        private static short GetImageIndex(Presence state) {
            // The index is the image list position; its order, not the Presence values, drives
            // sorting in CompareTo.
            short index;
            switch (state) {
                case Presence.Available:
                    index = 0;
                    break;
                case Presence.IdleOnline:
                    index = 1;
                    break;
                case Presence.Busy:
                    index = 5;
                    break;
                case Presence.IdleBusy:
                    index = 4;
                    break;
                case Presence.DoNotDisturb:
                    index = 6;
                    break;
                case Presence.BeRightBack:
                    index = 2;
                    break;
                case Presence.Away:
                    index = 3;
                    break;
                case Presence.Blocked:
                    index = 7;
                    break;
                case Presence.Offline:
                    index = 8;
                    break;
                // NotDefined, Unknown and any unlisted value share the unknown icon 9, which sorts
                // last.
                default:
                    index = 9;
                    break;
            }
            return index;
        }

        /// <summary>
        /// Helper function to prcess an update event for the contact.
        /// </summary>
        private void ProcessUpdate() {
            // Reset first so a contact with neither interface ends as Unknown rather than keeping
            // the previous status.
            presenceStatus = Presence.Unknown;
            if (null != messengerContactAdvanced) {
                object[] object_prop = messengerContactAdvanced.PresenceProperties as object[];
                // Slot 5 of the presence array supplies the tooltip and slot 1 the numeric
                // availability; a null array throws here, as nothing catches it in this method.
                ToolTipText = (String)object_prop[5];
                presenceAvailability = (int)(object_prop[1]);

                // Blocked wins over any availability value.
                if (true == messengerContactAdvanced.Blocked)
                    presenceStatus = Presence.Blocked;
                else if (presenceAvailability < 3000)
                    presenceStatus = Presence.Unknown;
                else if (presenceAvailability < 4500)
                    presenceStatus = Presence.Available;
                else if (presenceAvailability < 6000)
                    presenceStatus = Presence.IdleOnline;
                else if (presenceAvailability < 7500)
                    presenceStatus = Presence.Busy;
                else if (presenceAvailability < 9000)
                    presenceStatus = Presence.IdleBusy;
                else if (presenceAvailability < 12000)
                    presenceStatus = Presence.DoNotDisturb;
                else if (presenceAvailability < 15000)
                    presenceStatus = Presence.BeRightBack;
                else if (presenceAvailability < 18000)
                    presenceStatus = Presence.Away;
                else
                    presenceStatus = Presence.Offline;
            }
            else if (null != messengerContact) {
                // Without the advanced interface the tooltip is built as the friendly name with
                // the sign-in name in brackets on the next line.
                ToolTipText = messengerContact.FriendlyName + Environment.NewLine + "(" +
                             messengerContact.SigninName + ")";
                switch (messengerContact.Status) {
                    case MISTATUS.MISTATUS_ONLINE:
                        presenceStatus = Presence.Available;
                        break;
                    case MISTATUS.MISTATUS_IDLE:
                        presenceStatus = Presence.IdleOnline;
                        break;
                    case MISTATUS.MISTATUS_BUSY:
                        presenceStatus = Presence.Busy;
                        break;
                    case MISTATUS.MISTATUS_DO_NOT_DISTURB:
                        presenceStatus = Presence.DoNotDisturb;
                        break;
                    case MISTATUS.MISTATUS_BE_RIGHT_BACK:
                        presenceStatus = Presence.BeRightBack;
                        break;
                    case MISTATUS.MISTATUS_AWAY:
                        presenceStatus = Presence.Away;
                        break;
                    case MISTATUS.MISTATUS_OFFLINE:
                        presenceStatus = Presence.Offline;
                        break;
                    // Conference and meeting both show as Busy; out of office and lunch both show
                    // as Away.
                    case MISTATUS.MISTATUS_IN_A_CONFERENCE:
                        presenceStatus = Presence.Busy;
                        break;
                    case MISTATUS.MISTATUS_IN_A_MEETING:
                        presenceStatus = Presence.Busy;
                        break;
                    case MISTATUS.MISTATUS_OUT_OF_OFFICE:
                        presenceStatus = Presence.Away;
                        break;
                    case MISTATUS.MISTATUS_OUT_TO_LUNCH:
                        presenceStatus = Presence.Away;
                        break;
                    default:
                        presenceStatus = Presence.Unknown;
                        break;
                }
                // The enum value stands in as availability, so Busy reports 6000 and Unknown
                // reports -1.
                presenceAvailability = (int)(presenceStatus);
            }
            // The same index is used selected or not, so the icon does not change when the node is
            // selected.
            SelectedImageIndex = GetImageIndex(presenceStatus);
            ImageIndex = SelectedImageIndex;
        }
        #endregion
    }
}
