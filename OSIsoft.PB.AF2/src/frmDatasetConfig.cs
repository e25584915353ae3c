/*
 * Edits the dataset settings in a modal dialog: the constructor copies the stored refresh interval
 * and two flags into the controls, and OK writes them back to the saved settings and to the
 * objects already running with them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using OSIsoft.PB.AF2.Properties;
using OSIsoft.PB.Utilities;

namespace OSIsoft.PB.AF2
{
	/// <summary>
	/// Dialog for the dataset's settings: the refresh interval (given to the host's dataset too),
	/// collecting data in run mode only, and full attribute names. OK applies them; Cancel keeps all.
	/// </summary>
	public class frmDatasetConfig : Form
	{
		private Connect mConnect;
		private PBObjLib.Dataset mDataset;
		private Label lblRefreshInterval;
		private NumericUpDown nudRefreshInterval;
		private CheckBox chkCollectDataInRunModeOnly;
		private CheckBox chkFullName;
		private Button btnOK;
		private Button btnCancel;

		public frmDatasetConfig(Connect connect, PBObjLib.Dataset dataset)
		{
			InitializeComponent();
			mConnect = connect;
			mDataset = dataset;
			// The stored interval is clamped to the spinner's 1000 to 3600000 range because an
			// out-of-range Value throws; for example 500 shows as 1000.
			nudRefreshInterval.Value = Math.Max(nudRefreshInterval.Minimum, Math.Min(nudRefreshInterval.Maximum, connect.AppSet.RefreshInterval));
			chkCollectDataInRunModeOnly.Checked = connect.AppSet.CollectDataInRunModeOnly;
			chkFullName.Checked = connect.AppSet.FullName;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int refreshInterval = (int)nudRefreshInterval.Value;
			mConnect.AppSet.RefreshInterval = refreshInterval;
			// Without a host dataset only the saved interval changes.
			if (mDataset != null)
				mDataset.RefreshInterval = refreshInterval;

			mConnect.AppSet.CollectDataInRunModeOnly = chkCollectDataInRunModeOnly.Checked;
			// The running dataset's flag is set along with the saved one.
			if (mConnect.Dataset != null)
				mConnect.Dataset.mCollectDataInRunModeOnly = chkCollectDataInRunModeOnly.Checked;

			mConnect.AppSet.FullName = chkFullName.Checked;
			Global.FullName = chkFullName.Checked;
		}

		private void InitializeComponent()
		{
			this.lblRefreshInterval = new Label { Text = Resources.LABEL_REFRESH_INTERVAL, Location = new Point(12, 15), AutoSize = true };
			this.nudRefreshInterval = new NumericUpDown { Name = "nudRefreshInterval", Location = new Point(180, 12), Width = 100, Minimum = 1000, Maximum = 3600000, Increment = 1000 };
			this.chkCollectDataInRunModeOnly = new CheckBox { Name = "chkCollectDataInRunModeOnly", Text = Resources.LABEL_COLLECT_DATA_IN_RUN_MODE_ONLY, Location = new Point(12, 45), AutoSize = true };
			this.chkFullName = new CheckBox { Name = "chkFullName", Text = Resources.LABEL_FULL_NAME, Location = new Point(12, 72), AutoSize = true };
			this.btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(124, 108), DialogResult = DialogResult.OK };
			this.btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(205, 108), DialogResult = DialogResult.Cancel };
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(292, 143);
			this.Controls.AddRange(new Control[] { this.lblRefreshInterval, this.nudRefreshInterval, this.chkCollectDataInRunModeOnly, this.chkFullName, this.btnOK, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Resources.TITLE_DATASET_CONFIG;
		}
	}
}
