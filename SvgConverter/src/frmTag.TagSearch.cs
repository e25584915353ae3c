using System.Linq;
using System.Windows.Forms;

namespace SvgConverter
{
    public partial class frmTag
    {
        /// <summary>
        /// Lets the user pick another tag among the points of the default PI server; the pick
        /// becomes tagname. False when the list is cancelled or nothing is picked.
        /// </summary>
        public bool GetDifferentTag()
        {
            PISDK.Server oServer = Globals.GetServerObj("");
            if (oServer == null)
                return false;
            using (var fSearch = new Form { Text = Globals.GetResourceString(RES_CMD_TAGSEARCH_CAPTION), StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(260, 300), MinimizeBox = false, MaximizeBox = false })
            {
                var lstTags = new ListBox { Dock = DockStyle.Fill };
                lstTags.Items.AddRange(oServer.PIPoints.Cast<PISDK.PIPoint>().Select(p => (object)p.Name).ToArray());
                var cmdOK = new Button { Text = Globals.GetResourceString(1053), Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                lstTags.DoubleClick += (s, e) => fSearch.DialogResult = DialogResult.OK;
                fSearch.Controls.Add(lstTags);
                fSearch.Controls.Add(cmdOK);
                fSearch.AcceptButton = cmdOK;
                if (fSearch.ShowDialog(this) != DialogResult.OK || lstTags.SelectedItem == null)
                    return false;
                tagname = (string)lstTags.SelectedItem;
                return true;
            }
        }
    }
}
