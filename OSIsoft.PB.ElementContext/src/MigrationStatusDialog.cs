/*
 * Builds a dialog that shows one row per upgrade result in a four-column detail list, with a close
 * button at the bottom. The constructor does all the work and keeps no state besides the list, so
 * the caller only passes the results and shows the form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using OSIsoft.PB.ElementContext.Properties;

namespace OSIsoft.PB.ElementContext
{
    /// <summary>
    /// Lists the results of a display upgrade: per symbol its name, the tag before and after, and
    /// the outcome.
    /// </summary>
    public class MigrationStatusDialog : Form
    {
        private ListView lvResults;

        public MigrationStatusDialog(List<UpgradeResult> results, bool isAV)
        {
            lvResults = new ListView { Name = "lvResults", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (string column in new[] { "Symbol", "Tag", "New tag", "Result" })
                lvResults.Columns.Add(column, 160);
            // A null results list gives an empty table instead of an exception, and each row's
            // cells follow the column order.
            foreach (UpgradeResult result in results ?? new List<UpgradeResult>())
                lvResults.Items.Add(new ListViewItem(new[] { result.ControlName, result.OrigTagName, result.NewTagName, result.Error }));
            Button btnClose = new Button { Name = "btnClose", Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The list is added before the button so the bottom-docked button takes its strip
            // first and the fill-docked list only gets the space left over.
            Controls.Add(lvResults);
            Controls.Add(btnClose);
            // Setting the one button for both Enter and Esc makes either key close the dialog with
            // OK.
            AcceptButton = btnClose;
            CancelButton = btnClose;
            ClientSize = new Size(660, 300);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.IDS_ELEMENT_RELATIVE_DISPLAY;
        }
    }
}
