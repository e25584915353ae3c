namespace OSIsoft.PB.DataFavoritesAddin
{
    public partial class DFControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel plTagSearch;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblMask;
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.Button btnTagSearch;
        private DraggableDataGrid dataGridSearch;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Panel panelToolbar;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTipDF;
        private System.Windows.Forms.ContextMenuStrip FavoritesGridMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem importFavoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportFavoritesToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFavoritesDialog;
        private System.Windows.Forms.OpenFileDialog openFavoritesDialog;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonSymbol;
        private System.Windows.Forms.ToolStripMenuItem barToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xYPlotToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripMenuItem deleteFavToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip SearchGridMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSearchToolStripMenuItem;
        private System.Windows.Forms.Panel SearchPanelHeader;
        private System.Windows.Forms.Button btnSearchExpand;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Panel plFavorites;
        private DraggableDataGrid dataGridFavorites;
        private System.Windows.Forms.Panel FavoritesPanelHeader;
        private System.Windows.Forms.Button btnFavoritesExpand;
        private System.Windows.Forms.Label lblFavorites;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.DataGridViewTextBoxColumn DatasourceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DatasourceColumnFavs;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptorColumnFavs;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try //just in case; shutdowns sometimes are ungraceful
            {
                if (m_cpApplication != null)
                {
                    m_cpApplication.Dispose();
                    m_cpApplication = null;
                }
                if (m_cpDisplay != null)
                {
                    m_cpDisplay.Dispose();
                    m_cpDisplay = null;
                }
                if (m_dlgTagSearch != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_dlgTagSearch);
                }
                if (m_pisdk != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_pisdk);
                }
            }
            catch (System.Exception)
            {
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DFControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.plTagSearch = new System.Windows.Forms.Panel();
            this.dataGridSearch = new OSIsoft.PB.DataFavoritesAddin.DraggableDataGrid();
            this.SearchGridMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMask = new System.Windows.Forms.Label();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnTagSearch = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.SearchPanelHeader = new System.Windows.Forms.Panel();
            this.btnSearchExpand = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblSearch = new System.Windows.Forms.Label();
            this.plFavorites = new System.Windows.Forms.Panel();
            this.dataGridFavorites = new OSIsoft.PB.DataFavoritesAddin.DraggableDataGrid();
            this.FavoritesGridMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FavoritesPanelHeader = new System.Windows.Forms.Panel();
            this.btnFavoritesExpand = new System.Windows.Forms.Button();
            this.lblFavorites = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonSymbol = new System.Windows.Forms.ToolStripDropDownButton();
            this.barToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xYPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTipDF = new System.Windows.Forms.ToolTip(this.components);
            this.saveFavoritesDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFavoritesDialog = new System.Windows.Forms.OpenFileDialog();
            this.DatasourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DatasourceColumnFavs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptorColumnFavs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.plTagSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSearch)).BeginInit();
            this.SearchGridMenuStrip.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SearchPanelHeader.SuspendLayout();
            this.plFavorites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFavorites)).BeginInit();
            this.FavoritesGridMenuStrip.SuspendLayout();
            this.FavoritesPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panelToolbar.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.plTagSearch);
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Panel1.Controls.Add(this.SearchPanelHeader);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.plFavorites);
            this.splitContainer1.Panel2.Controls.Add(this.FavoritesPanelHeader);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            this.splitContainer1.SizeChanged += new System.EventHandler(this.splitContainer1_SizeChanged);
            // 
            // plTagSearch
            // 
            this.plTagSearch.Controls.Add(this.dataGridSearch);
            resources.ApplyResources(this.plTagSearch, "plTagSearch");
            this.plTagSearch.Name = "plTagSearch";
            this.helpProvider1.SetShowHelp(this.plTagSearch, ((bool)(resources.GetObject("plTagSearch.ShowHelp"))));
            // 
            // dataGridSearch
            // 
            this.dataGridSearch.AllowDrop = true;
            this.dataGridSearch.AllowUserToAddRows = false;
            this.dataGridSearch.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DatasourceColumn,
            this.DescriptorColumn});
            this.dataGridSearch.ContextMenuStrip = this.SearchGridMenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridSearch.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridSearch, "dataGridSearch");
            this.dataGridSearch.DropLocation = OSIsoft.PB.DataFavoritesAddin.DFControl.GridOrigin.Search;
            this.dataGridSearch.Name = "dataGridSearch";
            this.dataGridSearch.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridSearch.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider1.SetShowHelp(this.dataGridSearch, ((bool)(resources.GetObject("dataGridSearch.ShowHelp"))));
            // 
            // SearchGridMenuStrip
            // 
            this.SearchGridMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.deleteSearchToolStripMenuItem});
            this.SearchGridMenuStrip.Name = "SearchGridMenuStrip";
            this.helpProvider1.SetShowHelp(this.SearchGridMenuStrip, ((bool)(resources.GetObject("SearchGridMenuStrip.ShowHelp"))));
            resources.ApplyResources(this.SearchGridMenuStrip, "SearchGridMenuStrip");
            this.SearchGridMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.SearchGridMenuStrip_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Click += new System.EventHandler(this.aToolStripMenuItem_Click);
            // 
            // deleteSearchToolStripMenuItem
            // 
            this.deleteSearchToolStripMenuItem.Name = "deleteSearchToolStripMenuItem";
            resources.ApplyResources(this.deleteSearchToolStripMenuItem, "deleteSearchToolStripMenuItem");
            this.deleteSearchToolStripMenuItem.Click += new System.EventHandler(this.deleteSearchToolStripMenuItem_Click);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.lblMask);
            this.flowLayoutPanel1.Controls.Add(this.txtMask);
            this.flowLayoutPanel1.Controls.Add(this.panelButtons);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.flowLayoutPanel1, ((bool)(resources.GetObject("flowLayoutPanel1.ShowHelp"))));
            // 
            // lblMask
            // 
            resources.ApplyResources(this.lblMask, "lblMask");
            this.lblMask.Name = "lblMask";
            this.helpProvider1.SetShowHelp(this.lblMask, ((bool)(resources.GetObject("lblMask.ShowHelp"))));
            // 
            // txtMask
            // 
            resources.ApplyResources(this.txtMask, "txtMask");
            this.txtMask.Name = "txtMask";
            this.helpProvider1.SetShowHelp(this.txtMask, ((bool)(resources.GetObject("txtMask.ShowHelp"))));
            this.txtMask.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMask_KeyDown);
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.btnTagSearch);
            this.panelButtons.Controls.Add(this.btnGo);
            this.panelButtons.Name = "panelButtons";
            this.helpProvider1.SetShowHelp(this.panelButtons, ((bool)(resources.GetObject("panelButtons.ShowHelp"))));
            // 
            // btnTagSearch
            // 
            this.btnTagSearch.Image = global::OSIsoft.PB.DataFavoritesAddin.Properties.Resources.TagSearchXP16;
            resources.ApplyResources(this.btnTagSearch, "btnTagSearch");
            this.btnTagSearch.Name = "btnTagSearch";
            this.helpProvider1.SetShowHelp(this.btnTagSearch, ((bool)(resources.GetObject("btnTagSearch.ShowHelp"))));
            this.toolTipDF.SetToolTip(this.btnTagSearch, resources.GetString("btnTagSearch.ToolTip"));
            this.btnTagSearch.UseVisualStyleBackColor = true;
            this.btnTagSearch.Click += new System.EventHandler(this.btnTagSearch_Click);
            // 
            // btnGo
            // 
            this.btnGo.Image = global::OSIsoft.PB.DataFavoritesAddin.Properties.Resources.Go;
            resources.ApplyResources(this.btnGo, "btnGo");
            this.btnGo.Name = "btnGo";
            this.helpProvider1.SetShowHelp(this.btnGo, ((bool)(resources.GetObject("btnGo.ShowHelp"))));
            this.toolTipDF.SetToolTip(this.btnGo, resources.GetString("btnGo.ToolTip"));
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // SearchPanelHeader
            // 
            this.SearchPanelHeader.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.SearchPanelHeader.Controls.Add(this.btnSearchExpand);
            this.SearchPanelHeader.Controls.Add(this.lblSearch);
            resources.ApplyResources(this.SearchPanelHeader, "SearchPanelHeader");
            this.SearchPanelHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.SearchPanelHeader.Name = "SearchPanelHeader";
            this.helpProvider1.SetShowHelp(this.SearchPanelHeader, ((bool)(resources.GetObject("SearchPanelHeader.ShowHelp"))));
            // 
            // btnSearchExpand
            // 
            resources.ApplyResources(this.btnSearchExpand, "btnSearchExpand");
            this.btnSearchExpand.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSearchExpand.ImageList = this.imageList1;
            this.btnSearchExpand.MinimumSize = new System.Drawing.Size(0, 16);
            this.btnSearchExpand.Name = "btnSearchExpand";
            this.helpProvider1.SetShowHelp(this.btnSearchExpand, ((bool)(resources.GetObject("btnSearchExpand.ShowHelp"))));
            this.toolTipDF.SetToolTip(this.btnSearchExpand, resources.GetString("btnSearchExpand.ToolTip"));
            this.btnSearchExpand.UseVisualStyleBackColor = true;
            this.btnSearchExpand.Click += new System.EventHandler(this.btnSearchExpand_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "CollapseNew.png");
            this.imageList1.Images.SetKeyName(1, "ExpandNew.png");
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.MinimumSize = new System.Drawing.Size(0, 22);
            this.lblSearch.Name = "lblSearch";
            this.helpProvider1.SetShowHelp(this.lblSearch, ((bool)(resources.GetObject("lblSearch.ShowHelp"))));
            // 
            // plFavorites
            // 
            this.plFavorites.Controls.Add(this.dataGridFavorites);
            resources.ApplyResources(this.plFavorites, "plFavorites");
            this.plFavorites.Name = "plFavorites";
            this.helpProvider1.SetShowHelp(this.plFavorites, ((bool)(resources.GetObject("plFavorites.ShowHelp"))));
            // 
            // dataGridFavorites
            // 
            this.dataGridFavorites.AllowDrop = true;
            this.dataGridFavorites.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridFavorites.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridFavorites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridFavorites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DatasourceColumnFavs,
            this.DescriptorColumnFavs});
            this.dataGridFavorites.ContextMenuStrip = this.FavoritesGridMenuStrip;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridFavorites.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridFavorites, "dataGridFavorites");
            this.dataGridFavorites.DropLocation = OSIsoft.PB.DataFavoritesAddin.DFControl.GridOrigin.Favorites;
            this.dataGridFavorites.Name = "dataGridFavorites";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridFavorites.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridFavorites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider1.SetShowHelp(this.dataGridFavorites, ((bool)(resources.GetObject("dataGridFavorites.ShowHelp"))));
            // 
            // FavoritesGridMenuStrip
            // 
            this.FavoritesGridMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importFavoritesToolStripMenuItem,
            this.exportFavoritesToolStripMenuItem,
            this.deleteFavToolStripMenuItem});
            this.FavoritesGridMenuStrip.Name = "ImportExportMenuStrip";
            this.helpProvider1.SetShowHelp(this.FavoritesGridMenuStrip, ((bool)(resources.GetObject("FavoritesGridMenuStrip.ShowHelp"))));
            resources.ApplyResources(this.FavoritesGridMenuStrip, "FavoritesGridMenuStrip");
            this.FavoritesGridMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ImportExportMenuStrip_Opening);
            // 
            // importFavoritesToolStripMenuItem
            // 
            this.importFavoritesToolStripMenuItem.Name = "importFavoritesToolStripMenuItem";
            resources.ApplyResources(this.importFavoritesToolStripMenuItem, "importFavoritesToolStripMenuItem");
            this.importFavoritesToolStripMenuItem.Click += new System.EventHandler(this.importFavoritesToolStripMenuItem_Click);
            // 
            // exportFavoritesToolStripMenuItem
            // 
            this.exportFavoritesToolStripMenuItem.Name = "exportFavoritesToolStripMenuItem";
            resources.ApplyResources(this.exportFavoritesToolStripMenuItem, "exportFavoritesToolStripMenuItem");
            this.exportFavoritesToolStripMenuItem.Click += new System.EventHandler(this.exportFavoritesToolStripMenuItem_Click);
            // 
            // deleteFavToolStripMenuItem
            // 
            this.deleteFavToolStripMenuItem.Name = "deleteFavToolStripMenuItem";
            resources.ApplyResources(this.deleteFavToolStripMenuItem, "deleteFavToolStripMenuItem");
            this.deleteFavToolStripMenuItem.Click += new System.EventHandler(this.deleteFavToolStripMenuItem_Click);
            // 
            // FavoritesPanelHeader
            // 
            this.FavoritesPanelHeader.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.FavoritesPanelHeader.Controls.Add(this.btnFavoritesExpand);
            this.FavoritesPanelHeader.Controls.Add(this.lblFavorites);
            resources.ApplyResources(this.FavoritesPanelHeader, "FavoritesPanelHeader");
            this.FavoritesPanelHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.FavoritesPanelHeader.Name = "FavoritesPanelHeader";
            this.helpProvider1.SetShowHelp(this.FavoritesPanelHeader, ((bool)(resources.GetObject("FavoritesPanelHeader.ShowHelp"))));
            // 
            // btnFavoritesExpand
            // 
            resources.ApplyResources(this.btnFavoritesExpand, "btnFavoritesExpand");
            this.btnFavoritesExpand.ImageList = this.imageList1;
            this.btnFavoritesExpand.MinimumSize = new System.Drawing.Size(0, 16);
            this.btnFavoritesExpand.Name = "btnFavoritesExpand";
            this.helpProvider1.SetShowHelp(this.btnFavoritesExpand, ((bool)(resources.GetObject("btnFavoritesExpand.ShowHelp"))));
            this.toolTipDF.SetToolTip(this.btnFavoritesExpand, resources.GetString("btnFavoritesExpand.ToolTip"));
            this.btnFavoritesExpand.UseVisualStyleBackColor = true;
            this.btnFavoritesExpand.Click += new System.EventHandler(this.btnFavoritesExpand_Click);
            // 
            // lblFavorites
            // 
            resources.ApplyResources(this.lblFavorites, "lblFavorites");
            this.lblFavorites.MinimumSize = new System.Drawing.Size(0, 22);
            this.lblFavorites.Name = "lblFavorites";
            this.helpProvider1.SetShowHelp(this.lblFavorites, ((bool)(resources.GetObject("lblFavorites.ShowHelp"))));
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.toolStrip2);
            this.panelToolbar.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.panelToolbar, "panelToolbar");
            this.panelToolbar.Name = "panelToolbar";
            this.helpProvider1.SetShowHelp(this.panelToolbar, ((bool)(resources.GetObject("panelToolbar.ShowHelp"))));
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip2.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHelp});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider1.SetShowHelp(this.toolStrip2, ((bool)(resources.GetObject("toolStrip2.ShowHelp"))));
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::OSIsoft.PB.DataFavoritesAddin.Properties.Resources.Help;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonSymbol});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider1.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            // 
            // toolStripDropDownButtonSymbol
            // 
            this.toolStripDropDownButtonSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonSymbol.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barToolStripMenuItem,
            this.trendToolStripMenuItem,
            this.valueToolStripMenuItem,
            this.xYPlotToolStripMenuItem});
            this.toolStripDropDownButtonSymbol.Image = global::OSIsoft.PB.DataFavoritesAddin.Properties.Resources.VALUE32;
            resources.ApplyResources(this.toolStripDropDownButtonSymbol, "toolStripDropDownButtonSymbol");
            this.toolStripDropDownButtonSymbol.Name = "toolStripDropDownButtonSymbol";
            this.toolStripDropDownButtonSymbol.DropDownClosed += new System.EventHandler(this.toolStripDropDownButtonSymbol_DropDownClosed);
            // 
            // barToolStripMenuItem
            // 
            this.barToolStripMenuItem.Image = global::OSIsoft.PB.DataFavoritesAddin.Properties.Resources.BAR32;
            resources.ApplyResources(this.barToolStripMenuItem, "barToolStripMenuItem");
            this.barToolStripMenuItem.Name = "barToolStripMenuItem";
            this.barToolStripMenuItem.Click += new System.EventHandler(this.barToolStripMenuItem_Click);
            // 
            // trendToolStripMenuItem
            // 
            this.trendToolStripMenuItem.Image = global::OSIsoft.PB.DataFavoritesAddin.Properties.Resources.TREND32;
            resources.ApplyResources(this.trendToolStripMenuItem, "trendToolStripMenuItem");
            this.trendToolStripMenuItem.Name = "trendToolStripMenuItem";
            this.trendToolStripMenuItem.Click += new System.EventHandler(this.trendToolStripMenuItem_Click);
            // 
            // valueToolStripMenuItem
            // 
            this.valueToolStripMenuItem.Checked = true;
            this.valueToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.valueToolStripMenuItem, "valueToolStripMenuItem");
            this.valueToolStripMenuItem.Image = global::OSIsoft.PB.DataFavoritesAddin.Properties.Resources.VALUE32;
            this.valueToolStripMenuItem.Name = "valueToolStripMenuItem";
            this.valueToolStripMenuItem.Click += new System.EventHandler(this.valueToolStripMenuItem_Click);
            // 
            // xYPlotToolStripMenuItem
            // 
            this.xYPlotToolStripMenuItem.Image = global::OSIsoft.PB.DataFavoritesAddin.Properties.Resources.xyplot32;
            resources.ApplyResources(this.xYPlotToolStripMenuItem, "xYPlotToolStripMenuItem");
            this.xYPlotToolStripMenuItem.Name = "xYPlotToolStripMenuItem";
            this.xYPlotToolStripMenuItem.Click += new System.EventHandler(this.xYPlotToolStripMenuItem_Click);
            // 
            // saveFavoritesDialog
            // 
            resources.ApplyResources(this.saveFavoritesDialog, "saveFavoritesDialog");
            // 
            // openFavoritesDialog
            // 
            resources.ApplyResources(this.openFavoritesDialog, "openFavoritesDialog");
            // 
            // DatasourceColumn
            // 
            resources.ApplyResources(this.DatasourceColumn, "DatasourceColumn");
            this.DatasourceColumn.Name = "DatasourceColumn";
            this.DatasourceColumn.ReadOnly = true;
            // 
            // DescriptorColumn
            // 
            resources.ApplyResources(this.DescriptorColumn, "DescriptorColumn");
            this.DescriptorColumn.Name = "DescriptorColumn";
            this.DescriptorColumn.ReadOnly = true;
            // 
            // DatasourceColumnFavs
            // 
            resources.ApplyResources(this.DatasourceColumnFavs, "DatasourceColumnFavs");
            this.DatasourceColumnFavs.Name = "DatasourceColumnFavs";
            // 
            // DescriptorColumnFavs
            // 
            resources.ApplyResources(this.DescriptorColumnFavs, "DescriptorColumnFavs");
            this.DescriptorColumnFavs.Name = "DescriptorColumnFavs";
            // 
            // DFControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelToolbar);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "DFControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.DFControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.plTagSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSearch)).EndInit();
            this.SearchGridMenuStrip.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.SearchPanelHeader.ResumeLayout(false);
            this.SearchPanelHeader.PerformLayout();
            this.plFavorites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFavorites)).EndInit();
            this.FavoritesGridMenuStrip.ResumeLayout(false);
            this.FavoritesPanelHeader.ResumeLayout(false);
            this.FavoritesPanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panelToolbar.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
