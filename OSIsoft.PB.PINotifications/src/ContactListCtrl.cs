using CommunicatorAPI;
using OSIsoft.PB.PINotifications.Properties;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Controls;
using OSIsoft.PB.Utilities.Events;
using OSIsoft.PB.Utilities.Exceptions;
using OSIsoft.PB.Utilities.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OSIsoft.PB.PINotifications
{
	/// <summary>
	/// COM Control class to support the displaying of available contacts through PINotifications.
	/// </summary>
	[Guid("BEBF2D9B-B683-4f6b-8DB1-F84378EA2074"),
	ProgId("OSIsoft.PB.PINotifications.ContactListCtrl")]

	public partial class ContactListCtrl : UserControl, PBObjLib.EPBDockWindow, IContactList
	{
		/// <summary>
		/// AddIn Settings cached from the Initialize method.
		/// </summary>
		private IAppSettings appSettings;
		/// <summary>
		/// The PBObjLib Application reference.
		/// </summary>
		private PBObjLib.Application application;
		/// <summary>
		/// The delegate for asynchronous method invokation in the find method.
		/// </summary>
		private DoWorkDelegate delegatedDoWork;
		/// <summary>
		/// The communicator.
		/// </summary>
		private Messenger communicator;
		/// <summary>
		/// The contacts panel
		/// </summary>
		private PBObjLib.PBDockWindow contactsWindow;
		/// <summary>
		/// The contacts connection point (used to register events)
		/// </summary>
		private ConnectionPoint contactsWindowCP;
		/// <summary>
		/// The disposing flag.
		/// </summary>
		private bool isDisposing;
		/// <summary>
		/// The message factory.
		/// </summary>
		private IMessengerFactory msgrFactory;
		/// <summary>
		/// The outlook initialized flag.
		/// </summary>
		private bool outlookInitialized;
		/// <summary>
		/// The sip contact of the user.
		/// </summary>
		private IMessengerContact user;

		#region Controls

		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip contactsToolStrip;
		/// <summary>
		/// The display toolStrip on the toolStrip
		/// </summary>
		private System.Windows.Forms.ToolStripLabel userToolStripLabel;
		private System.Windows.Forms.ToolStripLabel userTxtToolStripLabel;
		private System.Windows.Forms.ToolStripButton helpToolStripButton;
		private System.Windows.Forms.ToolStripButton propertiesToolStripButton;
		private System.Windows.Forms.Panel findPanel;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.SplitContainer contactsSplitContainer;
		private System.Windows.Forms.TextBox warningTextBox;
		private System.Windows.Forms.ToolStripButton connectToolStripButton;
		/// <summary>
		/// The main contact tree view control
		/// </summary>
		private ContactTreeView contactTreeView1;
		private System.Windows.Forms.Panel errorPanel;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// The contact tree view control for find results
		/// </summary>
		private ContactTreeView findContactTreeView;
		private System.ComponentModel.BackgroundWorker findBackgroundWorker;
		/// <summary>
		/// The contact tree view control for contexts (e.g. ToDo)
		/// </summary>
		private ContactTreeView contextTreeView;
		private WMTextBox findTextBox;
		private System.Windows.Forms.Button collapseButton;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ContextMenuStrip errorContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private Timer signinTimer;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactListCtrl"/> class.
		/// </summary>
		public ContactListCtrl()
		{
			InitializeComponent();

			// initiate visibility
			InitControlVisibility(false);
			errorProvider1.SetIconAlignment(errorPanel, ErrorIconAlignment.MiddleRight);
			// A negative padding of one icon width places the error icon inside the right edge of
			// errorPanel instead of outside it.
			errorProvider1.SetIconPadding(errorPanel, -errorProvider1.Icon.Size.Width);

			// create the communicator factory
			msgrFactory = new MessengerFactory();
			// This is the default search launcher. It can be swapped through the DoWork property,
			// and FilterList calls whichever delegate is set.
			delegatedDoWork = findBackgroundWorker.RunWorkerAsync;
			helpProvider1.HelpNamespace = OSIsoft.PB.Utilities.Help.GetHelpFile(false);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the error message.
		/// </summary>
		/// <value>The message.</value>
		public string Message
		{
			get { return this.errorProvider1.GetError(this.errorPanel); }
		}

		/// <summary>
		/// Gets the nodes.
		/// </summary>
		/// <value>The nodes.</value>
		public virtual TreeNodeCollection Nodes
		{
			get
			{
				if (CheckDisposeStatus())
					return null;

				return contextTreeView.Nodes;
			}
		}

		/// <summary>
		/// Gets or sets the do work.
		/// </summary>
		/// <value>The do work.</value>
		public DoWorkDelegate DoWork
		{
			get { return delegatedDoWork; }
			set { delegatedDoWork = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Binds the call with ProcessBook, connection points and restores addin settings.
		/// </summary>
		/// <param name="app">The PBObjLib Application reference.</param>
		/// <param name="window">The contacts panel.</param>
		/// <param name="addinSettings">The Addin Settings interface.</param>
		public void BindControl(PBObjLib.Application app, PBObjLib.PBDockWindow window, IAppSettings addinSettings)
		{
			application = app;
			contactsWindow = window;

			// pass the PBObjLib Application object
			this.contactTreeView1.Application = application;
			this.findContactTreeView.Application = application;
			this.contextTreeView.Application = application;

			// Event connection happens only when a dock window is supplied. Without one, the
			// EPBDockWindow events are never received.
			if (contactsWindow != null)
				contactsWindowCP = new ConnectionPoint(contactsWindow, this, typeof(PBObjLib.EPBDockWindow));

			if (addinSettings != null)
			{
				appSettings = addinSettings;
				RestoreSettings(appSettings);
			}

			// Read after the application is stored, because the INI files are located through it.
			bool isViewOnly = GetIsViewOnlyMode();
			this.contactTreeView1.IsViewOnly = isViewOnly;
			this.findContactTreeView.IsViewOnly = isViewOnly;
			this.contextTreeView.IsViewOnly = isViewOnly;
		}

		/// <summary>
		/// Clears the error message.
		/// </summary>
		public void ClearMessage()
		{
			// if not disposing
			if (!CheckDisposeStatus())
				errorProvider1.SetError(errorPanel, string.Empty);
		}

		/// <summary>
		/// Thread safe version for message setting.
		/// </summary>
		/// <param name="error">The error message text.</param>
		/// <param name="type">The type of message.</param>
		public void SafeSetMessage(string error, MessageTypes type)
		{
			// Callers on a worker or COM event thread are marshalled to the UI thread. Invoke
			// blocks until the message has been set.
			if (this.InvokeRequired)
				this.Invoke(new ErrorDelegate(this.SetMessage), error, type);
			else
				SetMessage(error, type);
		}

		/// <summary>
		/// Sets the message text to display.
		/// </summary>
		/// <param name="error">The error message text.</param>
		/// <param name="typ">The type of message.</param>
		public void SetMessage(string error, MessageTypes typ)
		{
			// if not disposing
			if (!CheckDisposeStatus())
			{
				// Any MessageTypes value other than Information or Warning shows the error icon.
				switch (typ)
				{
					case MessageTypes.Information:
						errorProvider1.Icon = Properties.Resources.ICO_INFO;
						break;
					case MessageTypes.Warning:
						errorProvider1.Icon = Properties.Resources.ICO_WARNING;
						break;
					default:
						errorProvider1.Icon = Properties.Resources.ICO_ERROR;
						break;
				}
				errorProvider1.SetError(errorPanel, error);
			}
		}

		/// <summary>
		/// Shows the user control.
		/// </summary>
		/// <param name="show">Show flag.</param>
		/// <param name="pinned">Pinned flag.</param>
		public void Show(bool show, bool pinned)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// if show and communicator not connected
			if (show && communicator == null)
			{
				// if communicator is running
				if (msgrFactory.IsCommunicatorRunning())
				{
					// initiate connection to CommunicatorAPI
					ConnectCommunicator();
				}
			}
		}

		/// <summary>
		/// Saves addin settings.
		/// </summary>
		/// <param name="settings">The settings interface.</param>
		public void SaveSettings(IAppSettings settings)
		{
			if (settings != null)
				settings.SetSettingValue(string.Empty, "CONTACTS_SORT", ((int)this.contactTreeView1.Sortation).ToString());
		}

		/// <summary>
		/// Checks the dispose status.
		/// </summary>
		public bool CheckDisposeStatus()
		{
			// Combines the WinForms state with the local flag. Public entry points and callbacks
			// use it to become no-ops once disposal has started.
			return (this.Disposing || isDisposing || this.IsDisposed);
		}

		/// <summary>
		/// Add a node to be displayed in the tree view.
		/// </summary>
		/// <param name="sip">The sip address.</param>
		/// <param name="groupName">Name of the group.</param>
		/// <param name="typ">The type of notification for this contact.</param>
		/// <param name="contextGroup">The context group.</param>
		/// <exception cref="COMException">A Communicator exception.</exception>
		public virtual void Add(string sip, string groupName, NotificationGroupType typ, string contextGroup)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// connect to communicator
			ConnectCommunicator();

			// if communicator is connected
			if (communicator != null)
			{
				TreeNodeCollection nodes = GetContextNodeCollection(contextGroup);

				IMessengerContact contact = null;
				try { contact = communicator.GetContact(sip, communicator.MyServiceId) as IMessengerContact; }
				catch (COMException comEx) { SetMessage(Interop.GetComError(comEx), MessageTypes.Error); }

				// if contact exists
				if (contact != null)
				{
					GroupNode groupNode = null;
					string foundName = string.Empty;

					foreach (CommunicatorNode extentNode in nodes)
					{
						if (extentNode != null && extentNode.IsGroup())
						{
							// Stops at the first top-level group in the context where FindNode
							// finds the requested group. The contact is added once, and a
							// duplicate SigninName in that group is skipped.
							groupNode = contextTreeView.FindNode(extentNode, ref groupName, ref foundName) as GroupNode;

							if (groupNode != null)
								break;
						}
					}

					if (groupNode != null)
					{
						if (!groupNode.Nodes.ContainsKey(contact.SigninName))
						{
							groupNode.Nodes.Add(new ContactNode(contact));
							groupNode.ExpandAll();
						}
					}
					// if group name is empty
					else if (string.IsNullOrEmpty(groupName))
					{
						// if contact does not exist in the tree
						if (!nodes.ContainsKey(contact.SigninName))
							nodes.Add(new ContactNode(contact));
					}
					else
					{
						// A named group that was not found is created holding just this contact.
						groupNode = new GroupNode(groupName, typ, new IMessengerContact[] { contact });
						nodes.Add(groupNode);
						groupNode.ExpandAll();
					}

					// if a contextGroup is specified
					if (!string.IsNullOrEmpty(contextGroup))
					{
						TreeNode cGroup = contextTreeView.Nodes[contextGroup];

						// if the group is found
						if (cGroup != null)
							cGroup.ExpandAll();
					}
				}
				// no contact 
				else
					throw new InvalidOperationException(Resources.IDS_ERROR_NO_COMMUNICATOR);
			}
		}

		/// <summary>
		/// Adds the specified contacts and creates a new node in the tree view.
		/// </summary>
		/// <param name="sips">Collection of contact sip addresses.</param>
		/// <param name="groupName">Name of the group.</param>
		/// <param name="typ">The Group Notification Type.</param>
		/// <param name="contextGroup">The context group.</param>
		/// <exception cref="COMException">A Communicator exception.</exception>
		public virtual void AddGroup(string[] sips, string groupName, NotificationGroupType typ, string contextGroup)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// connect to communicator
			ConnectCommunicator();

			// if communicator is connected
			if (communicator != null)
			{
				TreeNodeCollection nodes = GetContextNodeCollection(contextGroup);

				// look for the Group in nodes...don't allow two groups of the same ++ name to exist
				bool exists = false;
				string foundName = string.Empty;
				foreach (TreeNode n in nodes)
				{
					if (contextTreeView.FindNode(n, ref groupName, ref foundName) != null)
					{
						exists = true;
						break;
					}
				}

				if (!exists)
				{
					IMessengerContact[] contacts = null;

					// if contacts provided
					if (sips != null && sips.Length > 0)
					{
						contacts = new IMessengerContact[sips.Length];

						for (int i = 0; i < sips.Length; i++)
						{
							// A sip that fails to resolve leaves a null entry in contacts. The
							// group is still created with the remaining contacts.
							try { contacts[i] = communicator.GetContact(sips[i], communicator.MyServiceId) as IMessengerContact; }
							catch (COMException comExc)
							{
								// ignore contact not found exception, nothing we can do about it
								if (comExc.ErrorCode == -2130705654)
									SetMessage(Resources.IDS_ERROR_CONTACT_NOT_EXIST, MessageTypes.Error);
								else
									SetMessage(Interop.GetComError(comExc), MessageTypes.Error);
							}
						}
					}

					// create new group node
					GroupNode groupNode = new GroupNode(groupName, typ, contacts);
					nodes.Add(groupNode);
					groupNode.ExpandAll();
				}
				// group already exists...return a warning indicating rename this group
				else
					SetMessage(Resources.IDS_WARNING_ADD_GROUP_EXISTS, MessageTypes.Warning);
			}
			else
				SetMessage(Resources.IDS_ERROR_NO_COMMUNICATOR, MessageTypes.Error);
		}

		/// <summary>
		/// Adds the child group.
		/// </summary>
		/// <param name="groupName">Name of the group.</param>
		/// <param name="typ">The group notification type.</param>
		/// <param name="parentGroup">The parent group.</param>
		/// <param name="parentTyp">The parent group notification type.</param>
		/// <param name="contextGroup">The context group.</param>
		public virtual void AddChildGroup(string groupName, NotificationGroupType typ, string parentGroup, NotificationGroupType parentTyp, string contextGroup)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// connect to communicator
			ConnectCommunicator();

			TreeNodeCollection nodes = GetContextNodeCollection(contextGroup);

			TreeNode pGroup;
			GroupNode gNode;
			string foundName = string.Empty;
			bool created = false;

			// look for the parent group in nodes
			foreach (TreeNode n in nodes)
			{
				pGroup = contextTreeView.FindNode(n, ref parentGroup, ref foundName);

				// if the parent group is found and the group doesn't exist in the parent group
				if (pGroup != null && !pGroup.Nodes.ContainsKey(groupName))
				{
					gNode = new GroupNode(groupName, typ);
					pGroup.Nodes.Add(gNode);
					pGroup.ExpandAll();
					created = true;
				}
			}

			// if a child group was not created
			if (!created)
				throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.IDS_ERROR_NO_PARENT_GROUP, groupName));
		}

		/// <summary>
		/// Clears the specified context group, or the entire tree view.
		/// </summary>
		/// <param name="contextGroup">The context group to remove or <c>null</c> to clear the tree view.</param>
		/// <exception cref="COMException">The exception that is thrown if the indicated node was not found.</exception>
		public virtual void Clear(string contextGroup)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// An empty or null context clears the whole context tree, including every context
			// group.
			if (string.IsNullOrEmpty(contextGroup))
				contextTreeView.Nodes.Clear();
			else
			{
				TreeNode cGroup = contextTreeView.Nodes[contextGroup];

				if (cGroup != null)
					contextTreeView.Nodes.Remove(cGroup);
			}
		}

		/// <summary>
		/// Removes the specified sip and/or group from the context group.
		/// </summary>
		/// <param name="sip">The sip address.</param>
		/// <param name="groupName">Name of the group.</param>
		/// <param name="contextGroup">The context group.</param>
		/// <exception cref="COMException">The exception that is thrown if the indicated node was not found.</exception>
		public virtual void Remove(string sip, string groupName, string contextGroup)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// get context group
			if (!string.IsNullOrEmpty(contextGroup))
			{
				TreeNode cGroup = contextTreeView.Nodes[contextGroup];

				// if the group is found
				if (cGroup != null)
				{
					// find the node and remove it if its found
					CommunicatorNode node = contextTreeView.FindNode(cGroup, ref sip, ref groupName);

					if (node != null)
						node.Remove();
				}
			}

			// look search the root for the contact and remove it.
			if (string.IsNullOrEmpty(groupName))
			{
				TreeNode contactNode = contextTreeView.Nodes[sip];

				if (contactNode != null)
					contextTreeView.Nodes.Remove(contactNode);
			}
			// search the root for the group and remove it.
			else
			{
				// get group
				TreeNode group = contextTreeView.Nodes[groupName];

				// if the group is found
				if (group != null)
					group.Nodes.RemoveByKey(sip);
			}
		}

		/// <summary>
		/// Removes the Node based on the groupName provided.
		/// </summary>
		/// <param name="groupName">Name of the group.</param>
		/// <param name="contextGroup">The context group.</param>
		/// <exception cref="COMException">The exception that is thrown if the indicated node was not found.</exception>
		public virtual void RemoveGroup(string groupName, string contextGroup)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// look for a context group in nodes.
			TreeNode cGroup = null;
			if (!string.IsNullOrEmpty(contextGroup))
				cGroup = contextTreeView.Nodes[contextGroup];

			// get group
			TreeNode group = cGroup != null ? cGroup.Nodes[groupName] : contextTreeView.Nodes[groupName];

			// if the group exists
			if (group != null)
				contextTreeView.Nodes.Remove(group);
		}

		/// <summary>
		/// Shows the user control.
		/// </summary>
		/// <param name="visible">A value indicating whether the user control is visible or not.</param>
		public virtual void Show(bool visible)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// set up visibility for the ui elements
			contactsSplitContainer.Panel1Collapsed = !visible;
			// Keeps the collapse button's icon and tooltip in step with the panel state.
			SetCollapseState(contactsSplitContainer.Panel1Collapsed);
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed; otherwise, false.
		/// </param>

		protected override void Dispose(bool disposing)
		{
			// Settings are saved before base.Dispose, while contactTreeView1 can still be read for
			// its sort order. appSettings is nulled so a second Dispose call does not save again.
			if (appSettings != null)
			{
				SaveSettings(appSettings);
				appSettings = null;
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);

			// Set after base.Dispose so that CheckDisposeStatus reports true from here on.
			// DisconnectCommunicator and any late callbacks then see the control as disposing.
			isDisposing = true;

			if (contactsWindowCP != null)
			{
				contactsWindowCP.Dispose();
				contactsWindowCP = null;
			}

			DisconnectCommunicator();
		}

		/// <summary>
		/// Creates the search string which escapes regex special characters.
		/// </summary>
		/// <param name="searchText">The regular searchText.</param>
		private static string CreateSearchString(string searchText)
		{
			// 'filtered' is guaranteed to be non-null and whitespace trimmed due to work done prior to calling into this method
			string filter = string.Empty;
			// Regex metacharacters are removed, not escaped, so user text can never form a
			// pattern. Runs of spaces are then collapsed to one. Example: "a.b  c" becomes "ab c",
			// and the filter becomes "^ab c| ab c". That matches a friendly name that starts with
			// the text, or has the text right after a space.
			string filtered = Regex.Replace(searchText, @"[\[\^\\\$\.\|\?\*\+\(\)\]\{\}]", string.Empty);
			filtered = Regex.Replace(filtered, @" +", " ");

			// this is guaranteed to be non-null as well due to work done prior to calling into this method.
			if (!string.IsNullOrEmpty(filtered))
				filter = @"^" + filtered + @"| " + filtered;

			return filter;
		}

		/// <summary>
		/// Restores the addin settings.
		/// </summary>
		/// <param name="settings">The settings interface.</param>
		private void RestoreSettings(IAppSettings settings)
		{
			if (settings != null)
			{
				int parsed;
				// The sort order defaults to 1 and is stored as the integer value of SortType. An
				// unparsable value keeps the designer sort.
				if (int.TryParse(settings.GetSetting("CONTACTS_SORT", 1.ToString()), out parsed))
					this.contactTreeView1.Sortation = (ContactTreeView.SortType)parsed;

				int interval;
				// A missing or unparsable interval falls back to 30000 ms. It is applied to all
				// three trees so they re-sort in step.
				if (!int.TryParse(settings.GetSetting("CONTACTS_SORT_INTERVAL", 30000.ToString()), out interval))
					interval = 30000;
				this.contactTreeView1.SortInterval = interval;
				this.findContactTreeView.SortInterval = interval;
				this.contextTreeView.SortInterval = interval;

				// The sign-in delay defaults to 5000 ms, the same as the designer value.
				if (int.TryParse(settings.GetSetting("CONTACTS_SIGNIN_DELAY", 5000.ToString()), out parsed))
					signinTimer.Interval = parsed;
				else
					signinTimer.Interval = 5000;
			}
		}

		/// <summary>
		/// Called when a contacts status is changed.
		/// </summary>
		/// <param name="pMContact">The contact.</param>
		/// <param name="mStatus">The contacts new status.</param>
		private void Communicator_OnContactStatusChange(object pMContact, MISTATUS mStatus)
		{
			try
			{
				IMessengerContact contact = pMContact as IMessengerContact;
				if (contact != null && user != null)
				{
					// if the contact that has status changed is the current user
					if (string.Compare(user.SigninName, contact.SigninName, true, CultureInfo.CurrentCulture) == 0)
					{
						if (this.InvokeRequired)
							this.Invoke(new NoParamDelegate(UpdateAvailability));
						else
							UpdateAvailability();
					}
				}
			}
			catch (Exception ex) { SafeSetMessage(ex.Message, MessageTypes.Error); }
		}

		/// <summary>
		/// Initial the control visibility.
		/// </summary>
		/// <param name="connected">if set to <c>true</c> [connected].</param>
		private void InitControlVisibility(bool connected)
		{
			if (!CheckDisposeStatus())
			{
				findPanel.Visible = connected;
				contactsSplitContainer.Visible = connected;

				userToolStripLabel.Visible = connected;
				userTxtToolStripLabel.Visible = connected;

				// The warning text shows exactly when the contact panes are hidden. The connect
				// button is enabled only while disconnected.
				warningTextBox.Visible = !connected;

				connectToolStripButton.Enabled = !connected;

				if (connectToolStripButton.Enabled)
					connectToolStripButton.Image = Resources.Disconnected16;
				else
					connectToolStripButton.Image = Resources.Connected16;
			}
		}

		/// <summary>
		/// Initializes the contacts lists.
		/// </summary>
		/// <param name="connected">The connected flag.</param>
		private void InitializeContacts(bool connected)
		{
			if (!CheckDisposeStatus())
			{
				ClearMessage();

				// set up visibility for the ui elements
				InitControlVisibility(connected);

				if (connected)
				{
					try
					{
						// Runs before the trees get the communicator. A failure here is shown as a
						// message and stops the remaining assignments.
						UpdateAvailability();

						// set the communicator
						this.contactTreeView1.Communicator = communicator;
						this.findContactTreeView.Communicator = communicator;
						this.contextTreeView.Communicator = communicator;
					}
					catch(Exception ex)
					{
						SetMessage(ex.Message, MessageTypes.Error);
					}
				}
			}
		}

		/// <summary>
		/// Updates the availability status.
		/// </summary>
		private void UpdateAvailability()
		{
			try
			{
				if (communicator == null)
				{
					InitializeContacts(false);
					return;
				}

				// The signed-in user is cached in the user field.
				// Communicator_OnContactStatusChange compares against it, so it must be refreshed
				// before status events can update the toolbar.
				user = communicator.GetContact(communicator.MySigninName, communicator.MyServiceId) as IMessengerContact;

				// presence queried from served
				if (user != null)
					userTxtToolStripLabel.Text = user.FriendlyName;
				// otherwise use myself
				else
					userTxtToolStripLabel.Text = communicator.MyFriendlyName;

				IMessengerContactAdvanced advanced = user as IMessengerContactAdvanced;

				// if presence available
				if (advanced != null)
				{
					// The second element of PresenceProperties is read as an int and mapped by
					// upper bound. Below 3000 is unknown, below 4500 available, below 6000
					// inactive, below 7500 busy, below 9000 idle busy, below 12000 do not disturb,
					// below 15000 be right back, below 18000 away, and anything else offline.
					// Example: 5000 falls in the inactive band. The bands must stay in ascending
					// order because the first match wins.
					int val = (int)((object[])advanced.PresenceProperties)[1];

					if (val < 3000)
					{
						userToolStripLabel.Image = Resources.presenceUnknown;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_UNKNOWN;
					}
					else if (val < 4500)
					{
						userToolStripLabel.Image = Resources.presenceOnline; ;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_AVAILABLE;
					}
					else if (val < 6000)
					{
						userToolStripLabel.Image = Resources.presenceIdleOnline;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_INACTIVE;
					}
					else if (val < 7500)
					{
						userToolStripLabel.Image = Resources.presenceBusy;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_BUSY;
					}
					else if (val < 9000)
					{
						userToolStripLabel.Image = Resources.presenceIdleBusy; ;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_BUSY;
					}
					else if (val < 12000)
					{
						userToolStripLabel.Image = Resources.presenceDnd; ;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_DND;
					}
					else if (val < 15000)
					{
						userToolStripLabel.Image = Resources.presenceAway; ;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_BRB;
					}
					else if (val < 18000)
					{
						userToolStripLabel.Image = Resources.presenceAway; ;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_AWAY;
					}
					else
					{
						userToolStripLabel.Image = Resources.presenceOffline; ;
						userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_OFFLINE;
					}
				}
				// fallback to status
				else
				{
					MISTATUS status;

					if (user != null)
						status = user.Status;
					else
						status = communicator.MyStatus;

					switch (status)
					{
						case MISTATUS.MISTATUS_AWAY:
							userToolStripLabel.Image = Resources.presenceAway;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_AWAY;
							break;
						case MISTATUS.MISTATUS_BE_RIGHT_BACK:
							userToolStripLabel.Image = Resources.presenceAway;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_BRB;
							break;
						case MISTATUS.MISTATUS_BUSY:
							userToolStripLabel.Image = Resources.presenceBusy;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_BUSY;
							break;
						case MISTATUS.MISTATUS_DO_NOT_DISTURB:
							userToolStripLabel.Image = Resources.presenceDnd;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_DND;
							break;
						case MISTATUS.MISTATUS_IDLE:
							userToolStripLabel.Image = Resources.presenceIdleOnline;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_INACTIVE;
							break;
						case MISTATUS.MISTATUS_IN_A_CONFERENCE:
						case MISTATUS.MISTATUS_IN_A_MEETING:
							userToolStripLabel.Image = Resources.presenceBusy;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_BUSY;
							break;
						case MISTATUS.MISTATUS_OFFLINE:
							userToolStripLabel.Image = Resources.presenceOffline;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_OFFLINE;
							break;
						case MISTATUS.MISTATUS_ONLINE:
							userToolStripLabel.Image = Resources.presenceOnline;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_AVAILABLE;
							break;
						case MISTATUS.MISTATUS_OUT_OF_OFFICE:
						case MISTATUS.MISTATUS_OUT_TO_LUNCH:
							userToolStripLabel.Image = Resources.presenceAway;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_AWAY;
							break;
						default:
							userToolStripLabel.Image = Resources.presenceUnknown;
							userToolStripLabel.ToolTipText = Resources.IDS_PRESENCE_UNKNOWN;
							break;
					}
				}

				// The name label mirrors the presence tooltip, so hovering either label shows the
				// same status.
				userTxtToolStripLabel.ToolTipText = userToolStripLabel.ToolTipText;
			}
			catch (NullReferenceException nEx)
			{
				SetMessage(nEx.Message, MessageTypes.Error);
			}
			catch (COMException comEx)
			{
				// not found
				if (comEx.ErrorCode == -2130705654)
					SetMessage(Resources.IDS_ERROR_CURRENT_USER_NOT_FOUND, MessageTypes.Error);
				else
					SetMessage(Interop.GetComError(comEx), MessageTypes.Error);
			}
		}

		/// <summary>
		/// Called when the communicator is about to shutdown.
		/// </summary>
		private void Communicator_OnAppShutdown()
		{
			try
			{
				if (this.InvokeRequired)
					this.Invoke(new NoParamDelegate(DisconnectCommunicator));
				else
					DisconnectCommunicator();
			}
			catch (Exception ex) { SafeSetMessage(ex.Message, MessageTypes.Error); }
		}

		/// <summary>
		/// Called when signed-in into the communicator.
		/// </summary>
		/// <param name="hr">The result of the communicator sign-in.</param>
		private void Communicator_OnSignin(int hr)
		{
			try
			{
				// A negative hr is a failed sign-in. It is only reported, and no contacts are
				// loaded.
				if (hr >= 0)
				{
					if (this.InvokeRequired)
						this.Invoke(new NoParamDelegate(StartSignin));
					else
						StartSignin();
				}
				else
					SafeSetMessage(string.Format(CultureInfo.CurrentCulture, Resources.IDS_ERROR_COMMUNICATOR_SIGNIN, hr), MessageTypes.Error);
			}
			catch (Exception ex) { SafeSetMessage(ex.Message, MessageTypes.Error); }
		}

		/// <summary>
		/// Called when signed-out of the communicator.
		/// </summary>
		private void Communicator_OnSignout()
		{
			try
			{
				if (this.InvokeRequired)
					this.Invoke(new BoolParamDelegate(InitializeContacts), false);
				else
					InitializeContacts(false);
			}
			catch (Exception ex) { SafeSetMessage(ex.Message, MessageTypes.Error); }
		}

		/// <summary>
		/// Initializes the communicator and register required events.
		/// </summary>
		private void ConnectToolStripButton_Click(object sender, EventArgs e)
		{
			// if disposing
			if (CheckDisposeStatus())
				return;

			// if the communicator is running
			if (msgrFactory.IsCommunicatorRunning())
				ConnectCommunicator();
		}

		/// <summary>
		/// Gets a value indicating whether the control is in view only mode or edit mode.
		/// </summary>
		private bool GetIsViewOnlyMode()
		{
			bool isViewOnly = false;

			// if inifiles are available, check if a view only process is being run.
			string[] inis = INI.GetINIFiles(application);
			string processBook = INI.ReadINIFiles("Startup", "ProcessBook", string.Empty, inis);

			// View-only mode is on when the INI Startup/ProcessBook entry equals "Primary",
			// ignoring case. A missing entry reads as empty and gives edit mode.
			isViewOnly = string.Compare(processBook, "Primary", true) == 0;
			return isViewOnly;
		}

		/// <summary>
		/// Starts the timer for signin.
		/// </summary>
		private void StartSignin()
		{
			// Sign-in is deferred to signinTimer, whose interval comes from CONTACTS_SIGNIN_DELAY
			// (default 5000 ms). Contacts are loaded only after the communicator has settled.
			signinTimer.Enabled = true;
		}

		/// <summary>
		/// Checks if a specified context is valid and retrieves its node collection
		/// </summary>
		/// <param name="contextGroup">The specified context</param>
		/// <returns>The specified context's child node collection</returns>
		private TreeNodeCollection GetContextNodeCollection(string contextGroup)
		{
			TreeNodeCollection nodesCollection = null;
			TreeNode contextNode = null;

			contextNode = contextTreeView.Nodes[contextGroup];

			// if a consumer requests a context not yet tracked
			if (contextNode == null && !string.IsNullOrEmpty(contextGroup))
			{
				CreateContextNode(contextGroup);
				contextNode = contextTreeView.Nodes[contextGroup];
			}

			// if the context is valid
			if (contextNode != null)
			{
				nodesCollection = contextNode.Nodes;
				contextNode.Expand();
			}
			else
				nodesCollection = contextTreeView.Nodes;

			return nodesCollection;
		}

		/// <summary>
		/// Creates and adds the context node.
		/// </summary>
		/// <param name="contextGroup">The specified context.</param>
		/// <exception cref="System.ArgumentException">The exception that is thrown if an argument has a bad value.</exception>
		private void CreateContextNode(string contextGroup)
		{
			// Rejects empty names and duplicate keys. GetContextNodeCollection only calls this
			// after a lookup by that key failed.
			if (string.IsNullOrEmpty(contextGroup))
				throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.IDS_ERROR_ARG_NULL, "contextGroup"));

			if (contextTreeView.Nodes.ContainsKey(contextGroup))
				throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.IDS_ERROR_ALREADY_EXISTS, contextGroup));

			// Context nodes are GroupNodes of type Network, keyed by the context name used in
			// lookups.
			GroupNode contextNode = new GroupNode(contextGroup, NotificationGroupType.Network);
			contextTreeView.Nodes.Add(contextNode);
			contextNode.ExpandAll();
		}

		/// <summary>
		/// Sets the state of the collapse
		/// </summary>
		/// <param name="collapsed">If the state is <c>true</c> then it is collapsed.</param>
		private void SetCollapseState(bool collapsed)
		{
			if (collapsed)
			{
				collapseButton.Image = Resources.Collapse;
				toolTip1.SetToolTip(collapseButton, Resources.IDS_TOOLTIP_EXPAND);
			}
			else
			{
				collapseButton.Image = Resources.Expand;
				toolTip1.SetToolTip(collapseButton, Resources.IDS_TOOLTIP_COLLAPSE);
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Handles the Click event of the clearButton control
		/// </summary>
		///  <param name="sender">The clear button.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ClearButton_Click(object sender, EventArgs e)
		{
			ClearMessage();
			findTextBox.Text = string.Empty;
			findContactTreeView.Visible = false;
			contactTreeView1.Visible = true;

			statusLabel.Text = string.Empty;
		}

		/// <summary>
		/// Handles the Click event of the collapseButton control
		/// </summary>
		/// <param name="sender">The collapse button.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void CollapseButton_Click(object sender, EventArgs e)
		{
			// toggle colapse state
			contactsSplitContainer.Panel1Collapsed = !contactsSplitContainer.Panel1Collapsed;

			SetCollapseState(contactsSplitContainer.Panel1Collapsed);
		}

		/// <summary>
		/// Handles the DoWork event of the findBackgroundWorker control
		/// </summary>
		/// <param name="sender">The find background worker.</param>
		/// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
		private void FindBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread. Any exception is swallowed, so a failed search completes
			// with a null Result, and PopulateList then shows an empty list. The finally block
			// still marks the run as cancelled when a cancel was requested.
			try
			{ 
				object[] args = (object[])e.Argument;
				string filter = CreateSearchString((string)args[0]);
				IMessengerContacts contacts = args[1] as IMessengerContacts;

				ArrayList list = new ArrayList();

				// if communicator contacts are available
				if (contacts != null && !string.IsNullOrEmpty(filter))
				{
					// find contacts with a matching string
					foreach (IMessengerContact contact in contacts)
					{
						if (contact != null && Regex.IsMatch(contact.FriendlyName, filter, RegexOptions.IgnoreCase))
							list.Add(contact);

						// if a cancel was required
						if (this.findBackgroundWorker.CancellationPending)
							break;
					}
				}

				// if nothing was cancelled
				if (!this.findBackgroundWorker.CancellationPending)
					e.Result = list;
			}
			catch (Exception) {}
            finally
            {
				// if a cancel was requested
				if (this.findBackgroundWorker.CancellationPending)
					e.Cancel = true;
			}
		}

		/// <summary>
		/// Handles the RunWorkerCompleted event of the findBackgroundWorker control
		/// </summary>
		/// <param name="sender">The find background worker.</param>
		/// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
		private void FindBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Results from a cancelled run are never shown. DoWork leaves Result unset once
			// CancellationPending is true.
			if (!e.Cancelled)
			{
				ArrayList items = e.Result as ArrayList;

				try
				{
					if (this.InvokeRequired)
						this.Invoke(new PopulateListDelegate(PopulateList), items);
					else
						PopulateList(items);
				}
				catch(Exception ex)
				{ 
					SafeSetMessage(ex.Message, MessageTypes.Error);
				}
			}
			// we cancelled a search to start a new one
			else
			{
				// A cancelled run means newer text arrived while searching. The search is
				// restarted from the text box rather than from the cancelled arguments.
				if (this.InvokeRequired)
					this.Invoke(new FilterDelegate(FilterList), findTextBox.Text, communicator);
				else
					FilterList(findTextBox.Text, communicator);
			}
		}

		/// <summary>
		/// Populates the list.
		/// </summary>
		/// <param name="list">The list.</param>
		private void PopulateList(ArrayList list)
		{
			findContactTreeView.Nodes.Clear();
			if (list != null && list.Count > 0)
			{
				foreach (IMessengerContact mc in list)
					findContactTreeView.Nodes.Add(new ContactNode(mc));
			}
			// The search results replace the main tree until the filter is cleared. The status
			// text shows the result count, which is zero for a null or empty list.
			contactTreeView1.Visible = false;
			findContactTreeView.Visible = true;

			statusLabel.Text = string.Format(CultureInfo.CurrentCulture, Resources.IDS_FOUND_RESULTS, findContactTreeView.Nodes.Count);
		}

		/// <summary>
		/// Handles the TextChanged event of the findTextBox control
		/// </summary>
		/// <param name="sender">The find textbox.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void FindTextBox_TextChanged(object sender, EventArgs e)
		{
			FilterList(findTextBox.Text, communicator);
		}

		/// <summary>
		/// Filters the list.
		/// </summary>
		/// <param name="filter">The filter.</param>
		/// <param name="msgr">The communicator for the MyContacts list.</param>
		private void FilterList(string filter, Messenger msgr)
		{
			findContactTreeView.Nodes.Clear();
			
			if (filter.Trim().Length > 0 && msgr != null)
			{
				// if busy, then cancel that so we can start a new search
				if (findBackgroundWorker.IsBusy)
					findBackgroundWorker.CancelAsync();
				else
				{
					object[] args = new object[2];
					args[0] = filter;
					args[1] = msgr.MyContacts as IMessengerContacts;
					statusLabel.Text = Resources.IDS_SEARCHING;

					// Starts the search through whichever DoWorkDelegate is currently set. By
					// default that is findBackgroundWorker.RunWorkerAsync, but the DoWork property
					// can replace it. args[0] is the raw filter text and args[1] is the MyContacts
					// collection, matching the casts in FindBackgroundWorker_DoWork.
					delegatedDoWork(args);
				}
			}
			else
			{
				if (findBackgroundWorker.IsBusy)
					findBackgroundWorker.CancelAsync();

				findContactTreeView.Visible = false;
				contactTreeView1.Visible = true;

				statusLabel.Text = string.Empty;
			}
		}

		/// <summary>
		/// Handles the important message events.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="MessageEventArgs"/> instance containing the event data.</param>
		private void ContactTreeView_Message(object sender, MessageEventArgs e)
		{
			SetMessage(e.Message, e.MessageType);
		}

		/// <summary>
		/// Initializes Outlook.
		/// </summary>
		private void InitOutlook()
		{
			bool outlookInstalled = false;

			// if not disposing, and the outlook initialized flag is not set
			if (!CheckDisposeStatus() && !outlookInitialized)
			{
				try
				{
					// The flag is set before the Outlook object is created, so Outlook creation is
					// attempted only once, even if it throws. The finally block pushes the result
					// to all three trees, leaving them false when creation failed.
					outlookInitialized = true;
					Microsoft.Office.Interop.Outlook.Application app = new Microsoft.Office.Interop.Outlook.ApplicationClass();
					outlookInstalled = app != null;

					// The probe object is released immediately. Only whether it could be created
					// is kept.
					if (Marshal.IsComObject(app))
						Marshal.ReleaseComObject(app);

					app = null;
					GC.Collect();
				}
				catch{ }
				finally
				{ 
					findContactTreeView.MSOutlookAvailable = outlookInstalled;
					contactTreeView1.MSOutlookAvailable = outlookInstalled;
					contextTreeView.MSOutlookAvailable = outlookInstalled;
				}
			}
		}

		#endregion

		#region Strip Events

		/// <summary>
		/// Handles the Click event of the clearToolStripMenuItem control
		/// </summary>
		/// <param name="sender">The clear menu item.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ClearToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ClearMessage();
		}

		/// <summary>
		/// Handles the Opening event of the errorContextMenuStrip control
		/// </summary>
		/// <param name="sender">The error context menu strip.</param>
		/// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
		private void ErrorContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// The clear menu opens only when a non-blank message is shown.
			if (this.Message.Trim().Length < 1)
				e.Cancel = true;
		}

		/// <summary>
		/// Handles the ClickEvent of the helpToolStripButton control
		/// </summary>
		///  <param name="sender">The help button.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void HelpToolStripButton_Click(object sender, EventArgs e)
		{
			try
			{
				OSIsoft.PB.Utilities.Help.ShowHelp(this, helpProvider1, true, false, false);
			}
			catch(ArgumentException appEx)
			{
				SetMessage(appEx.Message, MessageTypes.Error);
			}
		}

		/// <summary>
		/// Handles the signinTimer Tick event of the control
		/// </summary>
		/// <param name="sender">The signin Timer.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void SigninTimer_Tick(object sender, EventArgs e)
		{
			// The timer keeps ticking while the communicator is connecting, disconnecting, finding
			// the server, synchronizing, or offline. The contacts are initialised only once the
			// status has left those states. The timer is then disabled whether or not
			// initialisation succeeded.
			if (this.communicator != null && this.communicator.MyStatus != MISTATUS.MISTATUS_LOCAL_CONNECTING_TO_SERVER && this.communicator.MyStatus != MISTATUS.MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER
			    && this.communicator.MyStatus != MISTATUS.MISTATUS_LOCAL_FINDING_SERVER && this.communicator.MyStatus != MISTATUS.MISTATUS_LOCAL_SYNCHRONIZING_WITH_SERVER 
			    && this.communicator.MyStatus != MISTATUS.MISTATUS_OFFLINE)
			{ 
				try
				{ 
					if (this.InvokeRequired)
						this.Invoke(new BoolParamDelegate(InitializeContacts), true);
					else
						InitializeContacts(true);
				}
				catch(Exception ex)
				{ 
					SafeSetMessage(ex.Message, MessageTypes.Error);
				}
				finally {signinTimer.Enabled = false;}
			}
		}

		#endregion

		#region Windows Designer Generated

		/// <summary>
		/// Initializes the components for the user control.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactListCtrl));
			this.contactsSplitContainer = new System.Windows.Forms.SplitContainer();
			this.contextTreeView = new OSIsoft.PB.PINotifications.ContactTreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.findContactTreeView = new OSIsoft.PB.PINotifications.ContactTreeView();
			this.contactTreeView1 = new OSIsoft.PB.PINotifications.ContactTreeView();
			this.findPanel = new System.Windows.Forms.Panel();
			this.findTextBox = new OSIsoft.PB.Utilities.Controls.WMTextBox();
			this.clearButton = new System.Windows.Forms.Button();
			this.collapseButton = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.contactsToolStrip = new System.Windows.Forms.ToolStrip();
			this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.propertiesToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.connectToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.userToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.userTxtToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.warningTextBox = new System.Windows.Forms.TextBox();
			this.errorPanel = new System.Windows.Forms.Panel();
			this.errorContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusLabel = new System.Windows.Forms.Label();
			this.findBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.signinTimer = new System.Windows.Forms.Timer(this.components);
			this.contactsSplitContainer.Panel1.SuspendLayout();
			this.contactsSplitContainer.Panel2.SuspendLayout();
			this.contactsSplitContainer.SuspendLayout();
			this.findPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.contactsToolStrip.SuspendLayout();
			this.errorPanel.SuspendLayout();
			this.errorContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// contactsSplitContainer
			// 
			resources.ApplyResources(this.contactsSplitContainer, "contactsSplitContainer");
			this.contactsSplitContainer.Name = "contactsSplitContainer";
			// 
			// contactsSplitContainer.Panel1
			// 
			this.contactsSplitContainer.Panel1.Controls.Add(this.contextTreeView);
			this.helpProvider1.SetShowHelp(this.contactsSplitContainer.Panel1, ((bool)(resources.GetObject("contactsSplitContainer.Panel1.ShowHelp"))));
			this.contactsSplitContainer.Panel1Collapsed = true;
			// 
			// contactsSplitContainer.Panel2
			// 
			resources.ApplyResources(this.contactsSplitContainer.Panel2, "contactsSplitContainer.Panel2");
			this.contactsSplitContainer.Panel2.Controls.Add(this.findContactTreeView);
			this.contactsSplitContainer.Panel2.Controls.Add(this.contactTreeView1);
			this.contactsSplitContainer.Panel2.Controls.Add(this.findPanel);
			this.helpProvider1.SetShowHelp(this.contactsSplitContainer.Panel2, ((bool)(resources.GetObject("contactsSplitContainer.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.contactsSplitContainer, ((bool)(resources.GetObject("contactsSplitContainer.ShowHelp"))));
			// 
			// contextTreeView
			// 
			this.contextTreeView.Application = null;
			this.contextTreeView.BackColor = System.Drawing.Color.White;
			this.contextTreeView.Communicator = null;
			resources.ApplyResources(this.contextTreeView, "contextTreeView");
			this.contextTreeView.ForeColor = System.Drawing.Color.Black;
			this.contextTreeView.ImageList = this.imageList1;
			this.contextTreeView.MSOutlookAvailable = false;
			this.contextTreeView.MultipleSelection = true;
			this.contextTreeView.Name = "contextTreeView";
			this.helpProvider1.SetShowHelp(this.contextTreeView, ((bool)(resources.GetObject("contextTreeView.ShowHelp"))));
			this.contextTreeView.ShowLines = false;
			this.contextTreeView.ShowMyContacts = false;
			this.contextTreeView.ShowNodeToolTips = true;
			this.contextTreeView.Sortation = OSIsoft.PB.PINotifications.ContactTreeView.SortType.AlphaPreserveEscalation;
			this.contextTreeView.Sorted = true;
			this.contextTreeView.SortInterval = 30000;
			this.contextTreeView.Message += new System.EventHandler<OSIsoft.PB.Utilities.Exceptions.MessageEventArgs>(this.ContactTreeView_Message);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "");
			this.imageList1.Images.SetKeyName(9, "");
			this.imageList1.Images.SetKeyName(10, "Group.png");
			this.imageList1.Images.SetKeyName(11, "Escalation.png");
			// 
			// findContactTreeView
			// 
			this.findContactTreeView.Application = null;
			this.findContactTreeView.BackColor = System.Drawing.Color.White;
			this.findContactTreeView.Communicator = null;
			resources.ApplyResources(this.findContactTreeView, "findContactTreeView");
			this.findContactTreeView.ForeColor = System.Drawing.Color.Black;
			this.findContactTreeView.ImageList = this.imageList1;
			this.findContactTreeView.MSOutlookAvailable = false;
			this.findContactTreeView.MultipleSelection = true;
			this.findContactTreeView.Name = "findContactTreeView";
			this.helpProvider1.SetShowHelp(this.findContactTreeView, ((bool)(resources.GetObject("findContactTreeView.ShowHelp"))));
			this.findContactTreeView.ShowLines = false;
			this.findContactTreeView.ShowMyContacts = false;
			this.findContactTreeView.ShowNodeToolTips = true;
			this.findContactTreeView.Sortation = OSIsoft.PB.PINotifications.ContactTreeView.SortType.Presence;
			this.findContactTreeView.Sorted = true;
			this.findContactTreeView.SortInterval = 30000;
			this.findContactTreeView.Message += new System.EventHandler<OSIsoft.PB.Utilities.Exceptions.MessageEventArgs>(this.ContactTreeView_Message);
			// 
			// contactTreeView1
			// 
			this.contactTreeView1.Application = null;
			this.contactTreeView1.BackColor = System.Drawing.Color.White;
			this.contactTreeView1.Communicator = null;
			resources.ApplyResources(this.contactTreeView1, "contactTreeView1");
			this.contactTreeView1.ForeColor = System.Drawing.Color.Black;
			this.contactTreeView1.ImageList = this.imageList1;
			this.contactTreeView1.MSOutlookAvailable = false;
			this.contactTreeView1.MultipleSelection = true;
			this.contactTreeView1.Name = "contactTreeView1";
			this.helpProvider1.SetShowHelp(this.contactTreeView1, ((bool)(resources.GetObject("contactTreeView1.ShowHelp"))));
			this.contactTreeView1.ShowLines = false;
			this.contactTreeView1.ShowNodeToolTips = true;
			this.contactTreeView1.Sortation = OSIsoft.PB.PINotifications.ContactTreeView.SortType.Presence;
			this.contactTreeView1.Sorted = true;
			this.contactTreeView1.SortInterval = 30000;
			this.contactTreeView1.Message += new System.EventHandler<OSIsoft.PB.Utilities.Exceptions.MessageEventArgs>(this.ContactTreeView_Message);
			// 
			// findPanel
			// 
			this.findPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.findPanel.Controls.Add(this.findTextBox);
			this.findPanel.Controls.Add(this.clearButton);
			this.findPanel.Controls.Add(this.collapseButton);
			resources.ApplyResources(this.findPanel, "findPanel");
			this.findPanel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.findPanel.Name = "findPanel";
			this.helpProvider1.SetShowHelp(this.findPanel, ((bool)(resources.GetObject("findPanel.ShowHelp"))));
			// 
			// findTextBox
			// 
			resources.ApplyResources(this.findTextBox, "findTextBox");
			this.findTextBox.Name = "findTextBox";
			this.helpProvider1.SetShowHelp(this.findTextBox, ((bool)(resources.GetObject("findTextBox.ShowHelp"))));
			this.toolTip1.SetToolTip(this.findTextBox, resources.GetString("findTextBox.ToolTip"));
			this.findTextBox.WaterMark = "Filter";
			this.findTextBox.TextChanged += new System.EventHandler(this.FindTextBox_TextChanged);
			// 
			// clearButton
			// 
			this.clearButton.BackColor = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.clearButton, "clearButton");
			this.clearButton.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.DeleteHighlighted16;
			this.clearButton.Name = "clearButton";
			this.helpProvider1.SetShowHelp(this.clearButton, ((bool)(resources.GetObject("clearButton.ShowHelp"))));
			this.toolTip1.SetToolTip(this.clearButton, resources.GetString("clearButton.ToolTip"));
			this.clearButton.UseVisualStyleBackColor = false;
			this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
			// 
			// collapseButton
			// 
			this.collapseButton.BackColor = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.collapseButton, "collapseButton");
			this.collapseButton.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.Collapse;
			this.collapseButton.Name = "collapseButton";
			this.helpProvider1.SetShowHelp(this.collapseButton, ((bool)(resources.GetObject("collapseButton.ShowHelp"))));
			this.toolTip1.SetToolTip(this.collapseButton, resources.GetString("collapseButton.ToolTip"));
			this.collapseButton.UseVisualStyleBackColor = false;
			this.collapseButton.Click += new System.EventHandler(this.CollapseButton_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// contactsToolStrip
			// 
			this.contactsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.contactsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripButton,
            this.propertiesToolStripButton,
            this.connectToolStripButton,
            this.userToolStripLabel,
            this.userTxtToolStripLabel});
			resources.ApplyResources(this.contactsToolStrip, "contactsToolStrip");
			this.contactsToolStrip.Name = "contactsToolStrip";
			this.helpProvider1.SetShowHelp(this.contactsToolStrip, ((bool)(resources.GetObject("contactsToolStrip.ShowHelp"))));
			this.contactsToolStrip.Stretch = true;
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpToolStripButton.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.Help;
			resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
			this.helpToolStripButton.Name = "helpToolStripButton";
			this.helpToolStripButton.Click += new System.EventHandler(this.HelpToolStripButton_Click);
			// 
			// propertiesToolStripButton
			// 
			this.propertiesToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.propertiesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.propertiesToolStripButton.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.PropertiesHS;
			resources.ApplyResources(this.propertiesToolStripButton, "propertiesToolStripButton");
			this.propertiesToolStripButton.Name = "propertiesToolStripButton";
			// 
			// connectToolStripButton
			// 
			this.connectToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.connectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.connectToolStripButton.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.Disconnected16;
			resources.ApplyResources(this.connectToolStripButton, "connectToolStripButton");
			this.connectToolStripButton.Name = "connectToolStripButton";
			this.connectToolStripButton.Click += new System.EventHandler(this.ConnectToolStripButton_Click);
			// 
			// userToolStripLabel
			// 
			this.userToolStripLabel.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.presenceUnknown;
			this.userToolStripLabel.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
			this.userToolStripLabel.Name = "userToolStripLabel";
			resources.ApplyResources(this.userToolStripLabel, "userToolStripLabel");
			// 
			// userTxtToolStripLabel
			// 
			resources.ApplyResources(this.userTxtToolStripLabel, "userTxtToolStripLabel");
			this.userTxtToolStripLabel.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
			this.userTxtToolStripLabel.Name = "userTxtToolStripLabel";
			// 
			// warningTextBox
			// 
			this.warningTextBox.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.warningTextBox, "warningTextBox");
			this.warningTextBox.Name = "warningTextBox";
			this.warningTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.warningTextBox, ((bool)(resources.GetObject("warningTextBox.ShowHelp"))));
			this.warningTextBox.TabStop = false;
			// 
			// errorPanel
			// 
			this.errorPanel.ContextMenuStrip = this.errorContextMenuStrip;
			this.errorPanel.Controls.Add(this.statusLabel);
			resources.ApplyResources(this.errorPanel, "errorPanel");
			this.errorPanel.Name = "errorPanel";
			this.helpProvider1.SetShowHelp(this.errorPanel, ((bool)(resources.GetObject("errorPanel.ShowHelp"))));
			// 
			// errorContextMenuStrip
			// 
			this.errorContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
			this.errorContextMenuStrip.Name = "errorContextMenuStrip";
			this.helpProvider1.SetShowHelp(this.errorContextMenuStrip, ((bool)(resources.GetObject("errorContextMenuStrip.ShowHelp"))));
			resources.ApplyResources(this.errorContextMenuStrip, "errorContextMenuStrip");
			this.errorContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ErrorContextMenuStrip_Opening);
			// 
			// clearToolStripMenuItem
			// 
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
			this.clearToolStripMenuItem.Click += new System.EventHandler(this.ClearToolStripMenuItem_Click);
			// 
			// statusLabel
			// 
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Name = "statusLabel";
			this.helpProvider1.SetShowHelp(this.statusLabel, ((bool)(resources.GetObject("statusLabel.ShowHelp"))));
			// 
			// findBackgroundWorker
			// 
			this.findBackgroundWorker.WorkerSupportsCancellation = true;
			this.findBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FindBackgroundWorker_DoWork);
			this.findBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FindBackgroundWorker_RunWorkerCompleted);
			// 
			// signinTimer
			// 
			this.signinTimer.Interval = 5000;
			this.signinTimer.Tick += new System.EventHandler(this.SigninTimer_Tick);
			// 
			// ContactListCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.contactsSplitContainer);
			this.Controls.Add(this.warningTextBox);
			this.Controls.Add(this.contactsToolStrip);
			this.Controls.Add(this.errorPanel);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "ContactListCtrl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.contactsSplitContainer.Panel1.ResumeLayout(false);
			this.contactsSplitContainer.Panel2.ResumeLayout(false);
			this.contactsSplitContainer.ResumeLayout(false);
			this.findPanel.ResumeLayout(false);
			this.findPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.contactsToolStrip.ResumeLayout(false);
			this.contactsToolStrip.PerformLayout();
			this.errorPanel.ResumeLayout(false);
			this.errorPanel.PerformLayout();
			this.errorContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

        #region Delegates

        /// <summary>
        /// Method invokation for the error Delegate.
        /// </summary>
        /// <param name="value">The value.</param>
        private delegate void ErrorDelegate(string value, MessageTypes typ);
		/// <summary>
		/// Method invokation for no parameter method call using Delegate.
		/// </summary>
		private delegate void NoParamDelegate();
		/// <summary>
		/// Method invokation Populate List Delegate.
		/// </summary>
		/// <param name="list">The list.</param>
		private delegate void PopulateListDelegate(ArrayList list);
		/// <summary>
		/// Method invokation for FilterDelegate.
		/// </summary>
		/// <param name="filter">The filter.</param>
		/// <param name="msgr">The communicator.</param>
		private delegate void FilterDelegate(string filter, Messenger msgr);
		/// <summary>
		/// Method invokation for BoolParamDelegate.
		/// </summary>
		/// <param name="value">The value.</param>
		private delegate void BoolParamDelegate(bool value);
		/// <summary>
		/// Method invocation for DoWorkDelegate
		/// </summary>
		public delegate void DoWorkDelegate(object args);

		#endregion
	}
}
