/*
 * Asks for a user name and password for an ODBC data source in a small fixed dialog. On Load it
 * clears both text boxes and replaces the captions with resource strings. OK and Cancel record the
 * choice in SubmitLogin and hide the form instead of closing it, so the caller can read
 * SubmitLogin, TxtUserName and TxtPassword afterwards. Both buttons then force a repaint through
 * Globals.App. Button properties rebind their Click handlers on assignment, which is how
 * InitializeComponent wires OK and Cancel.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal class frmODBCLogin : System.Windows.Forms.Form
	{
		#region " Windows Designer Generated Code "

		[System.Diagnostics.DebuggerNonUserCode()]
		public frmODBCLogin()
		{
			Load += frmODBCLogin_Load;
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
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
		private System.Windows.Forms.Label _lblDSN;
		public virtual System.Windows.Forms.Label lblDSN
		{
			get
			{
				return _lblDSN;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDSN = value;
			}
		}
		/// <summary>
		/// PasswordChar only masks the display; Text still holds the plain entry that the caller
		/// reads.
		/// </summary>
		private System.Windows.Forms.TextBox _TxtPassword;
		public virtual System.Windows.Forms.TextBox TxtPassword
		{
			get
			{
				return _TxtPassword;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TxtPassword = value;
			}
		}
		private System.Windows.Forms.TextBox _TxtUserName;
		public virtual System.Windows.Forms.TextBox TxtUserName
		{
			get
			{
				return _TxtUserName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TxtUserName = value;
			}
		}
		private System.Windows.Forms.Label __lblLabels_1;
		public virtual System.Windows.Forms.Label _lblLabels_1
		{
			get
			{
				return __lblLabels_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lblLabels_1 = value;
			}
		}
		/// <summary>
		/// _lblLabels_0 labels the user name box and _lblLabels_1 the password box; their captions
		/// come from RES_LBL_UserID and RES_LBL_Password at load.
		/// </summary>
		private System.Windows.Forms.Label __lblLabels_0;
		public virtual System.Windows.Forms.Label _lblLabels_0
		{
			get
			{
				return __lblLabels_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lblLabels_0 = value;
			}
		}
		private System.Windows.Forms.Button _cmdCancel;
		public virtual System.Windows.Forms.Button cmdCancel
		{
			get
			{
				return _cmdCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdCancel_ClickEvent;
				if (_cmdCancel != null)
				{
					_cmdCancel.Click -= eventHandler;
				}
				_cmdCancel = value;
				if (_cmdCancel != null)
				{
					_cmdCancel.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _cmdOK;
		public virtual System.Windows.Forms.Button cmdOK
		{
			get
			{
				return _cmdOK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same rebinding as cmdCancel: the old button loses the handler and the new one
				// gains it, so OK always has exactly one Click subscription.
				EventHandler eventHandler = cmdOK_ClickEvent;
				if (_cmdOK != null)
				{
					_cmdOK.Click -= eventHandler;
				}
				_cmdOK = value;
				if (_cmdOK != null)
				{
					_cmdOK.Click += eventHandler;
				}
			}
		}


		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);


			this.lblDSN = new System.Windows.Forms.Label();
			this.TxtPassword = new System.Windows.Forms.TextBox();
			this.TxtUserName = new System.Windows.Forms.TextBox();
			this._lblLabels_1 = new System.Windows.Forms.Label();
			this._lblLabels_0 = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();

			this.SuspendLayout();
			lblDSN.Location = new System.Drawing.Point(12, 4);
			lblDSN.Name = "lblDSN";
			lblDSN.Size = new System.Drawing.Size(225, 53);
			lblDSN.TabIndex = 6;
			lblDSN.Text = "Connection information needed for the ODBC Data Source named:";
			TxtPassword.Location = new System.Drawing.Point(80, 96);
			TxtPassword.Name = "TxtPassword";
			TxtPassword.PasswordChar = '*';
			TxtPassword.Size = new System.Drawing.Size(157, 20);
			TxtPassword.TabIndex = 5;
			TxtUserName.Location = new System.Drawing.Point(80, 64);
			TxtUserName.Name = "TxtUserName";
			TxtUserName.Size = new System.Drawing.Size(157, 20);
			TxtUserName.TabIndex = 4;
			_lblLabels_1.Location = new System.Drawing.Point(12, 100);
			_lblLabels_1.Name = "_lblLabels_1";
			_lblLabels_1.Size = new System.Drawing.Size(57, 17);
			_lblLabels_1.TabIndex = 3;
			_lblLabels_1.Text = "Password:";
			_lblLabels_0.Location = new System.Drawing.Point(12, 68);
			_lblLabels_0.Name = "_lblLabels_0";
			_lblLabels_0.Size = new System.Drawing.Size(57, 17);
			_lblLabels_0.TabIndex = 2;
			cmdCancel.Location = new System.Drawing.Point(144, 128);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(85, 25);
			cmdCancel.TabIndex = 1;
			cmdCancel.Text = "Cancel";
			cmdOK.Location = new System.Drawing.Point(16, 128);
			cmdOK.Name = "cmdOK";
			cmdOK.Size = new System.Drawing.Size(85, 25);
			cmdOK.TabIndex = 0;
			cmdOK.Text = "OK";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 14.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(248, 157);
			Controls.Add(lblDSN);
			Controls.Add(TxtPassword);
			Controls.Add(TxtUserName);
			Controls.Add(_lblLabels_1);
			Controls.Add(_lblLabels_0);
			Controls.Add(cmdCancel);
			Controls.Add(cmdOK);
			Cursor = System.Windows.Forms.Cursors.Default;
			Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Location = new System.Drawing.Point(189, 232);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmODBCLogin";
			RightToLeft = System.Windows.Forms.RightToLeft.No;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Login";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		// The following are used for accessing the resource strings

		const short RES_FRM_Caption = (short)1050;
		/// <summary>
		/// Resource ids for Globals.GetResourceString in frmODBCLogin_Load; the designer captions
		/// are defaults overwritten there.
		/// </summary>
		const short RES_CMD_Cancel = (short)1052;
		const short RES_CMD_OK = (short)1053;
		const short RES_LBL_UserID = (short)1054;
		const short RES_LBL_Password = (short)1055;

		/// <summary>
		/// True only after OK; Cancel sets it false, and a fresh instance starts false until a
		/// button is pressed.
		/// </summary>
		public bool SubmitLogin;

		private void cmdCancel_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
		{
			SubmitLogin = false;
			// Hide rather than Close keeps the instance and the typed entries available for the
			// caller to read.
			Hide();
			// Called after hiding so the host application redraws once the dialog is no longer
			// visible.
			RefreshDisplay();
		}

		private void cmdOK_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
		{
			SubmitLogin = true;
			Hide();
			RefreshDisplay();
		}

		private void CommandButton1_Click()
		{
		}

		private void frmODBCLogin_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			object ctl;

			// Clearing here means no earlier entry is prefilled when the form loads.
			TxtUserName.Text = "";
			TxtPassword.Text = "";
			this.Text = Globals.GetResourceString(RES_FRM_Caption);
			this._lblLabels_0.Text = Globals.GetResourceString(RES_LBL_UserID);
			this._lblLabels_1.Text = Globals.GetResourceString(RES_LBL_Password);
			cmdCancel.Text = Globals.GetResourceString(RES_CMD_Cancel);
			cmdOK.Text = Globals.GetResourceString(RES_CMD_OK);
			ctl = this.Controls;
			Globals.InitFormControlCharsets(ref ctl);
		}

		private void RefreshDisplay()
		{
			// Redraw is switched on only for this Refresh and then back off, so the host returns
			// to its non-redrawing state after the repaint.
			Globals.App.Redraw = true;
			Globals.App.Refresh();
			Globals.App.Redraw = false;
		}
	}
}
