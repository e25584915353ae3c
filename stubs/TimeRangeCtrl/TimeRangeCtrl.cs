// Stand-in for the host maker's time range control library (OSIsoft.PB.TimeRangeCtrl): the control that shows a
// display's time range inside a playback period, steps and pans it, and its date-time picker and floating tooltip.
// Times are read and written through the PI time stand-in.
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PITimeServer;

namespace OSIsoft.PB.TimeRangeCtrl
{
	public delegate void DelUTCTimeRangeChanged(double utcStart, double utcEnd, bool synching);

	public delegate void DelStringTimeRangeChanged(string start, string end, bool synching);

	public delegate void DelScrollByTime(double seconds, bool synching);

	public delegate PBObjLib.Display DelGetDisplayTimes(out string start, out string end);

	/// <summary>A span of time (StartTime and EndTime in UTC); moving it with PosTime raises the owner's change.</summary>
	public class TimeBar
	{
		internal static readonly DateTime Epoch = new DateTime(1970, 1, 1);
		readonly Action moved;
		internal TimeBar Period;

		internal TimeBar(Action moved)
		{
			this.moved = moved;
		}

		public DateTime StartTime;
		public DateTime EndTime;

		/// <summary>The seconds one play step moves the span.</summary>
		public double DtIntervalInSec;

		public DateTime PosLeft => StartTime;

		internal double Length => (EndTime - StartTime).TotalSeconds;

		public double GetStartTimeUTC() => (StartTime - Epoch).TotalSeconds;

		public double GetEndTimeUTC() => (EndTime - Epoch).TotalSeconds;

		/// <summary>Seconds as a time span, to the tick (AddSeconds would round to milliseconds).</summary>
		internal static TimeSpan Span(double seconds) => TimeSpan.FromTicks((long)Math.Round(seconds * TimeSpan.TicksPerSecond));

		internal void Set(double utcStart, double utcEnd)
		{
			StartTime = Epoch + Span(utcStart);
			EndTime = Epoch + Span(utcEnd);
		}

		internal void Shift(double seconds)
		{
			StartTime += Span(seconds);
			EndTime += Span(seconds);
		}

		/// <summary>Moves the span to start at t, keeping its length, and raises the change.</summary>
		public void PosTime(DateTime t)
		{
			Shift((t - StartTime).TotalSeconds);
			moved?.Invoke();
		}

		/// <summary>
		/// Fits the span into the owner's playback period: with keepLength it is moved inside
		/// (and cut only where longer than the period), else its ends are cut to the period.
		/// </summary>
		public void AlignTimeRange(bool keepLength)
		{
			if (keepLength && StartTime < Period.StartTime)
				Shift((Period.StartTime - StartTime).TotalSeconds);
			if (keepLength && EndTime > Period.EndTime)
				Shift((Period.EndTime - EndTime).TotalSeconds);
			if (StartTime < Period.StartTime)
				StartTime = Period.StartTime;
			if (EndTime > Period.EndTime)
				EndTime = Period.EndTime;
		}
	}

	/// <summary>
	/// Start and end boxes for the display range, with a bar between them painting the playback
	/// period (PPTime, in PPRangeColor) and the display range (DRTime) in it. Enter in a box
	/// raises TimeRangeChangedString when both times are good, else shows the error icon.
	/// </summary>
	public class TimeRangeCtrl : UserControl
	{
		public DelUTCTimeRangeChanged TimeRangeChanged;
		public DelStringTimeRangeChanged TimeRangeChangedString;
		public DelScrollByTime TimeScrollChanged;
		public DelGetDisplayTimes GetDisplayTimes;

		public readonly TimeBar PPTime, DRTime;
		public bool Updating, ShowSubSeconds, UsePITimeFormat, IsAV, IsPlayBackRunning, bPreemptiveSetRange;
		readonly TextBox startBox = new TextBox { Location = new Point(0, 1), Width = 165 };
		readonly TextBox endBox = new TextBox { Location = new Point(273, 1), Width = 165 };
		readonly Panel bar = new Panel { Location = new Point(169, 3), Size = new Size(100, 16) };
		readonly ErrorProvider errorProvider = new ErrorProvider();
		Color ppRangeColor = SystemColors.Window;

		public TimeRangeCtrl()
		{
			PPTime = new TimeBar(null);
			DRTime = new TimeBar(RaiseRange) { Period = PPTime };
			Size = new Size(460, 22);
			errorProvider.ContainerControl = this;
			Controls.AddRange(new Control[] { startBox, bar, endBox });
			bar.Paint += PaintBar;
			startBox.KeyDown += BoxKeyDown;
			endBox.KeyDown += BoxKeyDown;
		}

		/// <summary>No spinner and no dragging in this control.</summary>
		public bool IsHoldingSpinner => false;

