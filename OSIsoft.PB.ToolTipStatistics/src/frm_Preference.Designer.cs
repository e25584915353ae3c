namespace OSIsoft.PB.ToolTipStatistics
{
    partial class frm_Preference
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Preference));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDesc = new System.Windows.Forms.CheckBox();
            this.chkStdDev = new System.Windows.Forms.CheckBox();
            this.chkRange = new System.Windows.Forms.CheckBox();
            this.chkPStdDev = new System.Windows.Forms.CheckBox();
            this.chkMinimum = new System.Windows.Forms.CheckBox();
            this.chkMaximum = new System.Windows.Forms.CheckBox();
            this.chkCount = new System.Windows.Forms.CheckBox();
            this.chkAverage = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radEvent = new System.Windows.Forms.RadioButton();
            this.radTime = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // btnHelp
            // 
            this.btnHelp.CausesValidation = false;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.helpProvider1.SetHelpKeyword(this.btnHelp, resources.GetString("btnHelp.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnHelp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnHelp.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnHelp, resources.GetString("btnHelp.HelpString"));
            this.btnHelp.Name = "btnHelp";
            this.helpProvider1.SetShowHelp(this.btnHelp, ((bool)(resources.GetObject("btnHelp.ShowHelp"))));
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkShow
            // 
            resources.ApplyResources(this.chkShow, "chkShow");
            this.chkShow.Name = "chkShow";
            this.chkShow.UseVisualStyleBackColor = true;
            this.chkShow.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDesc);
            this.groupBox1.Controls.Add(this.chkStdDev);
            this.groupBox1.Controls.Add(this.chkRange);
            this.groupBox1.Controls.Add(this.chkPStdDev);
            this.groupBox1.Controls.Add(this.chkMinimum);
            this.groupBox1.Controls.Add(this.chkMaximum);
            this.groupBox1.Controls.Add(this.chkCount);
            this.groupBox1.Controls.Add(this.chkAverage);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkDesc
            // 
            resources.ApplyResources(this.chkDesc, "chkDesc");
            this.chkDesc.Name = "chkDesc";
            this.helpProvider1.SetShowHelp(this.chkDesc, ((bool)(resources.GetObject("chkDesc.ShowHelp"))));
            this.chkDesc.UseVisualStyleBackColor = true;
            this.chkDesc.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // chkStdDev
            // 
            resources.ApplyResources(this.chkStdDev, "chkStdDev");
            this.chkStdDev.Name = "chkStdDev";
            this.chkStdDev.UseVisualStyleBackColor = true;
            this.chkStdDev.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // chkRange
            // 
            resources.ApplyResources(this.chkRange, "chkRange");
            this.chkRange.Name = "chkRange";
            this.chkRange.UseVisualStyleBackColor = true;
            this.chkRange.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // chkPStdDev
            // 
            resources.ApplyResources(this.chkPStdDev, "chkPStdDev");
            this.chkPStdDev.Name = "chkPStdDev";
            this.chkPStdDev.UseVisualStyleBackColor = true;
            this.chkPStdDev.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // chkMinimum
            // 
            resources.ApplyResources(this.chkMinimum, "chkMinimum");
            this.chkMinimum.Name = "chkMinimum";
            this.chkMinimum.UseVisualStyleBackColor = true;
            this.chkMinimum.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // chkMaximum
            // 
            resources.ApplyResources(this.chkMaximum, "chkMaximum");
            this.chkMaximum.Name = "chkMaximum";
            this.chkMaximum.UseVisualStyleBackColor = true;
            this.chkMaximum.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // chkCount
            // 
            resources.ApplyResources(this.chkCount, "chkCount");
            this.chkCount.Name = "chkCount";
            this.chkCount.UseVisualStyleBackColor = true;
            this.chkCount.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // chkAverage
            // 
            resources.ApplyResources(this.chkAverage, "chkAverage");
            this.chkAverage.Name = "chkAverage";
            this.chkAverage.UseVisualStyleBackColor = true;
            this.chkAverage.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // radEvent
            // 
            resources.ApplyResources(this.radEvent, "radEvent");
            this.radEvent.Name = "radEvent";
            this.helpProvider1.SetShowHelp(this.radEvent, ((bool)(resources.GetObject("radEvent.ShowHelp"))));
            this.radEvent.TabStop = true;
            this.radEvent.UseVisualStyleBackColor = true;
            this.radEvent.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // radTime
            // 
            resources.ApplyResources(this.radTime, "radTime");
            this.radTime.Name = "radTime";
            this.radTime.TabStop = true;
            this.radTime.UseVisualStyleBackColor = true;
            this.radTime.CheckedChanged += new System.EventHandler(this.For_All_CheckedChanged);
            // 
            // frm_Preference
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.radEvent);
            this.Controls.Add(this.radTime);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkShow);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Preference";
            this.Load += new System.EventHandler(this.frm_Preference_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkShow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkStdDev;
        private System.Windows.Forms.CheckBox chkRange;
        private System.Windows.Forms.CheckBox chkPStdDev;
        private System.Windows.Forms.CheckBox chkMinimum;
        private System.Windows.Forms.CheckBox chkMaximum;
        private System.Windows.Forms.CheckBox chkCount;
        private System.Windows.Forms.CheckBox chkAverage;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.CheckBox chkDesc;
        private System.Windows.Forms.RadioButton radEvent;
        private System.Windows.Forms.RadioButton radTime;
    }
}
