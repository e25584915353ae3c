namespace OSIsoft.PB.Toolbars.Playback
{
    partial class DisplayPlayback
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip playbackToolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonRepeat;
        private System.Windows.Forms.ToolStripButton toolStripButtonStop;
        private System.Windows.Forms.ToolStripButton toolStripButtonPlay;
        private System.Windows.Forms.ToolStripButton toolStripButtonProperties;
        private System.Windows.Forms.ToolStripButton toolStripButtonFF;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.ImageList imageListButtons;
        private System.Windows.Forms.ToolStripButton toolStripButtonSyn;
        private System.Windows.Forms.ToolStripButton toolStripButtonRevert;
        private System.Windows.Forms.ToolStripButton toolStripButtonLeftPan;
        private System.Windows.Forms.ToolStripButton toolStripButtonRightPan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Timer timerPollPB;
        private System.Windows.Forms.ToolStripButton toolStripButtonGoToNow;
        private System.Windows.Forms.ToolStripButton toolStripButtonDR;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayPlayback));
            this.playbackToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRevert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLeftPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRightPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGoToNow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSyn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRepeat = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFF = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonProperties = new System.Windows.Forms.ToolStripButton();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.timerPollPB = new System.Windows.Forms.Timer(this.components);
            this.playbackToolStrip.SuspendLayout();
            this.SuspendLayout();

            // playbackToolStrip
            resources.ApplyResources(this.playbackToolStrip, "playbackToolStrip");
            this.playbackToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.playbackToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButtonRevert,
                this.toolStripButtonLeftPan,
                this.toolStripButtonRightPan,
                this.toolStripButtonGoToNow,
                this.toolStripButtonDR,
                this.toolStripButtonSyn,
                this.toolStripSeparator2,
                this.toolStripButtonRepeat,
                this.toolStripButtonStop,
                this.toolStripButtonPlay,
                this.toolStripButtonFF,
                this.toolStripButtonProperties});
            this.playbackToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.playbackToolStrip.Name = "playbackToolStrip";

            // toolStripButtonRevert
            this.toolStripButtonRevert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRevert.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.Revert16;
            resources.ApplyResources(this.toolStripButtonRevert, "toolStripButtonRevert");
            this.toolStripButtonRevert.Name = "toolStripButtonRevert";
            this.toolStripButtonRevert.Click += new System.EventHandler(this.toolStripButtonRevert_Click);

            // toolStripButtonLeftPan
            this.toolStripButtonLeftPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLeftPan.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.OnePeriodBackwardArrow;
            resources.ApplyResources(this.toolStripButtonLeftPan, "toolStripButtonLeftPan");
            this.toolStripButtonLeftPan.Name = "toolStripButtonLeftPan";
            this.toolStripButtonLeftPan.Click += new System.EventHandler(this.toolStripButtonLeftPan_Click);

            // toolStripButtonRightPan
            this.toolStripButtonRightPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRightPan.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.OnePeriodForwardArrow;
            resources.ApplyResources(this.toolStripButtonRightPan, "toolStripButtonRightPan");
            this.toolStripButtonRightPan.Name = "toolStripButtonRightPan";
            this.toolStripButtonRightPan.Click += new System.EventHandler(this.toolStripButtonRightPan_Click);

            // toolStripButtonGoToNow
            this.toolStripButtonGoToNow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGoToNow.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.AsteriskToolbar;
            resources.ApplyResources(this.toolStripButtonGoToNow, "toolStripButtonGoToNow");
            this.toolStripButtonGoToNow.Name = "toolStripButtonGoToNow";
            this.toolStripButtonGoToNow.Click += new System.EventHandler(this.toolStripButtonGoToNow_Click);

            // toolStripButtonDR
            this.toolStripButtonDR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDR.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.DisplayRange;
            resources.ApplyResources(this.toolStripButtonDR, "toolStripButtonDR");
            this.toolStripButtonDR.Name = "toolStripButtonDR";
            this.toolStripButtonDR.Click += new System.EventHandler(this.toolStripButton1_Click);

            // toolStripButtonSyn
            this.toolStripButtonSyn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSyn.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.Synchronize;
            resources.ApplyResources(this.toolStripButtonSyn, "toolStripButtonSyn");
            this.toolStripButtonSyn.Name = "toolStripButtonSyn";
            this.toolStripButtonSyn.Click += new System.EventHandler(this.toolStripButtonSyn_Click);

            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");

            // toolStripButtonRepeat
            this.toolStripButtonRepeat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRepeat.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.RepeatHS;
            resources.ApplyResources(this.toolStripButtonRepeat, "toolStripButtonRepeat");
            this.toolStripButtonRepeat.Name = "toolStripButtonRepeat";
            this.toolStripButtonRepeat.Click += new System.EventHandler(this.toolStripButtonRepeat_Click);

            // toolStripButtonStop
            this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStop.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.StopHS;
            resources.ApplyResources(this.toolStripButtonStop, "toolStripButtonStop");
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);

            // toolStripButtonPlay
            this.toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPlay.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.PlayHS;
            resources.ApplyResources(this.toolStripButtonPlay, "toolStripButtonPlay");
            this.toolStripButtonPlay.Name = "toolStripButtonPlay";
            this.toolStripButtonPlay.Click += new System.EventHandler(this.toolStripButtonPlay_Click);

            // toolStripButtonFF
            this.toolStripButtonFF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFF.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.FFWD_16;
            resources.ApplyResources(this.toolStripButtonFF, "toolStripButtonFF");
            this.toolStripButtonFF.Name = "toolStripButtonFF";
            this.toolStripButtonFF.Click += new System.EventHandler(this.toolStripButtonFF_Click);

            // toolStripButtonProperties
            this.toolStripButtonProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonProperties.Image = global::OSIsoft.PB.Toolbars.Playback.Properties.Resources.PropertiesHS;
            resources.ApplyResources(this.toolStripButtonProperties, "toolStripButtonProperties");
            this.toolStripButtonProperties.Name = "toolStripButtonProperties";
            this.toolStripButtonProperties.Click += new System.EventHandler(this.toolStripButtonProperties_Click);

            // timerRefresh
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);

            // imageListButtons
            this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtons.ImageStream")));
            this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListButtons.Images.SetKeyName(0, "PlayHS.png");
            this.imageListButtons.Images.SetKeyName(1, "PauseHS.png");
            this.imageListButtons.Images.SetKeyName(2, "StopHS.png");
            this.imageListButtons.Images.SetKeyName(3, "RepeatHS.png");
            this.imageListButtons.Images.SetKeyName(4, "FFWD 16.png");
            this.imageListButtons.Images.SetKeyName(5, "2x 16.png");
            this.imageListButtons.Images.SetKeyName(6, "4x 16.png");
            this.imageListButtons.Images.SetKeyName(7, "8x 16.png");
            this.imageListButtons.Images.SetKeyName(8, "16x 16.png");
            this.imageListButtons.Images.SetKeyName(9, "32x 16.png");
            this.imageListButtons.Images.SetKeyName(10, "Revert16.png");
            this.imageListButtons.Images.SetKeyName(11, "OnePeriodBackwardArrow.png");
            this.imageListButtons.Images.SetKeyName(12, "OnePeriodForwardArrow.png");
            this.imageListButtons.Images.SetKeyName(mIdxSynchronize, "SynchronizeOff.png");
            this.imageListButtons.Images.SetKeyName(mIdxSynchronizeOn, "SynchronizeOn.png");

            // timerPollPB
            this.timerPollPB.Tick += new System.EventHandler(this.timerPollPB_Tick);

            // DisplayPlayback
            this.Controls.Add(this.playbackToolStrip);
            this.Name = "DisplayPlayback";
            resources.ApplyResources(this, "$this");
            this.playbackToolStrip.ResumeLayout(false);
            this.playbackToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
