using OSIsoft.PISDK;
using OSIsoft.PISDK.Controls;

using System;
using System.Drawing;
using System.Windows.Forms;
using OSIsoft.PB.Utilities;
using PBObjLib;
using System.Threading;

namespace PB.Details.Composite
{
    public partial class DetailsComposite : OSIsoft.PB.Utilities.DockWindowSupport.AddInDockWindowControl, PBObjLib.EDisplay, PBObjLib.EApplication
    {
    // Cache PIArchiveEditor instances per this class
    private static Pool<PIArchiveEditor> piArchiveEditorPool = new Pool<PIArchiveEditor>();

        private enum EN_SQCCONTROLLIMITS
        {
            USL = 0,
            UCL = 1,
            CL = 2,
            LCL = 3,
            LSL = 4
        }

		#region Delegate Events

		public delegate void NewMessageDelegate(string NewMessage);

		#endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsComposite));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.gridStatistics = new System.Windows.Forms.DataGridView();
            this.colStatStatistic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatTimestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridSqcStatistics = new System.Windows.Forms.DataGridView();
            this.colSqcStatStatistic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcStatvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridSqcPlotData = new System.Windows.Forms.DataGridView();
            this.colSqcPlotDataTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcPlotDataValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcPlotDataUSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcPlotDataUCL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcPlotDataCL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcPlotDataLCL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcPlotDataLSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcPlotDataAlarm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridSqcControlLimits = new System.Windows.Forms.DataGridView();
            this.colSqcControlLimitsCC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcControlLimitsValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridSQCControlLimit = new System.Windows.Forms.DataGridView();
            this.colSqcControlLimitTimestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSqcControlLimitValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridShowAll = new System.Windows.Forms.DataGridView();
            this.colShowAll1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShowAll2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShowAll3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colShowAll5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colShowAll4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.labelStatus = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelError = new System.Windows.Forms.Label();
            this.toolsTop = new System.Windows.Forms.ToolStrip();
            this.labelDataSource = new System.Windows.Forms.ToolStripLabel();
            this.labelOption = new System.Windows.Forms.ToolStripLabel();
            this.comboDataSource = new System.Windows.Forms.ToolStripComboBox();
            this.comboOption = new System.Windows.Forms.ToolStripComboBox();
            this.labelSymbolName = new System.Windows.Forms.ToolStripLabel();
            this.buttonRefresh = new System.Windows.Forms.ToolStripButton();
            this.buttonFontIncrease = new System.Windows.Forms.ToolStripButton();
            this.buttonFontDecrease = new System.Windows.Forms.ToolStripButton();
            this.buttonSave = new System.Windows.Forms.ToolStripButton();
            this.buttonCopy = new System.Windows.Forms.ToolStripButton();
            this.buttonPrint = new System.Windows.Forms.ToolStripButton();
            this.buttonHelp = new System.Windows.Forms.ToolStripButton();
            this.piAnnotationEditor1 = new OSIsoft.PISDK.Controls.PIAnnotationEditor();
            this.panelBackGround = new System.Windows.Forms.Panel();
            this.errNotSupported = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tmrDataRetrieval = new System.Windows.Forms.Timer(this.components);
            this.tmrShowAll = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSqcStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSqcPlotData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSqcControlLimits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSQCControlLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridShowAll)).BeginInit();
            this.panelTop.SuspendLayout();
            this.toolsTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errNotSupported)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelCenter);
            this.splitContainer1.Panel1.Controls.Add(this.panelTop);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.piAnnotationEditor1);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.SystemColors.Control;
            this.panelCenter.Controls.Add(this.gridStatistics);
            this.panelCenter.Controls.Add(this.gridSqcStatistics);
            this.panelCenter.Controls.Add(this.gridSqcPlotData);
            this.panelCenter.Controls.Add(this.gridSqcControlLimits);
            this.panelCenter.Controls.Add(this.gridSQCControlLimit);
            this.panelCenter.Controls.Add(this.gridShowAll);
            this.panelCenter.Controls.Add(this.labelStatus);
            resources.ApplyResources(this.panelCenter, "panelCenter");
            this.panelCenter.Name = "panelCenter";
            // 
            // gridStatistics
            // 
            this.gridStatistics.AllowUserToAddRows = false;
            this.gridStatistics.AllowUserToDeleteRows = false;
            this.gridStatistics.AllowUserToResizeRows = false;
            this.gridStatistics.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridStatistics.BackgroundColor = System.Drawing.Color.White;
            this.gridStatistics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStatistics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStatStatistic,
            this.colStatValue,
            this.colStatTimestamp});
            resources.ApplyResources(this.gridStatistics, "gridStatistics");
            this.gridStatistics.MultiSelect = false;
            this.gridStatistics.Name = "gridStatistics";
            this.gridStatistics.RowHeadersVisible = false;
            this.gridStatistics.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colStatStatistic
            // 
            resources.ApplyResources(this.colStatStatistic, "colStatStatistic");
            this.colStatStatistic.Name = "colStatStatistic";
            this.colStatStatistic.ReadOnly = true;
            // 
            // colStatValue
            // 
            resources.ApplyResources(this.colStatValue, "colStatValue");
            this.colStatValue.Name = "colStatValue";
            this.colStatValue.ReadOnly = true;
            // 
            // colStatTimestamp
            // 
            resources.ApplyResources(this.colStatTimestamp, "colStatTimestamp");
            this.colStatTimestamp.Name = "colStatTimestamp";
            this.colStatTimestamp.ReadOnly = true;
            // 
            // gridSqcStatistics
            // 
            this.gridSqcStatistics.AllowUserToAddRows = false;
            this.gridSqcStatistics.AllowUserToDeleteRows = false;
            this.gridSqcStatistics.AllowUserToResizeRows = false;
            this.gridSqcStatistics.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridSqcStatistics.BackgroundColor = System.Drawing.Color.White;
            this.gridSqcStatistics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSqcStatistics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSqcStatStatistic,
            this.colSqcStatvalue});
            resources.ApplyResources(this.gridSqcStatistics, "gridSqcStatistics");
            this.gridSqcStatistics.MultiSelect = false;
            this.gridSqcStatistics.Name = "gridSqcStatistics";
            this.gridSqcStatistics.ReadOnly = true;
            this.gridSqcStatistics.RowHeadersVisible = false;
            this.gridSqcStatistics.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colSqcStatStatistic
            // 
            resources.ApplyResources(this.colSqcStatStatistic, "colSqcStatStatistic");
            this.colSqcStatStatistic.Name = "colSqcStatStatistic";
            this.colSqcStatStatistic.ReadOnly = true;
            this.colSqcStatStatistic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcStatvalue
            // 
            resources.ApplyResources(this.colSqcStatvalue, "colSqcStatvalue");
            this.colSqcStatvalue.Name = "colSqcStatvalue";
            this.colSqcStatvalue.ReadOnly = true;
            this.colSqcStatvalue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridSqcPlotData
            // 
            this.gridSqcPlotData.AllowUserToAddRows = false;
            this.gridSqcPlotData.AllowUserToDeleteRows = false;
            this.gridSqcPlotData.AllowUserToResizeRows = false;
            this.gridSqcPlotData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridSqcPlotData.BackgroundColor = System.Drawing.Color.White;
            this.gridSqcPlotData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSqcPlotData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSqcPlotDataTime,
            this.colSqcPlotDataValue,
            this.colSqcPlotDataUSL,
            this.colSqcPlotDataUCL,
            this.colSqcPlotDataCL,
            this.colSqcPlotDataLCL,
            this.colSqcPlotDataLSL,
            this.colSqcPlotDataAlarm});
            resources.ApplyResources(this.gridSqcPlotData, "gridSqcPlotData");
            this.gridSqcPlotData.MultiSelect = false;
            this.gridSqcPlotData.Name = "gridSqcPlotData";
            this.gridSqcPlotData.ReadOnly = true;
            this.gridSqcPlotData.RowHeadersVisible = false;
            this.gridSqcPlotData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colSqcPlotDataTime
            // 
            resources.ApplyResources(this.colSqcPlotDataTime, "colSqcPlotDataTime");
            this.colSqcPlotDataTime.Name = "colSqcPlotDataTime";
            this.colSqcPlotDataTime.ReadOnly = true;
            this.colSqcPlotDataTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcPlotDataValue
            // 
            resources.ApplyResources(this.colSqcPlotDataValue, "colSqcPlotDataValue");
            this.colSqcPlotDataValue.Name = "colSqcPlotDataValue";
            this.colSqcPlotDataValue.ReadOnly = true;
            this.colSqcPlotDataValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcPlotDataUSL
            // 
            resources.ApplyResources(this.colSqcPlotDataUSL, "colSqcPlotDataUSL");
            this.colSqcPlotDataUSL.Name = "colSqcPlotDataUSL";
            this.colSqcPlotDataUSL.ReadOnly = true;
            this.colSqcPlotDataUSL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcPlotDataUCL
            // 
            resources.ApplyResources(this.colSqcPlotDataUCL, "colSqcPlotDataUCL");
            this.colSqcPlotDataUCL.Name = "colSqcPlotDataUCL";
            this.colSqcPlotDataUCL.ReadOnly = true;
            this.colSqcPlotDataUCL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcPlotDataCL
            // 
            resources.ApplyResources(this.colSqcPlotDataCL, "colSqcPlotDataCL");
            this.colSqcPlotDataCL.Name = "colSqcPlotDataCL";
            this.colSqcPlotDataCL.ReadOnly = true;
            this.colSqcPlotDataCL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcPlotDataLCL
            // 
            resources.ApplyResources(this.colSqcPlotDataLCL, "colSqcPlotDataLCL");
            this.colSqcPlotDataLCL.Name = "colSqcPlotDataLCL";
            this.colSqcPlotDataLCL.ReadOnly = true;
            this.colSqcPlotDataLCL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcPlotDataLSL
            // 
            resources.ApplyResources(this.colSqcPlotDataLSL, "colSqcPlotDataLSL");
            this.colSqcPlotDataLSL.Name = "colSqcPlotDataLSL";
            this.colSqcPlotDataLSL.ReadOnly = true;
            this.colSqcPlotDataLSL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcPlotDataAlarm
            // 
            resources.ApplyResources(this.colSqcPlotDataAlarm, "colSqcPlotDataAlarm");
            this.colSqcPlotDataAlarm.Name = "colSqcPlotDataAlarm";
            this.colSqcPlotDataAlarm.ReadOnly = true;
            this.colSqcPlotDataAlarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridSqcControlLimits
            // 
            this.gridSqcControlLimits.AllowUserToAddRows = false;
            this.gridSqcControlLimits.AllowUserToDeleteRows = false;
            this.gridSqcControlLimits.AllowUserToResizeRows = false;
            this.gridSqcControlLimits.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridSqcControlLimits.BackgroundColor = System.Drawing.Color.White;
            this.gridSqcControlLimits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSqcControlLimits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSqcControlLimitsCC,
            this.colSqcControlLimitsValue});
            resources.ApplyResources(this.gridSqcControlLimits, "gridSqcControlLimits");
            this.gridSqcControlLimits.MultiSelect = false;
            this.gridSqcControlLimits.Name = "gridSqcControlLimits";
            this.gridSqcControlLimits.ReadOnly = true;
            this.gridSqcControlLimits.RowHeadersVisible = false;
            this.gridSqcControlLimits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colSqcControlLimitsCC
            // 
            resources.ApplyResources(this.colSqcControlLimitsCC, "colSqcControlLimitsCC");
            this.colSqcControlLimitsCC.Name = "colSqcControlLimitsCC";
            this.colSqcControlLimitsCC.ReadOnly = true;
            this.colSqcControlLimitsCC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcControlLimitsValue
            // 
            resources.ApplyResources(this.colSqcControlLimitsValue, "colSqcControlLimitsValue");
            this.colSqcControlLimitsValue.Name = "colSqcControlLimitsValue";
            this.colSqcControlLimitsValue.ReadOnly = true;
            this.colSqcControlLimitsValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridSQCControlLimit
            // 
            this.gridSQCControlLimit.AllowUserToAddRows = false;
            this.gridSQCControlLimit.AllowUserToDeleteRows = false;
            this.gridSQCControlLimit.AllowUserToResizeRows = false;
            this.gridSQCControlLimit.BackgroundColor = System.Drawing.Color.White;
            this.gridSQCControlLimit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSQCControlLimit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSqcControlLimitTimestamp,
            this.colSqcControlLimitValue});
            resources.ApplyResources(this.gridSQCControlLimit, "gridSQCControlLimit");
            this.gridSQCControlLimit.MultiSelect = false;
            this.gridSQCControlLimit.Name = "gridSQCControlLimit";
            this.gridSQCControlLimit.ReadOnly = true;
            this.gridSQCControlLimit.RowHeadersVisible = false;
            this.gridSQCControlLimit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colSqcControlLimitTimestamp
            // 
            this.colSqcControlLimitTimestamp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colSqcControlLimitTimestamp, "colSqcControlLimitTimestamp");
            this.colSqcControlLimitTimestamp.Name = "colSqcControlLimitTimestamp";
            this.colSqcControlLimitTimestamp.ReadOnly = true;
            this.colSqcControlLimitTimestamp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSqcControlLimitValue
            // 
            this.colSqcControlLimitValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colSqcControlLimitValue, "colSqcControlLimitValue");
            this.colSqcControlLimitValue.Name = "colSqcControlLimitValue";
            this.colSqcControlLimitValue.ReadOnly = true;
            this.colSqcControlLimitValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridShowAll
            // 
            this.gridShowAll.AllowUserToAddRows = false;
            this.gridShowAll.AllowUserToDeleteRows = false;
            this.gridShowAll.AllowUserToResizeRows = false;
            this.gridShowAll.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridShowAll.BackgroundColor = System.Drawing.Color.White;
            this.gridShowAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridShowAll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colShowAll1,
            this.colShowAll2,
            this.colShowAll3,
            this.colShowAll5,
            this.colShowAll4});
            resources.ApplyResources(this.gridShowAll, "gridShowAll");
            this.gridShowAll.MultiSelect = false;
            this.gridShowAll.Name = "gridShowAll";
            this.gridShowAll.ReadOnly = true;
            this.gridShowAll.RowHeadersVisible = false;
            this.gridShowAll.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colShowAll1
            // 
            resources.ApplyResources(this.colShowAll1, "colShowAll1");
            this.colShowAll1.Name = "colShowAll1";
            this.colShowAll1.ReadOnly = true;
            this.colShowAll1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colShowAll2
            // 
            resources.ApplyResources(this.colShowAll2, "colShowAll2");
            this.colShowAll2.Name = "colShowAll2";
            this.colShowAll2.ReadOnly = true;
            this.colShowAll2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colShowAll3
            // 
            resources.ApplyResources(this.colShowAll3, "colShowAll3");
            this.colShowAll3.Name = "colShowAll3";
            this.colShowAll3.ReadOnly = true;
            // 
            // colShowAll5
            // 
            resources.ApplyResources(this.colShowAll5, "colShowAll5");
            this.colShowAll5.Name = "colShowAll5";
            this.colShowAll5.ReadOnly = true;
            // 
            // colShowAll4
            // 
            resources.ApplyResources(this.colShowAll4, "colShowAll4");
            this.colShowAll4.Name = "colShowAll4";
            this.colShowAll4.ReadOnly = true;
            // 
            // labelStatus
            // 
            this.labelStatus.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.labelError);
            this.panelTop.Controls.Add(this.toolsTop);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // labelError
            // 
            resources.ApplyResources(this.labelError, "labelError");
            this.labelError.BackColor = System.Drawing.Color.Transparent;
            this.labelError.Name = "labelError";
            // 
            // toolsTop
            // 
            resources.ApplyResources(this.toolsTop, "toolsTop");
            this.toolsTop.BackColor = System.Drawing.SystemColors.Control;
            this.toolsTop.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolsTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolsTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelDataSource,
            this.labelOption,
            this.comboDataSource,
            this.comboOption,
            this.labelSymbolName,
            this.buttonRefresh,
            this.buttonFontIncrease,
            this.buttonFontDecrease,
            this.buttonSave,
            this.buttonCopy,
            this.buttonPrint,
            this.buttonHelp});
            this.toolsTop.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolsTop.Name = "toolsTop";
            this.toolsTop.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.helpProvider1.SetShowHelp(this.toolsTop, ((bool)(resources.GetObject("toolsTop.ShowHelp"))));
            // 
            // labelDataSource
            // 
            resources.ApplyResources(this.labelDataSource, "labelDataSource");
            this.labelDataSource.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.labelDataSource.Name = "labelDataSource";
            // 
            // labelOption
            // 
            resources.ApplyResources(this.labelOption, "labelOption");
            this.labelOption.Margin = new System.Windows.Forms.Padding(0);
            this.labelOption.Name = "labelOption";
            // 
            // comboDataSource
            // 
            resources.ApplyResources(this.comboDataSource, "comboDataSource");
            this.comboDataSource.AutoToolTip = true;
            this.comboDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataSource.Margin = new System.Windows.Forms.Padding(4, 0, 25, 0);
            this.comboDataSource.Name = "comboDataSource";
            this.comboDataSource.DropDown += new System.EventHandler(this.comboDataSource_DropDown);
            this.comboDataSource.SelectedIndexChanged += new System.EventHandler(this.comboDataSource_SelectedIndexChanged);
            // 
            // comboOption
            // 
            this.comboOption.AutoToolTip = true;
            this.comboOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOption.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.comboOption.Name = "comboOption";
            resources.ApplyResources(this.comboOption, "comboOption");
            this.comboOption.DropDown += new System.EventHandler(this.comboOption_DropDown);
            this.comboOption.SelectedIndexChanged += new System.EventHandler(this.comboOption_SelectedIndexChanged);
            // 
            // labelSymbolName
            // 
            resources.ApplyResources(this.labelSymbolName, "labelSymbolName");
            this.labelSymbolName.AutoToolTip = true;
            this.labelSymbolName.Margin = new System.Windows.Forms.Padding(0, 1, 34, 0);
            this.labelSymbolName.Name = "labelSymbolName";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonFontIncrease
            // 
            this.buttonFontIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonFontIncrease, "buttonFontIncrease");
            this.buttonFontIncrease.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.buttonFontIncrease.Name = "buttonFontIncrease";
            this.buttonFontIncrease.Click += new System.EventHandler(this.buttonFontIncrease_Click);
            // 
            // buttonFontDecrease
            // 
            this.buttonFontDecrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonFontDecrease, "buttonFontDecrease");
            this.buttonFontDecrease.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.buttonFontDecrease.Name = "buttonFontDecrease";
            this.buttonFontDecrease.Click += new System.EventHandler(this.buttonFontDecrease_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // piAnnotationEditor1
            // 
            this.piAnnotationEditor1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.piAnnotationEditor1, "piAnnotationEditor1");
            this.piAnnotationEditor1.MergeConstants = PISDK.DataMergeConstants.dmReplaceDuplicates;
            this.piAnnotationEditor1.Name = "piAnnotationEditor1";
            // 
            // panelBackGround
            // 
            resources.ApplyResources(this.panelBackGround, "panelBackGround");
            this.panelBackGround.Name = "panelBackGround";
            // 
            // errNotSupported
            // 
            this.errNotSupported.ContainerControl = this;
            // 
            // tmrDataRetrieval
            // 
            this.tmrDataRetrieval.Tick += new System.EventHandler(this.tmrDataRetrieval_Tick);
            // 
            // tmrShowAll
            // 
            this.tmrShowAll.Interval = 275;
            this.tmrShowAll.Tick += new System.EventHandler(this.tmrShowAll_Tick);
            // 
            // DetailsComposite
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelBackGround);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "DetailsComposite";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Resize += new System.EventHandler(this.DetailsComposite_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSqcStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSqcPlotData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSqcControlLimits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSQCControlLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridShowAll)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.toolsTop.ResumeLayout(false);
            this.toolsTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errNotSupported)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
