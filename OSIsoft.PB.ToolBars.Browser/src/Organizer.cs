/*
 * Builds a COM-visible user control with a Bookmarks tab and a History tab. The constructor runs
 * the designer setup first, then creates a History control and a Bookmarks control and places each
 * in its tab page, anchored on all sides. SetManagers links the two controls to their managers;
 * assigning the HistoryMgr is what fills the history tree. SetFocusOnHistory and
 * SetFocusOnBookmarks only change the selected tab.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using OSIsoft.PB.ToolBars.Browser.Properties;
using OSIsoft.PB.Utilities;
using System.Diagnostics.CodeAnalysis;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// Control holding the Bookmarks and History tabs.
    /// </summary>
    [ComVisible(true), Guid("E5AEF750-CFEF-4c8e-9A49-D9A4F9B21055"), ProgId("OSIsoft.PB.ToolBars.Browser.Organizer")]
    public class Organizer : System.Windows.Forms.UserControl
    {
        #region Member Variables
        private TabControl tabControl;
        private TabPage tabPageBookmarks;
        private TabPage tabPageHistory;
        private History historyCtrl;
        private Bookmarks bookmarksCtrl;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of Organizer Control
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "NEEDS REVISION")]
        public Organizer()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The child controls are created after InitializeComponent because the tab pages they
            // are added to exist only once that call has run.
            historyCtrl = new History();
            bookmarksCtrl = new Bookmarks();
            // Layout stays suspended while the children are placed and sized, so no layout pass
            // runs on half-configured controls; the matching ResumeLayout(false) calls below do
            // not force an immediate layout.
            this.tabControl.SuspendLayout();
            this.tabPageBookmarks.SuspendLayout();
            this.SuspendLayout();

            this.tabPageHistory.Controls.Add(this.historyCtrl);
            this.historyCtrl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.historyCtrl.Location = new System.Drawing.Point(1, 1);
            this.historyCtrl.Padding = new Padding(1);
            // The size comes from this control's size after resources were applied. For example, a
            // 300 by 200 control gives a child of 280 by 165, and the four-sided anchor then keeps
            // those edge distances as the page resizes.
            this.historyCtrl.Size = new System.Drawing.Size(this.Size.Width - 20, this.Size.Height - 35);
            //
            //  The Bookmark Control
            //
            this.tabPageBookmarks.Controls.Add(this.bookmarksCtrl);
            this.bookmarksCtrl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.bookmarksCtrl.Location = new System.Drawing.Point(1, 1);
            this.bookmarksCtrl.Padding = new Padding(1);
            this.bookmarksCtrl.Size = new System.Drawing.Size(this.Size.Width - 20, this.Size.Height - 35);

            this.tabControl.ResumeLayout(false);
            this.tabPageBookmarks.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Connects the History and Bookmark Control with their files
        /// </summary>
        /// <param name="bookmark">The BookmarkMgr to use</param>
        /// <param name="history">The HistoryMgr to use</param>
        public void SetManagers(BookmarkMgr bookmark, HistoryMgr history)
        {
            // The History setter throws InvalidOperationException on null, registers itself as the
            // manager's HistoryCtrl and loads its items. A null history therefore stops here,
            // before the bookmark manager is assigned.
            this.historyCtrl.HistoryMgr = history;
            this.bookmarksCtrl.BookmarkMgr = bookmark;
        }

        /// <summary>
        /// Set the focus on the History Tab
        /// </summary>
        public void SetFocusOnHistory()
        {
            tabControl.SelectTab(tabPageHistory);
        }

        /// <summary>
        /// Set the focus on the Bookmark Tab
        /// </summary>
        public void SetFocusOnBookmarks()
        {
            tabControl.SelectTab(tabPageBookmarks);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from
            // finalization; the base call still runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Organizer));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageBookmarks = new System.Windows.Forms.TabPage();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageBookmarks);
            this.tabControl.Controls.Add(this.tabPageHistory);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageBookmarks
            // 
            resources.ApplyResources(this.tabPageBookmarks, "tabPageBookmarks");
            this.tabPageBookmarks.Name = "tabPageBookmarks";
            this.tabPageBookmarks.UseVisualStyleBackColor = true;
            // 
            // tabPageHistory
            // 
            resources.ApplyResources(this.tabPageHistory, "tabPageHistory");
            this.tabPageHistory.Name = "tabPageHistory";
            this.tabPageHistory.UseVisualStyleBackColor = true;
            // 
            // Organizer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "Organizer";
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
