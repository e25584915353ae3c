using System;
using System.Globalization;
using System.Windows.Forms;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// Flags for various Confirm Overwrite dialog boxes requests.
    /// </summary>
    public enum ConfirmOverwrite
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Cancel Operation.
        /// </summary>
        CancelOperation,

        /// <summary>
        /// Leave Current.
        /// </summary>
        LeaveCurrent,

        /// <summary>
        /// Leave All.
        /// </summary>
        LeaveAll,

        /// <summary>
        /// Overwrite Current.
        /// </summary>
        OverwriteCurrent,

        /// <summary>
        /// Overwrite All.
        /// </summary>
        OverwriteAll
    }

    /// <summary>
    /// A small dialog box asking whether to leave or overwrite a conflicting favorite, showing its name and its old and new paths.
    /// </summary>
    public class ConfirmOverwriteForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The checkbox for to apply to all occurrences.
        /// </summary>
        private CheckBox checkApplyToAll;

        /// <summary>
        /// The Leave Current button.
        /// </summary>
        private Button buttonLeaveCurrent;

        /// <summary>
        /// The Overwrite button.
        /// </summary>
        private Button buttonOverwrite;

        /// <summary>
        /// The contents of the text displayed for the leave the current option.
        /// </summary>
        private string itemText;

        /// <summary>
        /// The original address/path of the item to be saved.
        /// </summary>
        private string itemOldAddress;

        /// <summary>
        /// The new address/path of the item to be saved.
        /// </summary>
        private string itemNewAddress;

        /// <summary>
        /// The result of the option the user chose to select.
        /// </summary>
        private ConfirmOverwrite result;

        /// <summary>
        /// Contents of the text displayed when 'Leave current' is selected.
        /// </summary>
        private TextBox textBoxLeaveCurrent;

        /// <summary>
        /// Contents of the text displayed when 'Overwrite current' is selected.
        /// </summary>
        private TextBox textBoxOverwrite;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmOverwriteForm"/> class.
        /// </summary>
        /// <param name="itemText">The contents of the text displayed for the leave the current option.</param>
        /// <param name="itemOldAddress">The original address/path of the item to be saved.</param>
        /// <param name="itemNewAddress">The new address/path of the item to be saved.</param>
        public ConfirmOverwriteForm(string itemText, string itemOldAddress, string itemNewAddress)
        {
            this.itemText = itemText;
            this.itemOldAddress = itemOldAddress;
            this.itemNewAddress = itemNewAddress;
            // The fields are set before the text boxes exist and are formatted only after
            // InitializeComponent creates them.
            this.InitializeComponent();
            // The format arguments are, in order: the item text, the old address and the new
            // address. Both texts receive all three.
            this.textBoxLeaveCurrent.Text = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.ConfirmOverwriteFormLeaveCurrentText, this.itemText, this.itemOldAddress, this.itemNewAddress);
            this.textBoxOverwrite.Text = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.ConfirmOverwriteFormOverwriteCurrentText, this.itemText, this.itemOldAddress, this.itemNewAddress);

            // Showing the form switches Result to CancelOperation. Closing it any way other than
            // the two buttons then reports a cancel.
            this.Shown += ConfirmOverwriteForm_Shown;
            // Unknown remains only if the form was never shown.
            this.result = ConfirmOverwrite.Unknown;
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        public ConfirmOverwrite Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// The ButtonLeaveCurrent's click event.
        /// </summary>
        /// <param name="sender">Reference to the object initiating the event.</param>
        /// <param name="e">Event Arguments.</param>
        private void ButtonLeaveCurrent_Click(object sender, EventArgs e)
        {
            // A checked "apply to all" turns the choice into its All variant, so the caller can
            // stop asking.
            if (this.checkApplyToAll.Checked)
            {
                this.result = ConfirmOverwrite.LeaveAll;
            }
            else
            {
                this.result = ConfirmOverwrite.LeaveCurrent;
            }

            // Close is called without setting DialogResult, so callers must read Result rather
            // than the dialog's return value.
            this.Close();
        }

        /// <summary>
        /// The ButtonOverwrite's click event.
        /// </summary>
        /// <param name="sender">Reference to the object initiating the event.</param>
        /// <param name="e">Event Arguments.</param>
        private void ButtonOverwrite_Click(object sender, EventArgs e)
        {
            // Overwrite follows the same rule as Leave: the checkbox chooses between OverwriteAll
            // and OverwriteCurrent.
            if (this.checkApplyToAll.Checked)
            {
                this.result = ConfirmOverwrite.OverwriteAll;
            }
            else
            {
                this.result = ConfirmOverwrite.OverwriteCurrent;
            }

            this.Close();
        }

        /// <summary>
        /// Handles the 'Shown' event of the 'ConfirmOverwriteForm' control.
        /// </summary>
        /// <param name="sender">Reference to the object initiating the event.</param>
        /// <param name="e">Event Arguments.</param>
        private void ConfirmOverwriteForm_Shown(object sender, EventArgs e)
        {
            this.result = ConfirmOverwrite.CancelOperation;
        }

        #region Disposal
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Check if components need to be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method
        /// with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmOverwriteForm));
            this.checkApplyToAll = new System.Windows.Forms.CheckBox();
            this.buttonLeaveCurrent = new System.Windows.Forms.Button();
            this.buttonOverwrite = new System.Windows.Forms.Button();
            this.textBoxLeaveCurrent = new System.Windows.Forms.TextBox();
            this.textBoxOverwrite = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // checkApplyToAll
            //
            resources.ApplyResources(this.checkApplyToAll, "checkApplyToAll");
            this.checkApplyToAll.Name = "checkApplyToAll";
            this.checkApplyToAll.UseVisualStyleBackColor = true;
            //
            // buttonLeaveCurrent
            //
            resources.ApplyResources(this.buttonLeaveCurrent, "buttonLeaveCurrent");
            this.buttonLeaveCurrent.Name = "buttonLeaveCurrent";
            this.buttonLeaveCurrent.Tag = "string itemAddress";
            this.buttonLeaveCurrent.UseVisualStyleBackColor = true;
            this.buttonLeaveCurrent.Click += new System.EventHandler(this.ButtonLeaveCurrent_Click);
            //
            // buttonOverwrite
            //
            resources.ApplyResources(this.buttonOverwrite, "buttonOverwrite");
            this.buttonOverwrite.Name = "buttonOverwrite";
            this.buttonOverwrite.Tag = "string itemAddress";
            this.buttonOverwrite.UseVisualStyleBackColor = true;
            this.buttonOverwrite.Click += new System.EventHandler(this.ButtonOverwrite_Click);
            //
            // textBoxLeaveCurrent
            //
            this.textBoxLeaveCurrent.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLeaveCurrent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxLeaveCurrent, "textBoxLeaveCurrent");
            this.textBoxLeaveCurrent.Name = "textBoxLeaveCurrent";
            //
            // textBoxOverwrite
            //
            this.textBoxOverwrite.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxOverwrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxOverwrite, "textBoxOverwrite");
            this.textBoxOverwrite.Name = "textBoxOverwrite";
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxOverwrite);
            this.Controls.Add(this.textBoxLeaveCurrent);
            this.Controls.Add(this.buttonOverwrite);
            this.Controls.Add(this.buttonLeaveCurrent);
            this.Controls.Add(this.checkApplyToAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConfirmOverwriteForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
