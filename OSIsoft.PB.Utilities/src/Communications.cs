/*
 * Wraps two COM automation clients: Outlook for mail and a Messenger object for starting
 * conversations. IsOutlookAccessible probes Outlook once and caches the answer. SendEmail starts
 * an Outlook Application for each message, fills it through CreateMessage, and releases the COM
 * objects before returning. StartConversation picks between the IMessengerAdvanced and IMessenger3
 * interfaces of the Messenger object supplied at construction.
 */
using System;
using System.Collections;
using OSIsoft.PB.Utilities.Interfaces;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.Utilities
{
	/// <summary>
	/// PI Communicator interface exposed for remote clients.
	/// </summary>
	[ComVisible(false)]
	public class Communications : ICommunicationsGateway
	{
		/// <summary>
		/// Set only by the constructor that takes it; the parameterless constructor leaves it null.
		/// </summary>
		private CommunicatorAPI.Messenger communicator;

		private bool outlookInitialized = false;

		private bool outlookAccessible = false;

		public Communications(CommunicatorAPI.Messenger communicator)
		{
			this.communicator = communicator;
		}

		public Communications()
		{
		}

		/// <summary>
		/// Only the first call on an instance tries to reach Outlook. Every later call returns
		/// the result of that first check without checking again.
		/// </summary>
		public bool IsOutlookAccessible()
		{
			if (!outlookInitialized)
			{
				try
				{
					// The flag is set before the probe runs, so a probe that throws is never
					// retried and the answer stays false.
					outlookInitialized = true;
					// Creating the Application object starts or attaches to Outlook. Any failure
					// lands in the empty catch and leaves outlookAccessible false.
					var Maps = new Microsoft.Office.Interop.Outlook.Application();
					outlookAccessible = (Maps != null);

					// Releases the COM reference and forces a collection, so no runtime wrapper
					// from the probe keeps referencing Outlook.
					if (Marshal.IsComObject(Maps))
						Marshal.ReleaseComObject(Maps);

					Maps = null;
					GC.Collect();
				}
				catch
				{
				}
			}

			return outlookAccessible;
		}

		/// <summary>
		/// Returns true when the mail was sent or shown. Outlook failures are not
		/// caught here and reach the caller.
		/// </summary>
		public bool SendEmail(string to, string cc, string from, string body, string subject, string attachments, bool showComposer)
		{
			bool success = false;

			Microsoft.Office.Interop.Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();
			Microsoft.Office.Interop.Outlook._MailItem mailItem = CreateMessage(app, to, cc, from, body, subject, attachments);

			// Display(false) opens a non-modal compose window that the user can edit and send;
			// Send sends the message at once.
			if(showComposer)
			{
				mailItem.Display(false);
			}
			else
			{
				mailItem.Send();
			}
			// This line is reached only when nothing above threw, so the method either returns
			// true or throws.
			success = true;

			Interop.ReleaseCOM(mailItem);
			mailItem = null;
			Interop.ReleaseCOM(app);
			GC.Collect();

			return success;
		}

		/// <summary>
		/// Returns false without acting unless contacts is a non-empty ArrayList. On the
		/// IMessengerAdvanced path, the result is true when a conversation object comes back. The
		/// IMessenger3 path uses only the first contact and always returns false.
		/// </summary>
		public bool StartConversation(int convType, object contacts, string subject)
		{
			bool success = false;

			CommunicatorAPI.IMessengerAdvanced communicatorA = communicator as CommunicatorAPI.IMessengerAdvanced;
			ArrayList aList = contacts as ArrayList;
			if(communicatorA != null && aList != null && aList.Count > 0)
			{
				// This case handles Office Communicator 2005 and above
				if(communicatorA.StartConversation((CommunicatorAPI.CONVERSATION_TYPE)convType, aList.ToArray(), null, subject, null, null) != null)
				{
					success = true;
				}
			}
			else if(aList != null && aList.Count > 0)
			{
				// This case handles legacy code up to Office Communicator 2003
				switch( (CommunicatorAPI.CONVERSATION_TYPE)convType )
				{
					// Phone, audio and PSTN all start a voice call; any other type falls back to
					// an instant message.
					case CommunicatorAPI.CONVERSATION_TYPE.CONVERSATION_TYPE_VIDEO:
						((CommunicatorAPI.IMessenger3)communicator).StartVideo(aList[0]);
						break;
					case CommunicatorAPI.CONVERSATION_TYPE.CONVERSATION_TYPE_PHONE:
						((CommunicatorAPI.IMessenger3)communicator).StartVoice(aList[0]);
						break;
					case CommunicatorAPI.CONVERSATION_TYPE.CONVERSATION_TYPE_IM:
						((CommunicatorAPI.IMessenger3)communicator).InstantMessage(aList[0]);
						break;
					case CommunicatorAPI.CONVERSATION_TYPE.CONVERSATION_TYPE_AUDIO:
						((CommunicatorAPI.IMessenger3)communicator).StartVoice(aList[0]);
						break;
					case CommunicatorAPI.CONVERSATION_TYPE.CONVERSATION_TYPE_PSTN:
						((CommunicatorAPI.IMessenger3)communicator).StartVoice(aList[0]);
						break;
					default:
						((CommunicatorAPI.IMessenger3)communicator).InstantMessage(aList[0]);
						break;
				}
			}

			return success;
		}

		/// <summary>
		/// Null text fields become empty strings, and the body is set as HTML. attachments is a
		/// semicolon-separated list of file paths. Each non-empty entry is attached by value and
		/// labelled with the text after its last backslash. For example, C:\a\r.pdf;;d.txt attaches
		/// r.pdf and d.txt and skips the empty middle entry.
		/// </summary>
		private static Microsoft.Office.Interop.Outlook._MailItem CreateMessage(Microsoft.Office.Interop.Outlook._Application app, string to, string cc, string from, string body, string subject, string attachments)
		{
			Microsoft.Office.Interop.Outlook._MailItem item = app.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem) as Microsoft.Office.Interop.Outlook._MailItem;
			if (item != null)
			{
				item.To = (to != null) ? to : string.Empty;
				item.CC = (cc != null) ? cc : string.Empty;
				item.Subject = (subject != null) ? subject : string.Empty;
				item.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
				item.HTMLBody = (body != null) ? body : string.Empty;

				Microsoft.Office.Interop.Outlook.Attachment currAttachment = null;
				string displayName = string.Empty;				
				if(!String.IsNullOrEmpty(attachments))
				{
					string[] attachmentsArray = attachments.Split(new char[] { ';' });

					for(int i = 0; i < attachmentsArray.Length; i++)
					{
						if(!String.IsNullOrEmpty(attachmentsArray[i]))
						{
							string[] st = attachmentsArray[i].Split(new char[] { '\\' });
							if(st.Length > 0)
							{
								displayName = st[st.Length - 1];
							}
							// The position passed is one past the length of the HTML body.
							currAttachment = item.Attachments.Add(attachmentsArray[i], Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, item.HTMLBody.Length + 1, displayName);
							if(currAttachment != null)
							{
								if(Marshal.IsComObject(currAttachment))
								{
									// Each attachment's COM wrapper is released right away; the
									// mail item still holds the attachment.
									Marshal.ReleaseComObject(currAttachment);
								}
								currAttachment = null;
							}
						}
					}
				}
			}

			return item;
		}
	}	
}
