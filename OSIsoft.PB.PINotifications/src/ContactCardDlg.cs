/*
 * Shows one messenger contact in a small fixed-size dialog: a label filled from the contact and
 * from a ContactNode built over it, and one Close button.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommunicatorAPI;

namespace OSIsoft.PB.PINotifications
{
    /// <summary>
    /// The card of a contact: name, sign-in address, presence and calendar availability.
    /// </summary>
    [ComVisible(false)]
    public class ContactCardDlg : Form
    {
        public ContactCardDlg(IMessengerContactAdvanced contact)
        {
            // The node is built only to read the contact's presence text and calendar
            // availability.
            ContactNode node = new ContactNode(contact);
            Text = contact.FriendlyName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 130);

            Label card = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
            card.Text = contact.FriendlyName + Environment.NewLine + contact.SigninName + Environment.NewLine + Environment.NewLine
                + "Presence: " + node.Status + Environment.NewLine + node.GetCalendarAvailability();
            Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The Fill label is added before the Bottom button so the button docks first and the
            // label fills only the space above it.
            Controls.Add(card);
            Controls.Add(close);
            // Enter and Esc both close the dialog, each through the Close button, so each gives
            // DialogResult.OK.
            AcceptButton = close;
            CancelButton = close;
        }
    }
}
