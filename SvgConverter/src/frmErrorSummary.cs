/*
 * Shows a fixed-size result dialog. The caller stores text in sMsg; on Load the form replaces its
 * captions with resource strings, copies sMsg into the left label and the log service's
 * ErrorLogText into the right one. The View Summary button is shown only when the log service
 * reports an application error, and it opens a second modal window holding the workbook's .ini log
 * read from disk. Control fields are wrapped in properties whose setters move Click handlers from
 * the old control to the new one, so the assignments in InitializeComponent are what wire the
 * buttons.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class frmErrorSummary : System.Windows.Forms.Form
	{
		#region " Windows Designer Generated Code "

		[System.Diagnostics.DebuggerNonUserCode()]
		public frmErrorSummary()
		{
			// Load is subscribed before InitializeComponent, but the handler runs only when the
			// form is first shown, by which time every control exists.
			Load += frmErrorSummary_Load;
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			// Disposing is false on the finalizer path, so the components container, which owns
			// ToolTip1, is released only on an explicit Dispose.
			if (Disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;

        public System.Windows.Forms.ToolTip ToolTip1;


		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private System.Windows.Forms.Label _FrameErrors;
		public virtual System.Windows.Forms.Label FrameErrors
		{
			get
			{
				return _FrameErrors;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_FrameErrors = value;
			}
		}
		private System.Windows.Forms.Button _cmdClose;
		public virtual System.Windows.Forms.Button cmdClose
		{
			get
			{
				return _cmdClose;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The setter unhooks the handler from the previous button before storing the new
				// one and hooks it afterwards, so each assignment leaves one subscription on the
				// current button and assigning null just unhooks it; Synchronized locks the
				// instance during the swap.
				EventHandler eventHandler = cmdClose_ClickEvent;
				if (_cmdClose != null)
				{
					_cmdClose.Click -= eventHandler;
				}
				_cmdClose = value;
				if (_cmdClose != null)
				{
					_cmdClose.Click += eventHandler;
				}
			}
		}

		private System.Windows.Forms.Button _cmdView;
		public virtual System.Windows.Forms.Button cmdView
		{
			get
			{
				return _cmdView;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdView_ClickEvent;
				if (_cmdView != null)
				{
					_cmdView.Click -= eventHandler;
				}
				_cmdView = value;
				if (_cmdView != null)
				{
					_cmdView.Click += eventHandler;
				}
			}
		}


		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);


			this.FrameErrors = new System.Windows.Forms.Label();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdView = new System.Windows.Forms.Button();
			this.txtSummary = new System.Windows.Forms.Label();
			this.TxtError = new System.Windows.Forms.Label();

			this.SuspendLayout();
			FrameErrors.Location = new System.Drawing.Point(221, 8);
			FrameErrors.Name = "FrameErrors";
			FrameErrors.Size = new System.Drawing.Size(175, 17);
			FrameErrors.TabIndex = 1;
			FrameErrors.Text = "Items";
			cmdClose.Location = new System.Drawing.Point(336, 184);
			cmdClose.Name = "cmdClose";
			cmdClose.Size = new System.Drawing.Size(89, 25);
			cmdClose.TabIndex = 4;
			cmdClose.Text = "Close";
			cmdView.Location = new System.Drawing.Point(224, 184);
			cmdView.Name = "cmdView";
			cmdView.Size = new System.Drawing.Size(97, 25);
			cmdView.TabIndex = 3;
			cmdView.Text = "View Summary";
			txtSummary.Location = new System.Drawing.Point(12, 11);
			txtSummary.Name = "txtSummary";
			txtSummary.Size = new System.Drawing.Size(206, 195);
			txtSummary.TabIndex = 6;
			TxtError.Location = new System.Drawing.Point(221, 37);
			TxtError.Name = "TxtError";
			TxtError.Size = new System.Drawing.Size(223, 65);
			TxtError.TabIndex = 7;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 14.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(450, 215);
			Controls.Add(TxtError);
			Controls.Add(txtSummary);
			Controls.Add(FrameErrors);
			Controls.Add(cmdClose);
			Controls.Add(cmdView);
			Cursor = System.Windows.Forms.Cursors.Default;
			Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Location = new System.Drawing.Point(3, 22);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmErrorSummary";
			RightToLeft = System.Windows.Forms.RightToLeft.No;
			ShowInTaskbar = false;
			Text = "SVG AddIn";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label _txtSummary;
		public virtual System.Windows.Forms.Label txtSummary
		{
			get
			{
				return _txtSummary;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtSummary = value;
			}
		}
		private System.Windows.Forms.Label _TxtError;
		public virtual System.Windows.Forms.Label TxtError
		{
			get
			{
				return _TxtError;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = TxtError_Click;
				if (_TxtError != null)
				{
					_TxtError.Click -= eventHandler;
				}
				_TxtError = value;
				if (_TxtError != null)
				{
					_TxtError.Click += eventHandler;
				}
			}
		}
		#endregion

		/// <summary>
		/// Resource ids passed to Globals.GetResourceString in frmErrorSummary_Load; the designer
		/// texts in InitializeComponent are overwritten with these at load time.
		/// </summary>
		const short STRING_FORM_TITLE = (short)3025;
		const short STRING_LIST_TITLE = (short)3026;
		const short STRING_CLOSE_BUTTON = (short)3027;
		const short STRING_VIEW_BUTTON = (short)3029;

		/// <summary>
		/// Must be set before the form is first shown, because Load copies it into txtSummary once
		/// and later changes are not displayed.
		/// </summary>
		public string sMsg;

		private void cmdClose_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.Close();
		}

		private void frmErrorSummary_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			object ctl;

			this.Text = Globals.GetResourceString(STRING_FORM_TITLE);
			this.FrameErrors.Text = Globals.GetResourceString(STRING_LIST_TITLE);
			this.cmdClose.Text = Globals.GetResourceString(STRING_CLOSE_BUTTON);
			this.cmdView.Text = Globals.GetResourceString(STRING_VIEW_BUTTON);
			// Visibility is reset to true first and then cleared when HaveAppErr is false, so the
			// button appears only when an application error was recorded.
			this.cmdView.Visible = true;
			if (!Globals.goLogAndIniServices.HaveAppErr)
			{
				this.cmdView.Visible = false;
			}
			this.txtSummary.Text = sMsg;
			this.TxtError.Text = Globals.goLogAndIniServices.ErrorLogText;
			// The collection is held in an object variable because InitFormControlCharsets takes a
			// ref object, which must match exactly.
			ctl = this.Controls;
			Globals.InitFormControlCharsets(ref ctl);
		}
		private void TxtError_Click(System.Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Shows the book's log, the file message 3021 names (gIniPath\WorkBookName.ini), in a
		/// read-only window.
		/// </summary>
		private void cmdView_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Example: gIniPath "logs" and WorkBookName "Book1" give "logs\Book1.ini" on Windows.
			string sFile = System.IO.Path.Combine(Globals.gIniPath, Globals.goLogAndIniServices.WorkBookName + ".ini");
			var fLog = new System.Windows.Forms.Form { Text = sFile, ClientSize = new System.Drawing.Size(520, 360), StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };
			// When the file does not exist the text box is simply empty instead of raising an
			// error.
			fLog.Controls.Add(new System.Windows.Forms.TextBox { Multiline = true, ReadOnly = true, ScrollBars = System.Windows.Forms.ScrollBars.Both, Dock = System.Windows.Forms.DockStyle.Fill, Text = System.IO.File.Exists(sFile) ? System.IO.File.ReadAllText(sFile) : "" });
			// ShowDialog(this) makes the log window modal and owned by this dialog, so the summary
			// form is blocked until the log window closes.
			fLog.ShowDialog(this);
		}
	}
}
