// Part of the PI data stand-in: the PI SDK's login dialog library and common dialogs.
namespace PISDKDlg
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>Logs in without a dialog: the server becomes connected.</summary>
    public class Connections
    {
        public PISDK.Server Login2(ref PISDK.Server server, ref string userName, ref string password, ref string connectionString, bool option1, bool option2)
        {
            ((PISDK.ServerClass)server).Connected = true;
            return server;
        }
    }

    /// <summary>
    /// The tag search dialog: a plain modal window that lists the points of every server whose tag
    /// matches a mask (the servers' own search). Show returns the points selected on OK, none on Cancel.
    /// </summary>
    public class TagSearchClass
    {
        public PISDK.PointList Show()
        {
            var chosen = new List<PISDK.PIPoint>();
            using (var form = new Form { Text = "Tag Search", ClientSize = new Size(460, 320), FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterScreen })
            {
                var mask = new TextBox { Location = new Point(8, 10), Width = 352, Text = "*" };
                var search = new Button { Text = "Search", Location = new Point(372, 8), Width = 80 };
                var list = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, Location = new Point(8, 40), Size = new Size(444, 236) };
                list.Columns.Add("Tag", 140);
                list.Columns.Add("Server", 90);
                list.Columns.Add("Descriptor", 200);
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(290, 286) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(372, 286) };
                search.Click += (s, e) =>
                {
                    list.Items.Clear();
                    foreach (PISDK.Server server in new PISDK.PISDKClass().Servers)
                        foreach (PISDK.PIPoint point in server.GetPoints("tag = '" + mask.Text + "'"))
                            list.Items.Add(new ListViewItem(new[] { point.Name, server.Name, Convert.ToString(point.PointAttributes["descriptor"].Value) }) { Tag = point });
                };
                form.Controls.AddRange(new Control[] { mask, search, list, ok, cancel });
                form.AcceptButton = search;
                form.CancelButton = cancel;
                if (form.ShowDialog() == DialogResult.OK)
                    foreach (ListViewItem item in list.SelectedItems)
                        chosen.Add((PISDK.PIPoint)item.Tag);
            }
            return new PISDK.PointListClass(chosen);
        }
    }
}