		public bool IsRangeDragging => false;

		public Color PPRangeColor
		{
			get => ppRangeColor;
			set { ppRangeColor = value; bar.Invalidate(); }
		}

		/// <summary>True when the display's times are in its server's time zone.</summary>
		public bool UsePIServerTimeZone { get; private set; }

		public PITimeZoneInfo ServerTimeZoneInfo { get; private set; }

		/// <summary>
		/// Shows the display's range (its strings in the boxes, unless the user is editing one);
		/// with updatePP the playback period becomes the display range.
		/// </summary>
		public void UpdateDisplaySettings(string tzId, bool serverTz, double utcStart, double utcEnd, string start, string end, bool updatePP)
		{
			UsePIServerTimeZone = serverTz;
			ServerTimeZoneInfo = null;
			if (serverTz)
			{
				try
				{
					PISDK.Servers servers = new PISDK.PISDKClass().Servers;
					ServerTimeZoneInfo = (string.IsNullOrEmpty(tzId) ? servers.DefaultServer : servers[tzId])?.PITimeZoneInfo;
				}
				catch (COMException)
				{
				}
			}
			Updating = true;
			DRTime.Set(utcStart, utcEnd);
			if (updatePP)
				PPTime.Set(utcStart, utcEnd);
			ShowTimes(start, end);
		}

		void ShowTimes(string start, string end)
		{
			if (!startBox.Modified)
				startBox.Text = start;
			if (!endBox.Modified)
				endBox.Text = end;
			bar.Invalidate();
		}

		void RaiseRange()
		{
			ShowTimes(getStringDate(DRTime.GetStartTimeUTC()), getStringDate(DRTime.GetEndTimeUTC()));
			TimeRangeChanged?.Invoke(DRTime.GetStartTimeUTC(), DRTime.GetEndTimeUTC(), false);
		}

		/// <summary>Shows the error icon with the message by the start box (0) or the end box.</summary>
		public void PostErrorProvider(string message, int box)
		{
			errorProvider.SetError(box == 0 ? startBox : endBox, message);
		}

		/// <summary>Clears the error icon and hands the boxes back to the display's times.</summary>
		public void ResetErrorProvider()
		{
			errorProvider.Clear();
			startBox.Modified = endBox.Modified = false;
		}

		void BoxKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
				return;
			e.SuppressKeyPress = true;
			string error = CheckRange(startBox.Text, endBox.Text);
			if (error != null)
			{
				PostErrorProvider(error, sender == startBox ? 0 : 1);
				return;
			}
			ResetErrorProvider();
			TimeRangeChangedString?.Invoke(startBox.Text, endBox.Text, false);
		}

		/// <summary>Null when both are PI times and start is before end, else the message.</summary>
		static string CheckRange(string start, string end)
		{
			try
			{
				if (new PITimeFormatClass { InputString = start }.UTCSeconds < new PITimeFormatClass { InputString = end }.UTCSeconds)
					return null;
				return "The start time must be before the end time.";
			}
			catch (COMException e)
			{
				return e.Message;
			}
		}

		/// <summary>
		/// Moves the display range n steps forward, not past the period end; true once it ends
		/// there. A tick at the period end starts again at the period start.
		/// </summary>
		public bool DRIntervalTick(int n)
		{
			if (DRTime.EndTime >= PPTime.EndTime)
			{
				DRTime.PosTime(PPTime.StartTime);
				return false;
			}
			TimeSpan step = TimeBar.Span(n * DRTime.DtIntervalInSec), left = PPTime.EndTime - DRTime.EndTime;
			DRTime.PosTime(DRTime.StartTime + (step < left ? step : left));
			return DRTime.EndTime >= PPTime.EndTime;
		}

		/// <summary>Moves the display range and the period one range length back or forward.</summary>
		public void moveDROneTimePeriod(bool back)
		{
			double seconds = back ? -DRTime.Length : DRTime.Length;
			DRTime.Shift(seconds);
			PPTime.Shift(seconds);
			ShowTimes(getStringDate(DRTime.GetStartTimeUTC()), getStringDate(DRTime.GetEndTimeUTC()));
			TimeScrollChanged?.Invoke(seconds, false);
		}

		/// <summary>A range of the same length that ends now.</summary>
		public void GoToNow()
		{
			double seconds = Math.Round(DRTime.Length);
			string length = seconds % 3600 == 0 ? seconds / 3600 + "h" : seconds % 60 == 0 ? seconds / 60 + "m" : seconds + "s";
			TimeRangeChangedString?.Invoke("*-" + length, "*", false);
		}

