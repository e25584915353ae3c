using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using OSIsoft.AF.Asset;
using OSIsoft.AF.UI;
using OSIsoft.AF;


namespace OSIsoft.PB.FoundationAFControls
{
	/// <summary>
	/// Exposed through COM so older hosts can embed the view by this ProgId and Guid.
	/// </summary>
	[ProgId("FoundationAFControls.ctlPropertyView")]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[Guid("7B69D638-838b-490f-8fed-0cfa45613cdc")]
	public class ctlPropertyView : ActiveXBaseControl
	{
		private MyGridViewBase _myGridViewBase;
		private System.ComponentModel.IContainer components;
		private OSIsoft.AF.UI.AFViewControl afViewControl;

		public ctlPropertyView()
		{
			InitializeComponent();
		}

		public object afObject
		{
			// Throws if the view holds something that is not an AFObject.
			get { return (AFObject)afViewControl.AFObject; }
			set
			{
				// The object is set before the search because the grid view may only exist once
				// content is loaded.
				afViewControl.AFSetObject(value, null, null, null);
				// The grid view is replaced only once; later assignments reuse the installed
				// read-only subclass and set the object a single time.
				if (null == _myGridViewBase)
				{
					//The AFGridView is under a control collection, so find it.
					AFGridView afGridView = FindGridView(afViewControl.Controls);
					if (null != afGridView)
					{
						_myGridViewBase = new MyGridViewBase();
						//Essentially subclass the AFGridView with a custom one that can have its rows set to ReadOnly
                        afGridView.SetAFGridViewBase(_myGridViewBase);
						//Needs to be set again after doing the grid view subclass.
						afViewControl.AFSetObject(value, null, null, null);
                    }
				}
			}
		}

		public event AFCtlEventHandler ItemDoubleClick;

		protected virtual void OnItemDoubleClick(AFCtlEventArgs e)
		{
			if (ItemDoubleClick != null)
			{
				ItemDoubleClick(this, e);
			}
		}

		public void SetViewFocus()
		{
		}

		/// <summary>
		/// Bubble this event up to the controls caller.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void afViewControl_ItemDoubleClick(object sender, SelectionChangeEventArgs e)
		{
			// A selection that is not an AFObject is passed on as null, and no context is
			// supplied.
			OnItemDoubleClick(new AFCtlEventArgs(e.SelectedObject as AFObject, null));
		}

		private void afViewControl_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			this.OnHelpRequested(hlpevent);
		}

		/// <summary>
		/// Walk the collection of controls to find the AFGridView
		/// </summary>
		/// <param name="controls"></param>
		/// <returns></returns>
		private AFGridView FindGridView(Control.ControlCollection controls)
		{
			//Typically the AFGridView is not a direct descendant of the AFViewControl.  Instead is is under the Controls collections of
			//multiple controls.  Walk the hierarchy to find it.
			if (null == controls || 0 > controls.Count)
				return null;

			foreach (Control control in controls)
			{
				if (null != control)
				{
					// Depth-first search; the first grid view found in control order is used.
					AFGridView retControl = control as AFGridView;
					if (null != retControl)
						return retControl;
					retControl = FindGridView(control.Controls);//Recursive
					if (null != retControl)
						return retControl;
				}
			}
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.afViewControl = new OSIsoft.AF.UI.AFViewControl();
			this.SuspendLayout();
			// 
			// afViewControl
			// 
			this.afViewControl.AccessibleDescription = "View Control for displaying AF objects";
			this.afViewControl.AccessibleName = "PVView";
			this.afViewControl.BackColor = System.Drawing.Color.Transparent;
			this.afViewControl.DisplayPathLabel = false;
			this.afViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.afViewControl.HelpContext = (long)0;
			this.afViewControl.Location = new System.Drawing.Point(0, 0);
			this.afViewControl.Name = "afViewControl";
			this.afViewControl.ReadOnly = true;
			this.afViewControl.Size = new System.Drawing.Size(657, 334);
			this.afViewControl.TabIndex = 0;
			this.afViewControl.ItemDoubleClick += new OSIsoft.AF.UI.ItemDoubleClickEventHandler(this.afViewControl_ItemDoubleClick);
			this.afViewControl.HelpRequested += new HelpEventHandler(this.afViewControl_HelpRequested);
			// 
			// ctlPropertyView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.afViewControl);
			this.Name = "ctlPropertyView";
			this.Size = new System.Drawing.Size(657, 334);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Derive a custom GridView 'GridViewBase' so we can ensure all rows are ReadOnly
		/// </summary>
		private class MyGridViewBase : AFGridViewBase
		{
			protected override void OnCollectionRedrawnEvent(EventArgs e)
			{
				base.OnCollectionRedrawnEvent(e);
				// Rows are rebuilt on each redraw, so the lock must be reapplied after the base
				// redraw finishes.
				SetRowsReadOnly();
			}
			public void SetRowsReadOnly()
			{
				AFGridViewRows rows = Rows;
				if (null == rows)
					return;
				foreach(AFGridViewRow row in rows)
				{
					if (null != row)
						row.ReadOnly = true;
				}
			}
		}
	}
}
