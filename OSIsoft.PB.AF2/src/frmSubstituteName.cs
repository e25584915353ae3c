/*
 * Asks for a replacement PI System: the caller sets InvalidAFSystem to fill the message, shows the
 * dialog and reads PISystem after OK.
 */
using System.Drawing;
using System.Windows.Forms;

using OSIsoft.AF.UI;
using OSIsoft.PB.AF2.Properties;

namespace OSIsoft.PB.AF2
{
	/// <summary>
	/// Asks which PI System stands in for one a display names that is not known here.
	/// </summary>
	public class frmSubstituteName : Form
	{
		private Label lblMessage;
		private PISystemPicker piSystemPicker;
		private Button btnOK;
		private Button btnCancel;

		public frmSubstituteName()
		{
			InitializeComponent();
		}

		/// <summary>The PI System that is not known.</summary>
		public string InvalidAFSystem
		{
			// The unknown name fills the {0} slot of the resource text.
			set { lblMessage.Text = string.Format(Resources.LABEL_SUBSTITUTE_NAME, value); }
		}

		/// <summary>The PI System chosen in its place.</summary>
		public OSIsoft.AF.PISystem PISystem
		{
			// Read straight from the picker; Cancel does not clear it.
			get { return piSystemPicker.PISystem; }
		}

		private void InitializeComponent()
		{
			this.lblMessage = new Label { Location = new Point(12, 12), Size = new Size(320, 40) };
			this.piSystemPicker = new PISystemPicker { Name = "piSystemPicker", Location = new Point(12, 58), Width = 320 };
			this.btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(176, 92), DialogResult = DialogResult.OK };
			this.btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(257, 92), DialogResult = DialogResult.Cancel };
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(344, 127);
			this.Controls.AddRange(new Control[] { this.lblMessage, this.piSystemPicker, this.btnOK, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Resources.TITLE_SUBSTITUTE_NAME;
		}
	}
}