		/// <summary>Asks for the display's start and end; OK with good times applies them.</summary>
		public void ShowChangeDRDialog()
		{
			string start = "", end = "";
			GetDisplayTimes?.Invoke(out start, out end);
			using (var dialog = new Form { Text = "Display Time Range", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(300, 100) })
			{
				var startText = new TextBox { Name = "start", Text = start, Location = new Point(90, 10), Width = 200 };
				var endText = new TextBox { Name = "end", Text = end, Location = new Point(90, 38), Width = 200 };
				var ok = new Button { Text = "OK", Location = new Point(130, 68) };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 68) };
				ok.Click += (s, e) =>
				{
					string error = CheckRange(startText.Text, endText.Text);
					if (error != null)
						MessageBox.Show(dialog, error, dialog.Text);
					else
						dialog.DialogResult = DialogResult.OK;
				};
				dialog.Controls.AddRange(new Control[] { new Label { Text = "Start time:", Location = new Point(10, 13), AutoSize = true }, startText,
					new Label { Text = "End time:", Location = new Point(10, 41), AutoSize = true }, endText, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					TimeRangeChangedString?.Invoke(startText.Text, endText.Text, false);
			}
		}

		/// <summary>The time as shown to the user: PI format or the regional one, in the display's time zone.</summary>
		public string getStringDate(double utcSeconds)
		{
			var time = new PITimeFormatClass { TimeZoneInfo = UsePIServerTimeZone ? ServerTimeZoneInfo : null, UTCSeconds = utcSeconds };
			DateTimeFormatInfo culture = CultureInfo.CurrentCulture.DateTimeFormat;
			string format = UsePITimeFormat ? "dd-MMM-yy HH:mm:ss" : culture.ShortDatePattern + " " + culture.LongTimePattern;
			return time.LocalDate.ToString(ShowSubSeconds ? format.Replace("ss", "ss.FFF") : format, UsePITimeFormat ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture);
		}

		/// <summary>A UTC time in the time zone given.</summary>
		public static DateTime TimeZoneConvert(DateTime utc, PITimeZoneInfo timeZone)
		{
			return new PITimeFormatClass { TimeZoneInfo = timeZone, UTCSeconds = (utc - TimeBar.Epoch).TotalSeconds }.LocalDate;
		}

		/// <summary>A time of the time zone given in UTC.</summary>
		public static DateTime ToUTCTime(DateTime time, PITimeZoneInfo timeZone)
		{
			var utc = new PITimeFormatClass { TimeZoneInfo = timeZone, InputString = time.ToString("d-MMM-yyyy H:mm:ss", CultureInfo.InvariantCulture) };
			return DateTime.SpecifyKind(TimeBar.Epoch + TimeBar.Span(utc.UTCSeconds) + TimeSpan.FromTicks(time.Ticks % TimeSpan.TicksPerSecond), DateTimeKind.Utc);
		}

		/// <summary>The period filled in PPRangeColor, the display range in it highlighted.</summary>
		void PaintBar(object sender, PaintEventArgs e)
		{
			Rectangle r = bar.ClientRectangle;
			r.Width--;
			r.Height--;
			using (var brush = new SolidBrush(ppRangeColor))
				e.Graphics.FillRectangle(brush, r);
			double period = PPTime.Length;
			if (period > 0)
			{
				int left = (int)(r.Width * (DRTime.StartTime - PPTime.StartTime).TotalSeconds / period);
				int right = (int)(r.Width * (DRTime.EndTime - PPTime.StartTime).TotalSeconds / period);
				left = Math.Max(0, Math.Min(r.Width, left));
				right = Math.Max(left + 2, Math.Min(r.Width, right));
				e.Graphics.FillRectangle(SystemBrushes.Highlight, left, 2, right - left, r.Height - 3);
			}
			e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
		}
	}

	/// <summary>A floating tooltip shown under the mouse, where the control is in a window.</summary>
	public class ToolTipFloat
	{
		readonly ToolTip tip = new ToolTip();
		Control shownOn;

		public void SetToolTip(Control control, string text)
		{
			if (!(control.TopLevelControl is Form))
				return;
			shownOn = control;
			Point at = control.PointToClient(Cursor.Position);
			tip.Show(text, control, at.X, at.Y + 40);
		}

		public void Hide()
		{
			if (shownOn != null)
				tip.Hide(shownOn);
		}
	}

	/// <summary>A date and time picker (calendar drop-down) showing seconds.</summary>
	public class PIDateTimeCalPicker : DateTimePicker
	{
		public new delegate void EventHandler(object sender, EventArgs e);

		public new event EventHandler ValueChanged;

		public PIDateTimeCalPicker()
		{
			Format = DateTimePickerFormat.Custom;
			CustomFormat = "dd-MMM-yyyy HH:mm:ss";
		}

		protected override void OnValueChanged(EventArgs eventargs)
		{
			base.OnValueChanged(eventargs);
			ValueChanged?.Invoke(this, eventargs);
		}
	}
}
