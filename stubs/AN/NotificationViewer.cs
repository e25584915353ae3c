// Stand-in for the analytics SDK's notification UI and configuration library (OSIsoft.AN.UI, OSIsoft.AN.Notification),
// which no registry serves: a grid of a system's notifications and their instances, read from the AF stand-in.
namespace OSIsoft.AN.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using OSIsoft.AF;
    using OSIsoft.AF.Notification;
    using OSIsoft.AF.Time;

    public enum NotificationViewerDisplayMode { UpcomingNotifications, ActiveInstances, Custom }

    public class NotificationViewerSelectedItem
    {
        internal AFTimeRange Instance;

        public AFNotification Notification { get; internal set; }
    }

    public class NotificationViewerSelectedItemsEventArgs : EventArgs
    {
        public List<NotificationViewerSelectedItem> SelectedItems { get; internal set; }
    }

    public class NotificationViewerInstanceEventArgs : EventArgs
    {
    }

    public class NotificationViewerDisplayModeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Lists the instances (or, not at instance level, the notifications) of a system's notifications that the
    /// display mode shows: all of them (upcoming), those active within the time span (active instances), or those
    /// within the start and end time (custom). Selecting rows raises ItemsSelected; a timer re-reads the
    /// notifications and raises InstanceCreatedOrClosed when the count of active instances changes.
    /// </summary>
    public class PINotificationViewer : UserControl
    {
        readonly ComboBox mode = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Grid grid = new Grid
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };
        readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 34, AutoEllipsis = true };
        readonly Timer timer = new Timer { Interval = 5000 };
        readonly List<NotificationViewerSelectedItem> rows = new List<NotificationViewerSelectedItem>();
        List<AFNotification> notifications;
        NotificationViewerDisplayMode displayMode;
        int active;

        public PINotificationViewer()
        {
            mode.Items.AddRange(new object[] { "Upcoming notifications", "Active instances", "Custom" });
            mode.SelectedIndex = 0;
            mode.SelectedIndexChanged += (s, e) =>
            {
                if ((int)displayMode != mode.SelectedIndex)
                {
                    displayMode = (NotificationViewerDisplayMode)mode.SelectedIndex;
                    Fill();
                    DisplayModeChanged?.Invoke(this, new NotificationViewerDisplayModeEventArgs());
                }
            };
            grid.Columns.Add("Notification", "Notification");
            grid.Columns.Add("Start", "Start");
            grid.Columns.Add("End", "End");
            grid.SelectionChanged += (s, e) => ItemsSelected?.Invoke(this, new NotificationViewerSelectedItemsEventArgs { SelectedItems = SelectedItems });
            // A right click selects the row under the mouse before the context menu opens, as a left click does.
            grid.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !grid.Rows[e.RowIndex].Selected)
                {
                    grid.ClearSelection();
                    grid.Rows[e.RowIndex].Selected = true;
                }
            };
            timer.Tick += (s, e) => Reload();
            Controls.Add(grid);
            Controls.Add(mode);
            Controls.Add(status);
        }

        public event EventHandler<NotificationViewerSelectedItemsEventArgs> ItemsSelected;

        public event EventHandler<NotificationViewerInstanceEventArgs> InstanceCreatedOrClosed;

        public event EventHandler<NotificationViewerDisplayModeEventArgs> DisplayModeChanged;

        public DataGridViewCellStyle AcknowledgedNotificationStyle { get; set; }
        public DataGridViewCellStyle UnacknowledgedNotificationStyle { get; set; }
        public DataGridViewCellStyle NotificationRulesWithNotificationsStyle { get; set; }
        public DataGridViewCellStyle NotificationRulesWithoutNotificationsStyle { get; set; }
        public Color AlternatingRowColor { get => grid.AlternatingRowsDefaultCellStyle.BackColor; set => grid.AlternatingRowsDefaultCellStyle.BackColor = value; }
        public bool AllowSettingSearchCriteria { get; set; }
        public bool DisableSearchSelection { get; set; }
        public bool DisableTimeSelection { get; set; }
        public bool DisplayNotificationHeaderAlways { get; set; }
        public bool ShowEmptyNotificationRules { get; set; }
        public bool ShowErrorBar { get => status.Visible; set => status.Visible = value; }
        public bool ShowSearch { get; set; }
        public bool ShowTimeRange { get; set; }
        public string SearchString { get; set; }
        public Control ReparentDialogs { get; set; }

        /// <summary>One row per instance when true, else one per notification.</summary>
        public bool InstanceLevelView { get; set; } = true;

        public NotificationViewerDisplayMode DisplayMode => displayMode;

        public TimeSpan SpecifiedTimeSpan { get; private set; } = TimeSpan.FromHours(8);

        public string StartTime { get; private set; } = "*-8h";

        public string EndTime { get; private set; } = "*";

        public int TotalActiveInstanceCount => notifications?.Sum(n => n.Instances.Count(i => i.EndTime.IsEmpty)) ?? 0;

        public List<NotificationViewerSelectedItem> SelectedItems => grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => rows[r.Index]).ToList();

        /// <summary>From the earliest start to the latest end of the selected rows; an active instance ends now.</summary>
        public AFTimeRange SelectedTimeRange
        {
            get
            {
                List<AFTimeRange> ranges = SelectedItems.Select(i => i.Instance).ToList();
                if (ranges.Count == 0)
                    return new AFTimeRange(default(AFTime), default(AFTime));
                AFTime now = new AFTime("*");
                AFTime start = ranges.Select(r => r.StartTime).Aggregate((a, b) => b < a ? b : a);
                AFTime end = ranges.Select(r => r.EndTime.IsEmpty ? now : r.EndTime).Aggregate((a, b) => b > a ? b : a);
                return new AFTimeRange(start, end);
            }
        }

        public void SetNotifications(PISystem system)
        {
            notifications = AFNotification.OfSystem(system);
            active = TotalActiveInstanceCount;
            Fill();
            timer.Start();
            // The active instances found are told as created.
            if (active > 0)
                InstanceCreatedOrClosed?.Invoke(this, new NotificationViewerInstanceEventArgs());
        }

        public AFNamedCollectionList<AFNotification> GetNotifications()
        {
            if (notifications == null)
                return null;
            var list = new AFNamedCollectionList<AFNotification>();
            list.AddRange(notifications);
            return list;
        }

        public void DisplayHistory() => SetMode(NotificationViewerDisplayMode.UpcomingNotifications);

        public void DisplayHistory(TimeSpan span)
        {
            SpecifiedTimeSpan = span;
            SetMode(NotificationViewerDisplayMode.ActiveInstances);
        }

        public void DisplayHistory(string start, string end)
        {
            StartTime = start;
            EndTime = end;
            SetMode(NotificationViewerDisplayMode.Custom);
        }

        public void PauseUpdates() => timer.Stop();

        public void ResumeUpdates()
        {
            Reload();
            timer.Start();
        }

        public void SetError(string message) => Status(message, Color.DarkRed);

        public void SetWarning(string message) => Status(message, Color.DarkGoldenrod);

        public void ClearStatus() => Status("", ForeColor);

        void Status(string message, Color color)
        {
            status.Text = message;
            status.ForeColor = color;
        }

        void SetMode(NotificationViewerDisplayMode value)
        {
            displayMode = value;
            mode.SelectedIndex = (int)value;
            Fill();
        }

        /// <summary>Reads the notifications again; a changed count of active instances refills the grid and is told.</summary>
        void Reload()
        {
            if (notifications == null)
                return;
            foreach (AFNotification n in notifications)
                n.Refresh();
            if (TotalActiveInstanceCount != active)
            {
                active = TotalActiveInstanceCount;
                Fill();
                InstanceCreatedOrClosed?.Invoke(this, new NotificationViewerInstanceEventArgs());
            }
        }

        /// <summary>A grid that starts with no row selected: rows it selects itself as its window is made or rows
        /// are added are let go unseen.</summary>
        class Grid : DataGridView
        {
            internal bool Quiet;

            protected override void OnHandleCreated(EventArgs e)
            {
                Quiet = true;
                base.OnHandleCreated(e);
                ClearSelection();
                Quiet = false;
            }

            protected override void OnSelectionChanged(EventArgs e)
            {
                if (!Quiet)
                    base.OnSelectionChanged(e);
            }
        }

        void Fill()
        {
            if (notifications == null)
                return;
            grid.Quiet = true;
            rows.Clear();
            grid.Rows.Clear();
            AFTime now = new AFTime("*"), from = now, to = now;
            if (displayMode == NotificationViewerDisplayMode.ActiveInstances)
                from = new AFTime("*-" + SpecifiedTimeSpan.TotalSeconds + "s");
            else if (displayMode == NotificationViewerDisplayMode.Custom)
            {
                from = new AFTime(StartTime);
                to = new AFTime(EndTime);
            }
            foreach (AFNotification n in notifications)
            {
                List<AFTimeRange> shown = n.Instances.Where(i => displayMode == NotificationViewerDisplayMode.UpcomingNotifications
                    || !(i.StartTime > to) && !((i.EndTime.IsEmpty ? now : i.EndTime) < from)).ToList();
                if (!InstanceLevelView && shown.Count > 0)
                    shown = new List<AFTimeRange> { new AFTimeRange(shown.Select(i => i.StartTime).Aggregate((a, b) => b < a ? b : a),
                        shown.Any(i => i.EndTime.IsEmpty) ? default(AFTime) : shown.Select(i => i.EndTime).Aggregate((a, b) => b > a ? b : a)) };
                foreach (AFTimeRange i in shown)
                {
                    rows.Add(new NotificationViewerSelectedItem { Notification = n, Instance = i });
                    grid.Rows.Add(n.Name, i.StartTime.ToString(), i.EndTime.IsEmpty ? "(active)" : i.EndTime.ToString());
                }
            }
            grid.ClearSelection();
            grid.Quiet = false;
        }
    }
}

namespace OSIsoft.AN.Notification
{
    using System.Collections.Generic;
    using System.Linq;
    using OSIsoft.AF.Notification;

    /// <summary>The subscriptions of a notification's contacts to its contents.</summary>
    public class ANConfigurationNotification
    {
        readonly AFNotification notification;

        public ANConfigurationNotification(AFNotification notification)
        {
            this.notification = notification;
        }

        /// <summary>The contents whose subscribers name the entry's contact.</summary>
        public IList<AFNotificationContent> GetSubscribedContentsForContact(AFNotificationContact contact) =>
            notification.Contents.Where(c => contact.Contact != null && c.Subscribers.Contains(contact.Contact.Name)).ToList();
    }
}
