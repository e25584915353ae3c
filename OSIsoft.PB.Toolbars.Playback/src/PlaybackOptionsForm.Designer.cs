namespace OSIsoft.PB.Toolbars.Playback
{
    partial class PlaybackOptionsForm
    {
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label labelPerSecond;
        private System.Windows.Forms.Label labelDP;
        private System.Windows.Forms.ComboBox comboBoxUnits;
        private OSIsoft.PB.Utilities.Controls.PiRelativeTimeComboBox comboBoxDP;
        private System.Windows.Forms.Label labelRR;
        private System.Windows.Forms.NumericUpDown numericUpDownRR;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDownSpeed;
        private System.Windows.Forms.GroupBox groupTimeRange;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker dateTimePBStart;
        private OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker dateTimePBEnded;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button help;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackOptionsForm));
            this.butCancel = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.labelPerSecond = new System.Windows.Forms.Label();
            this.labelDP = new System.Windows.Forms.Label();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.labelRR = new System.Windows.Forms.Label();
            this.numericUpDownRR = new System.Windows.Forms.NumericUpDown();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
            this.groupTimeRange = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dateTimePBStart = new OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker();
            this.dateTimePBEnded = new OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxDP = new OSIsoft.PB.Utilities.Controls.PiRelativeTimeComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.help = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed)).BeginInit();
            this.groupTimeRange.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.helpProvider1.SetShowHelp(this.butCancel, ((bool)(resources.GetObject("butCancel.ShowHelp"))));
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Name = "butOk";
            this.helpProvider1.SetShowHelp(this.butOk, ((bool)(resources.GetObject("butOk.ShowHelp"))));
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // labelPerSecond
            // 
            resources.ApplyResources(this.labelPerSecond, "labelPerSecond");
            this.labelPerSecond.Name = "labelPerSecond";
            this.helpProvider1.SetShowHelp(this.labelPerSecond, ((bool)(resources.GetObject("labelPerSecond.ShowHelp"))));
            // 
            // labelDP
            // 
            resources.ApplyResources(this.labelDP, "labelDP");
            this.labelDP.Name = "labelDP";
            this.helpProvider1.SetShowHelp(this.labelDP, ((bool)(resources.GetObject("labelDP.ShowHelp"))));
            // 
            // comboBoxUnits
            // 
            this.comboBoxUnits.FormattingEnabled = true;
            this.comboBoxUnits.Items.AddRange(new object[] {
            resources.GetString("comboBoxUnits.Items"),
            resources.GetString("comboBoxUnits.Items1"),
            resources.GetString("comboBoxUnits.Items2"),
            resources.GetString("comboBoxUnits.Items3"),
            resources.GetString("comboBoxUnits.Items4"),
            resources.GetString("comboBoxUnits.Items5")});
            resources.ApplyResources(this.comboBoxUnits, "comboBoxUnits");
            this.comboBoxUnits.Name = "comboBoxUnits";
            this.helpProvider1.SetShowHelp(this.comboBoxUnits, ((bool)(resources.GetObject("comboBoxUnits.ShowHelp"))));
            this.comboBoxUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            // 
            // labelRR
            // 
            resources.ApplyResources(this.labelRR, "labelRR");
            this.labelRR.Name = "labelRR";
            this.helpProvider1.SetShowHelp(this.labelRR, ((bool)(resources.GetObject("labelRR.ShowHelp"))));
            // 
            // numericUpDownRR
            // 
            resources.ApplyResources(this.numericUpDownRR, "numericUpDownRR");
            this.numericUpDownRR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRR.Name = "numericUpDownRR";
            this.helpProvider1.SetShowHelp(this.numericUpDownRR, ((bool)(resources.GetObject("numericUpDownRR.ShowHelp"))));
            this.numericUpDownRR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelSpeed
            // 
            resources.ApplyResources(this.labelSpeed, "labelSpeed");
            this.labelSpeed.Name = "labelSpeed";
            this.helpProvider1.SetShowHelp(this.labelSpeed, ((bool)(resources.GetObject("labelSpeed.ShowHelp"))));
            // 
            // numericUpDownSpeed
            // 
            resources.ApplyResources(this.numericUpDownSpeed, "numericUpDownSpeed");
            this.numericUpDownSpeed.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDownSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSpeed.Name = "numericUpDownSpeed";
            this.helpProvider1.SetShowHelp(this.numericUpDownSpeed, ((bool)(resources.GetObject("numericUpDownSpeed.ShowHelp"))));
            this.numericUpDownSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSpeed.ValueChanged += new System.EventHandler(this.numericUpDownSpeed_ValueChanged);
            // 
            // groupTimeRange
            // 
            this.groupTimeRange.Controls.Add(this.groupBox2);
            this.groupTimeRange.Controls.Add(this.labelDP);
            this.groupTimeRange.Controls.Add(this.comboBoxDP);
            resources.ApplyResources(this.groupTimeRange, "groupTimeRange");
            this.groupTimeRange.Name = "groupTimeRange";
            this.helpProvider1.SetShowHelp(this.groupTimeRange, ((bool)(resources.GetObject("groupTimeRange.ShowHelp"))));
            this.groupTimeRange.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.dateTimePBStart);
            this.groupBox2.Controls.Add(this.dateTimePBEnded);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // dateTimePBStart
            // 
            resources.ApplyResources(this.dateTimePBStart, "dateTimePBStart");
            this.dateTimePBStart.Name = "dateTimePBStart";
            this.helpProvider1.SetShowHelp(this.dateTimePBStart, ((bool)(resources.GetObject("dateTimePBStart.ShowHelp"))));
            this.dateTimePBStart.Value = new System.DateTime(2009, 4, 6, 17, 42, 51, 569);
            this.dateTimePBStart.ValueChanged += new OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker.EventHandler(this.dateTimePBStart_ValueChanged);
            // 
            // dateTimePBEnded
            // 
            resources.ApplyResources(this.dateTimePBEnded, "dateTimePBEnded");
            this.dateTimePBEnded.Name = "dateTimePBEnded";
            this.helpProvider1.SetShowHelp(this.dateTimePBEnded, ((bool)(resources.GetObject("dateTimePBEnded.ShowHelp"))));
            this.dateTimePBEnded.Value = new System.DateTime(2009, 4, 6, 17, 42, 51, 569);
            this.dateTimePBEnded.ValueChanged += new OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker.EventHandler(this.dateTimePBEnded_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // comboBoxDP
            // 
            this.comboBoxDP.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDP, "comboBoxDP");
            this.comboBoxDP.Name = "comboBoxDP";
            this.helpProvider1.SetShowHelp(this.comboBoxDP, ((bool)(resources.GetObject("comboBoxDP.ShowHelp"))));
            this.comboBoxDP.SelectedValueChanged += new System.EventHandler(this.comboBoxDP_SelectedValueChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelRR);
            this.groupBox1.Controls.Add(this.numericUpDownRR);
            this.groupBox1.Controls.Add(this.labelPerSecond);
            this.groupBox1.Controls.Add(this.labelSpeed);
            this.groupBox1.Controls.Add(this.comboBoxUnits);
            this.groupBox1.Controls.Add(this.numericUpDownSpeed);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // help
            // 
            resources.ApplyResources(this.help, "help");
            this.help.Name = "help";
            this.helpProvider1.SetShowHelp(this.help, ((bool)(resources.GetObject("help.ShowHelp"))));
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // PlaybackOptionsForm
            // 
            this.AcceptButton = this.butOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.help);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupTimeRange);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlaybackOptionsForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PlaybackOptionsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlaybackOptionsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed)).EndInit();
            this.groupTimeRange.ResumeLayout(false);
            this.groupTimeRange.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
