/*
 * Shows a fixed dialog naming a tag that was not found, where the user picks Search, Ignore or
 * Remove and can tick whether that choice applies to all missing tags. A caller sets tagname (and
 * may preset Action and ApplyAll), shows the form, and once a button hides it reads Action and
 * ApplyAll back. The control properties hook up their Click handlers in their setters, and
 * InitializeComponent runs those setters as it creates each control. On Load every caption is
 * fetched with Globals.GetResourceString, and the control collection is then handed to
 * Globals.InitFormControlCharsets.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace SvgConverter
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmTag : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds "Ignore", "Remove" or "Search" once a button accepts, and is never cleared between
        /// shows, so a reused instance reports the previous choice unless the caller resets Action
        /// first.
        /// </summary>
        private string sAction;
        /// <summary>
        /// Holds the missing tag's name; Load appends it to the tag-name caption.
        /// </summary>
        private string sTagName;
        /// <summary>
        /// Changes only through a check-box click or the ApplyAll setter; the designer's initial
        /// Indeterminate state is never copied into it, so it starts out false.
        /// </summary>
        private bool bApplyAll;
        /// <summary>
        /// Resource ids passed to Globals.GetResourceString in frmTag_Load, one for each caption.
        /// </summary>
        private const short RES_FRM_TAGNOTFOUND_CAPTION = 1001;
        private const short RES_LBL_DESCRIPTION_CAPTION = 1002;
        private const short RES_LBL_TAGNAME_CAPTION = 1003;
        private const short RES_CMD_TAGSEARCH_CAPTION = 1004;
        private const short RES_CMD_IGNORE_CAPTION = 1005;
        private const short RES_CMD_REMOVE_CAPTION = 1006;
        private const short RES_CHK_APPLYALL_CAPTION = 1007;
        private const short RES_CMD_HELP_CAPTION = 1008;
        /// <summary>
        /// Load fires on the first show, so frmTag_Load runs after the caller has had a chance to
        /// set tagname.
        /// </summary>
        public frmTag()
        {
            Load += new System.EventHandler(frmTag_Load);
            InitializeComponent();
        }
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each "this.x = new ..." assignment goes through the matching property setter below, and
        /// that setter is where the Click handlers get attached. Replacing those assignments with
        /// direct field writes would leave the buttons inert.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lblTagName = new Label();
            this.cmdSearch = new Button();
            this.cmdIgnore = new Button();
            this.cmdRemove = new Button();
            this.cmdHelp = new Button();
            this.chkApplyAll = new CheckBox();
            SuspendLayout();
            //
            //lblDescription
            //
            lblDescription.Location = new Point(12, 8);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(288, 23);
            lblDescription.TabIndex = 1;
            //
            //lblTagName
            //
            lblTagName.Location = new Point(12, 43);
            lblTagName.Name = "lblTagName";
            lblTagName.Size = new Size(288, 23);
            lblTagName.TabIndex = 2;
            //
            //cmdSearch
            //
            cmdSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            cmdSearch.Location = new Point(12, 79);
            cmdSearch.Name = "cmdSearch";
            cmdSearch.Size = new Size(75, 23);
            cmdSearch.TabIndex = 3;
            cmdSearch.UseVisualStyleBackColor = true;
            
            //
            //cmdIgnore
            //
            cmdIgnore.Location = new Point(118, 79);
            cmdIgnore.Name = "cmdIgnore";
            cmdIgnore.Size = new Size(75, 23);
            cmdIgnore.TabIndex = 4;
            cmdIgnore.UseVisualStyleBackColor = true;
           
            //
            //cmdRemove
            //
            cmdRemove.Location = new Point(224, 79);
            cmdRemove.Name = "cmdRemove";
            cmdRemove.Size = new Size(75, 23);
            cmdRemove.TabIndex = 5;
            cmdRemove.UseVisualStyleBackColor = true;
           
            //
            //cmdHelp
            //
            cmdHelp.Location = new Point(224, 116);
            cmdHelp.Name = "cmdHelp";
            cmdHelp.Size = new Size(75, 23);
            cmdHelp.TabIndex = 6;
            cmdHelp.Text = "Help";
            cmdHelp.UseVisualStyleBackColor = true;
            
            //
            //chkApplyAll
            //
            chkApplyAll.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            chkApplyAll.Checked = true;
            chkApplyAll.CheckState = CheckState.Indeterminate;
            chkApplyAll.Location = new Point(12, 116);
            chkApplyAll.Name = "chkApplyAll";
            chkApplyAll.Size = new Size(104, 24);
            chkApplyAll.TabIndex = 7;
            chkApplyAll.Text = "Apply to all missing tags";
            chkApplyAll.UseVisualStyleBackColor = true;
            
            //
            //frmTag
            //
            this.AutoScaleDimensions = new SizeF(6f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new Size(312, 148);
            ControlBox = false;
            Controls.Add(chkApplyAll);
            Controls.Add(cmdHelp);
            Controls.Add(cmdRemove);
            Controls.Add(cmdIgnore);
            Controls.Add(cmdSearch);
            Controls.Add(lblTagName);
            Controls.Add(lblDescription);
            Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Location = new Point(3, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTag";
            ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
        private System.Windows.Forms.Label _lblDescription;
        internal virtual System.Windows.Forms.Label lblDescription
        {
            get
            {
                return _lblDescription;
            }
            // Synchronized locks this instance for the duration of the set.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDescription = value;
            }
        }
        private System.Windows.Forms.Label _lblTagName;
        internal virtual System.Windows.Forms.Label lblTagName
        {
            get
            {
                return _lblTagName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTagName = value;
            }
        }
        private System.Windows.Forms.Button _cmdSearch;
        internal virtual System.Windows.Forms.Button cmdSearch
        {
            get
            {
                return _cmdSearch;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Both handlers are detached from the old button so it stops calling into this
                // form, but only cmdSearch_ClickEvent is attached to the new one.
                EventHandler handler = cmdSearch_ClickEvent;
                EventHandler handler1 = cmdSearch_Click;
                var withBlock = _cmdSearch;
                if (withBlock != null)
                {
                    withBlock.Click -= handler;
                    withBlock.Click -= handler1;
                }
                _cmdSearch = value;
                withBlock = _cmdSearch;
                if (withBlock != null)
                {
                    withBlock.Click += handler;
                }
            }
        }
        private System.Windows.Forms.Button _cmdIgnore;
        internal virtual System.Windows.Forms.Button cmdIgnore
        {
            get
            {
                return _cmdIgnore;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = cmdIgnore_ClickEvent;
                EventHandler handler1 = cmdIgnore_Click;
                var withBlock = _cmdIgnore;
                if (withBlock != null)
                {
                    withBlock.Click -= handler;
                    withBlock.Click -= handler1;
                }
                _cmdIgnore = value;
                withBlock = _cmdIgnore;
                if (withBlock != null)
                {
                    withBlock.Click += handler;
                }
            }
        }
        private System.Windows.Forms.Button _cmdRemove;
        internal virtual System.Windows.Forms.Button cmdRemove
        {
            get
            {
                return _cmdRemove;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = cmdRemove_ClickEvent;
                EventHandler handler1 = cmdRemove_Click;
                var withBlock = _cmdRemove;
                if (withBlock != null)
                {
                    withBlock.Click -= handler;
                    withBlock.Click -= handler1;
                }
                _cmdRemove = value;
                withBlock = _cmdRemove;
                if (withBlock != null)
                {
                    withBlock.Click += handler;
                }
            }
        }
        private System.Windows.Forms.Button _cmdHelp;
        internal virtual System.Windows.Forms.Button cmdHelp
        {
            get
            {
                return _cmdHelp;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The same detach-then-attach pattern, with a single handler.
                EventHandler handler1 = cmdHelp_Click;
                var withBlock = _cmdHelp;
                if (withBlock != null)
                {
                    withBlock.Click -= handler1;
                }
                _cmdHelp = value;
                withBlock = _cmdHelp;
                if (withBlock != null)
                {
                    withBlock.Click += handler1;
                }
            }
        }
        private System.Windows.Forms.CheckBox _chkApplyAll;
        internal virtual System.Windows.Forms.CheckBox chkApplyAll
        {
            get
            {
                return _chkApplyAll;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Only Click is attached to the new box. CheckedChanged is only ever removed here.
                EventHandler handler = chkApplyAll_ClickEvent;
                EventHandler handler1 = chkApplyAll_CheckedChanged;
                var withBlock = _chkApplyAll;
                if (withBlock != null)
                {
                    withBlock.Click -= handler;
                    withBlock.CheckedChanged -= handler1;
                }
                _chkApplyAll = value;
                withBlock = _chkApplyAll;
                if (withBlock != null)
                {
                    withBlock.Click += handler;
                }
            }
        }
        private void chkApplyAll_ClickEvent(object eventSender, System.EventArgs eventArgs)
        {
            // CheckBox raises Click after its AutoCheck toggle, so Checked already holds the state
            // the user just chose.
            bApplyAll = chkApplyAll.Checked;
        }
        private void chkApplyAll_CheckedChanged(object sender, System.EventArgs e)
        {
            bApplyAll = chkApplyAll.Checked;
        }
        private void cmdIgnore_ClickEvent(object eventSender, System.EventArgs eventArgs)
        {
            // Hide rather than Close keeps the instance and its fields alive for the caller to
            // read. Because ControlBox is false, these buttons are the only way out. If the form
            // was shown with ShowDialog, hiding it also ends that call.
            sAction = "Ignore";
            this.Hide();
        }
        private void cmdIgnore_Click(object sender, EventArgs e)
        {
            sAction = "Ignore";
            this.Hide();
        }
        private void cmdRemove_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            sAction = "Remove";
            this.Hide();
        }
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            sAction = "Remove";
            this.Hide();
        }
        private void cmdSearch_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            // The form stays open when GetDifferentTag returns false, and sAction keeps its
            // previous value.
            if (GetDifferentTag())
            {
                sAction = "Search";
                this.Hide();
            }
        }
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            if (GetDifferentTag())
            {
                sAction = "Search";
                this.Hide();
            }
        }
        public string tagname
        {
            get
            {
                string tagname = default;
                tagname = sTagName;
                return tagname;
            }
            set
            {
                sTagName = value;
                // Until Load runs this label shows the bare name. A set made after Load replaces
                // the "caption + name" text with the bare name again.
                lblTagName.Text = sTagName;
            }
        }
        public string Action
        {
            get
            {
                // The local adds nothing; the getter simply returns sAction.
                string Action = default;
                Action = sAction;
                return Action;
            }
            set
            {
                sAction = value;
            }
        }
        public bool ApplyAll
        {
            get
            {
                bool ApplyAll = default;
                ApplyAll = bApplyAll;
                return ApplyAll;
            }
            set
            {
                // Setting CheckState in code does not raise Click, so bApplyAll has to be stored
                // here directly to stay in step with the box.
                bApplyAll = value;
                // Only Checked or Unchecked is ever set here, never Indeterminate.
                chkApplyAll.CheckState = bApplyAll ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
        }
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // The message is four resource strings joined with no separator. The third is fetched
            // with the extra argument "SINUSOID", and resource 1010 supplies the title.
            Interaction.MsgBox(Globals.GetResourceString(3007) + Globals.GetResourceString(3008) + Globals.GetResourceString(3009, "SINUSOID") + Globals.GetResourceString(3010), MsgBoxStyle.OkOnly, Globals.GetResourceString(1010));
        }
        private void frmTag_Load(object eventSender, EventArgs eventArgs)
        {
            // The caption of the dialog
            this.Text = Globals.GetResourceString(RES_FRM_TAGNOTFOUND_CAPTION);
            // The text describing the missing tag
            lblDescription.Text = Globals.GetResourceString(RES_LBL_DESCRIPTION_CAPTION);
            // Load runs on first show, after the caller has set tagname, so the caption is
            // followed by the missing tag's name.
            lblTagName.Text = Globals.GetResourceString(RES_LBL_TAGNAME_CAPTION) + " " + sTagName;
            // The caption of the search button
            cmdSearch.Text = Globals.GetResourceString(RES_CMD_TAGSEARCH_CAPTION);
            // The caption of the ignore button
            cmdIgnore.Text = Globals.GetResourceString(RES_CMD_IGNORE_CAPTION);
            // The caption of the remove button
            cmdRemove.Text = Globals.GetResourceString(RES_CMD_REMOVE_CAPTION);
            // The caption of the apply to all missing tags check box
            chkApplyAll.Text = Globals.GetResourceString(RES_CHK_APPLYALL_CAPTION);
            // The caption of the help button
            cmdHelp.Text = Globals.GetResourceString(RES_CMD_HELP_CAPTION);

            // A property cannot be passed by ref, so Controls is copied into an object-typed local
            // to match the parameter. Anything the callee assigns back to the local is discarded,
            // and the form's Controls property itself is not replaced.
            object tempRefParam = this.Controls;
            Globals.InitFormControlCharsets(ref tempRefParam);
        }
    }
}
