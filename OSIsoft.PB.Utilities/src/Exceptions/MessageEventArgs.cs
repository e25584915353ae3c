using System;

namespace OSIsoft.PB.Utilities.Exceptions
{

	#region Enums

	/// 
	/// Enumeration for the type of message

	/// 
    public enum MessageTypes
        : int
    {
        /// 
        /// Message is an information note.

        /// 
        Information = 0 ,
        /// 
        /// This is an informative message that may be of importance to the user.

        /// 
        Informative = 1,
        /// 
        /// This is an warning message.

        /// 
        Warning = 2 ,
        /// 
        /// This is an error message.

        /// 
        Error = 3,
        /// 
        /// The same as Information.

        /// 
        Info = Information
    };

	#endregion
	/// 
	/// Message Custom Event Args - used throughout the software to 

	/// pass information about error conditions that arise.

	///

	public class MessageEventArgs : EventArgs
	{
		#region Local Data

		private string passedMessage = null;

		private Exception passedException = null;

		private string passedStack = null;

		private MessageTypes passedType;

		#endregion
		#region Construction/Destruction

		/// Constructor

		///

		///  The string message

		/// The type from the MessageTypes enumeration.

		public MessageEventArgs( string message, MessageTypes typ)
		{
			passedMessage = message;
			passedType = typ;
		}

		/// 
		/// Constructor

		/// 
		/// An exception on, which to communicate errors.

		public MessageEventArgs( Exception ex )
		{
			passedType = MessageTypes.Error;

			if( ex != null )
			{
				passedStack = ex.StackTrace;

				passedMessage = ex.Message;

				passedException = ex;
			}
		}

		#endregion

		#region Public Members

		/// The message

		///

		public string Message
		{
			get{ return passedMessage; }
		}

		/// 
		/// The type from the MessageTypes enumeration.

		/// 
		public MessageTypes MessageType
		{
			get{ return passedType; }
		}

		/// The stack trace from the exception.

		///

		public string Stack
		{
			get{ return passedStack; }
		}

		/// The exception for this message,

		///

		public Exception PassedException
		{
			get{ return passedException ; }
		}

		#endregion
	}
}
