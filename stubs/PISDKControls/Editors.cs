// Stand-in for the PI SDK's WinForms controls (OSIsoft.PISDK.Controls): an archive editor that lists a point's recorded values, and an annotation editor for one value.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using global::PISDK;
using PISDKCommon;
using PITimeServer;

namespace OSIsoft.PISDK.Controls
{
    public enum PIArchEditDisplayStyle
    {
        psGrid = 0,
    }

    public enum RetrievalCompletionType
    {
        Complete = 0,
        Error = 1,
    }

    public class RowSelectedEventArgs : EventArgs
    {
        public int rowIndex;
        public PIValue piValue;
    }

    public class DataRetrievedEventArgs : EventArgs
    {
        public RetrievalCompletionType comletionType;
    }

    public class ErrEventArgs : EventArgs
    {
        public string message;
        public int errCode;
    }

    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);
    public delegate void DataRetrievalCompleteHandler(object sender, DataRetrievedEventArgs e);
    public delegate void ErrEventHandler(object sender, ErrEventArgs e);

    /// <summary>
    /// A grid of PI values (time, value, and the flags Q questionable, S substituted, A annotated): the
    /// recorded values of a tag over a time range, or a given collection. Rows count from 1.
    /// </summary>
    public class PIArchiveEditor : UserControl
    {
        public enum TimeFormats
        {
            tkLocal = 0,
        }

        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };
        PIValues values = new PIValuesClass();
        PIAnnotationEditor annotationEditor;
        bool filling;

        public event RowSelectedEventHandler rowSelectEvent;
        public event DataRetrievalCompleteHandler dataRetrievedEvent;
        public event ErrEventHandler errorEvent;

        public PIArchiveEditor()
        {
            grid.Columns.Add("Time", "Time");
            grid.Columns.Add("Value", "Value");
            foreach (string flag in new[] { "Q", "S", "A" })
                grid.Columns[grid.Columns.Add(flag, flag)].FillWeight = 12;
            grid.SelectionChanged += (s, e) =>
            {
                if (!filling && SelectedRow > 0)
                    rowSelectEvent?.Invoke(this, new RowSelectedEventArgs { rowIndex = SelectedRow, piValue = values[SelectedRow] });
            };
            Controls.Add(grid);
        }

        public object PITag { get; set; }
        public PITime StartTime { get; private set; } = new PITimeClass();
        public PITime EndTime { get; private set; } = new PITimeClass();
        public PITimeZoneInfo TimeZone { get; set; }
        public BoundaryTypeConstants BoundaryType { get; set; }
        public FilteredViewConstants FilteredView { get; set; }
        public string FormatString { get; set; }
        public bool LocaleIndependent { get; set; }
        public bool UseServerTime { get; set; }
        public bool SuppressUpdates { get; set; }
        /// <summary>
        /// AllowValueEdit is only stored in this stub, and the grid is always read-only. In the PI
        /// SDK archive editor, setting this property lets the user edit values in the grid.
        /// </summary>
        public bool AllowValueEdit { get; set; }
        public bool HideRowStatusInfo { get; set; }
        public bool UseSrvPickList { get; set; }
        public PIArchEditDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// TimeFormatKind and TimeFormatString are only stored in this stub. Fill ignores both and
        /// formats the time column through PITimeFormat.OutputString, whereas the PI SDK control
        /// applies them to that column.
        /// </summary>
        public TimeFormats TimeFormatKind { get; set; }
        public string TimeFormatString { get; set; }
        public string HelpNamespace { get; set; }

        public float GridFontSize
        {
            get => grid.Font.Size;
            // Mono paints the cells in the default cell style's font, which does not follow Font.
            set => grid.Font = grid.DefaultCellStyle.Font = new Font(grid.Font.FontFamily, Math.Max(value, 1));
        }

        /// <summary>The annotation editor whose changes this grid shows at once.</summary>
        public PIAnnotationEditor AnnotationEditorRef
        {
            get => annotationEditor;
            set
            {
                if (annotationEditor != null)
                    annotationEditor.annotationChanged -= Refill;
                annotationEditor = value;
                if (value != null)
                    value.annotationChanged += Refill;
            }
        }

        void Refill(object sender, EventArgs e) => Fill();

        /// <summary>The values shown; a collection with values reports its retrieval.</summary>
        public PIValues PIValuesCollection
        {
            get => values;
            set
            {
                values = value ?? new PIValuesClass();
                Fill();
                if (values.Count > 0)
                    Retrieved(RetrievalCompletionType.Complete);
            }
        }

        /// <summary>Reads the tag's recorded values between the two PI times (either order) and shows them.</summary>
        public void setTagAndTimeRange(object tag, string endTime, string startTime)
        {
            try
            {
                PIPoint point = tag as PIPoint ?? Point((string)tag);
                PITag = point;
                PIData data = point.Data;
                StartTime = (PITime)new PITimeFormat { TimeZoneInfo = TimeZone, InputString = startTime };
                EndTime = (PITime)new PITimeFormat { TimeZoneInfo = TimeZone, InputString = endTime };
                values = data.RecordedValues(StartTime.UTCSeconds, EndTime.UTCSeconds, BoundaryType, "", FilteredView, null);
                Fill();
                Retrieved(RetrievalCompletionType.Complete);
            }
            catch (Exception e)
            {
                values = new PIValuesClass();
                Fill();
                errorEvent?.Invoke(this, new ErrEventArgs { message = e.Message, errCode = e.HResult });
            }
        }

        /// <summary>A tag as \\server\tag, else on the default server; an unknown one throws.</summary>
        internal static PIPoint Point(string tag)
        {
            Servers servers = new PISDKClass().Servers;
            if (!tag.StartsWith(@"\\"))
                return servers.DefaultServer.PIPoints[tag];
            int slash = tag.IndexOf('\\', 2);
            return servers[tag.Substring(2, slash - 2)].PIPoints[tag.Substring(slash + 1)];
        }

        void Retrieved(RetrievalCompletionType type) => dataRetrievedEvent?.Invoke(this, new DataRetrievedEventArgs { comletionType = type });

        void Fill()
        {
            filling = true;
            grid.Rows.Clear();
            foreach (PIValue v in values)
            {
                var time = new PITimeFormat { TimeZoneInfo = TimeZone, LocaleIndependent = LocaleIndependent, UTCSeconds = v.TimeStamp.UTCSeconds };
                string text = v.Value is DigitalState state ? state.Name : v.Value is double d && !string.IsNullOrEmpty(FormatString) ? d.ToString(FormatString) : Convert.ToString(v.Value);
                bool Flag(string name) => v.ValueAttributes.Cast<NamedValue>().Any(a => a.Name == name && a.Value is bool on && on);
                grid.Rows.Add(time.OutputString, text, Flag("Questionable") ? "Q" : "", Flag("Substituted") ? "S" : "", Flag("Annotated") ? "A" : "");
            }
            grid.ClearSelection();
            filling = false;
        }

        /// <summary>The selected row (from 1; 0 none).</summary>
        public int SelectedRow
        {
            get => grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].Index + 1 : 0;
            set
            {
                filling = true;
                grid.ClearSelection();
                if (value >= 1 && value <= grid.Rows.Count)
                    grid.Rows[value - 1].Selected = true;
                filling = false;
            }
        }

        /// <summary>Highlights the rows whose time lies in [start, end]; a zero range clears the highlight.</summary>
        public void setHiLiteRange(PITime start, PITime end, bool apply)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                double t = values[i + 1].TimeStamp.UTCSeconds;
                grid.Rows[i].DefaultCellStyle.BackColor = end.UTCSeconds != 0 && t >= start.UTCSeconds && t <= end.UTCSeconds ? Color.Yellow : Color.Empty;
            }
            int first = HighLightedRows.FirstOrDefault();
            if (first > 0)
                grid.FirstDisplayedScrollingRowIndex = first - 1;
            grid.Invalidate();
        }

        public int[] HighLightedRows => grid.Rows.Cast<DataGridViewRow>().Where(r => r.DefaultCellStyle.BackColor == Color.Yellow).Select(r => r.Index + 1).ToArray();
    }

    /// <summary>Edits the annotation of the current value: Save writes it to the value's attributes (kept by the PI data stand-in in memory).</summary>
    public class PIAnnotationEditor : UserControl
    {
        public class AnnotationChangedEventArgs : EventArgs
        {
        }

        readonly TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true };
        readonly Button save = new Button { Dock = DockStyle.Right, Text = "Save", Width = 60 };
        PIValue current;

        public event EventHandler<AnnotationChangedEventArgs> annotationChanged;
        public event ErrEventHandler errorEvent;

        public PIAnnotationEditor()
        {
            Controls.Add(text);
            Controls.Add(save);
            save.Click += (s, e) => Save();
        }

        public object PITag { get; set; }
        public bool UseServerTime { get; set; }
        public DataMergeConstants MergeConstants { get; set; }

        /// <summary>The value whose annotation is edited.</summary>
        public PIValue CurrentValue
        {
            get => current;
            set
            {
                current = value;
                text.Text = value?.ValueAttributes.Cast<NamedValue>().FirstOrDefault(a => a.Name == "Annotations")?.Value as string ?? "";
            }
        }

        public void resetAll()
        {
            current = null;
            text.Text = "";
        }

        void Save()
        {
            try
            {
                var attributes = (NamedValuesClass)current.ValueAttributes;
                attributes.Add("Annotations", text.Text);
                attributes.Add("Annotated", text.Text != "");
                annotationChanged?.Invoke(this, new AnnotationChangedEventArgs());
            }
            catch (Exception e)
            {
                errorEvent?.Invoke(this, new ErrEventArgs { message = e.Message, errCode = e.HResult });
            }
        }
    }
}
