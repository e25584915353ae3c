/*
 * Provides a dockable panel with two grids in a split container: a search grid filled from PI
 * servers (by tag mask or through the tag search dialog) and an editable favorites grid that is
 * saved between sessions through AppSettings. The host is expected to construct the control, call
 * BindControl to attach it to the application and its dock window, and call SaveSettings when
 * state should be written back. BindControl subscribes the control to application events, and each
 * active display is then subscribed to in turn, so that text dropped onto a display from either
 * grid becomes a new symbol of the type picked in the toolbar. Problems are never thrown to the
 * host; they are shown as an error, warning or info icon on the toolbar, ranked by a shared
 * severity field.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PBObjLib;
using PISDKDlg;
using PISDK;
using System.IO;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.DataFavoritesAddin.Properties;

namespace OSIsoft.PB.DataFavoritesAddin
{
    public partial class DFControl : System.Windows.Forms.UserControl, EApplication, EDisplay
    {
        /// <summary>
        /// Names the two grids. OnOleDrop compares the drag location it gets back against these
        /// members cast to int, so their numeric values (Search 0, Favorites 1) must stay in this
        /// order.
        /// </summary>
        public enum GridOrigin
        {
            /// <summary>
            /// The results grid, filled by SearchTags or the tag search dialog.
            /// </summary>
            Search,
            /// <summary>
            /// The user's saved list, persisted under DATAGRID_FAVORITES.
            /// </summary>
            Favorites
        }
        /// <summary>
        /// Severity of the message shown on the toolbar: -1 none, 0 info, 1 warning, 2 error.
        /// SetWarning and SetInfo check it so a lower severity never replaces a higher one; only
        /// ClearError lowers it.
        /// </summary>
        private int m_iErrorState = -1;
        /// <summary>
        /// Tag search dialog created in the constructor; Dispose releases it as a COM object.
        /// </summary>
        private TagSearchClass m_dlgTagSearch;
        /// <summary>
        /// Application given to BindControl; null until then, and every event handler that touches
        /// it relies on BindControl having run.
        /// </summary>
        private PBObjLib.Application m_application;
        private PBDockWindow m_dockWindow;
        private Font m_FontNormal;
        private Font m_FontBold;
        /// <summary>
        /// Splitter position loaded from settings as a fraction of the container height; stays -1
        /// until LoadSettings runs, and SetSplitterPos does nothing while it is negative.
        /// </summary>
        private double m_dSplitterRatio = -1;
        /// <summary>
        /// Fraction recorded by TogglePanel just before a panel is collapsed, so the open layout
        /// can be restored; -1 means no panel is collapsed.
        /// </summary>
        private double m_dPrevSplitterRatio = -1;
        /// <summary>
        /// PI SDK root object whose Servers collection SearchTags walks and which is handed to the
        /// drop parser; released as a COM object in Dispose.
        /// </summary>
        private PISDKClass  m_pisdk;
        /// <summary>
        /// Settings store read by LoadSettings and written by SaveSettings; null if the constructor
        /// failed before creating it, in which case neither method does any work.
        /// </summary>
        private AppSettings m_appSettings;
        /// <summary>
        /// Set once the loaded ratio has been applied, so later size changes keep the user's
        /// splitter position instead of resetting it.
        /// </summary>
        private bool m_bSplitterInit;
        /// <summary>
        /// Backing field of VisibilityPreference.
        /// </summary>
        private bool m_bVisible;
        
        /// <summary>
        /// Subscription of this control to application events, created in BindControl and disposed
        /// in Dispose.
        /// </summary>
        private OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpApplication; 
        /// <summary>
        /// Subscription to the current display's events; replaced on each ActivateDisplay so only
        /// one display reports to the control at a time.
        /// </summary>
        private OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpDisplay;

        //APP SETTING NAMES
        public const string DOCKED_WIDTH = "DOCKED_WIDTH";
        public const string DOCKED_HEIGHT = "DOCKED_HEIGHT";
        public const string DOCKED_POSITION = "DOCKED_POSITION";
        public const string DOCKED_VISIBLE = "DOCKED_VISIBLE";
        /// <summary>
        /// Name of a settings tree holding one entry per favorites row, the source and descriptor
        /// joined by the drag and drop delimiter.
        /// </summary>
        private const string DATAGRID_FAVORITES = "DATAGRID_FAVORITES";
        private const string DOCKED_PINNED = "DOCKED_PINNED";
        private const string SPLITTER_RATIO = "SPLITTER_RATIO";
        private const string DEFAULT_SYMBOL = "DEFAULT_SYMBOL";
        private const string SEARCH_MASK = "SEARCH_MASK";
        private const string SEARCH_IMAGE = "SEARCH_IMAGE";
        private const string FAVS_IMAGE = "FAVS_IMAGE";

        //Clipboard format of dropped text
        private const int CF_UNICODETEXT = 13;
        
        /// <summary>
        /// Expand button image index saved in the previous session; when it differs from the
        /// current button, SetSplitterPos toggles that panel to restore the collapsed state.
        /// </summary>
        private int m_iPrevSearchImageIndex;
        /// <summary>
        /// Same as the search value but for the favorites button.
        /// </summary>
        private int m_iPrevFavsImageIndex;
        /// <summary>
        /// Display whose events are currently subscribed and onto which dropped data creates
        /// symbols; null when no display is active.
        /// </summary>
        private Display m_display;

        #region Constructor/Destructor
        /// <summary>
        /// Builds the layout, then creates the COM objects, fonts and settings store. Any exception
        /// is caught and shown on the error icon, so the control is still created when the PI SDK
        /// or settings cannot be loaded.
        /// </summary>
        public DFControl()
        {
            InitializeComponent();
            try
            {
                // Minimum sizes equal to the header heights let a collapsed panel keep only its
                // header visible, which TogglePanel relies on.
                splitContainer1.Panel1MinSize = SearchPanelHeader.Height;
                splitContainer1.Panel2MinSize = FavoritesPanelHeader.Height;
                
                m_dlgTagSearch = new TagSearchClass();
                m_pisdk = new PISDKClass();
                if (m_pisdk == null)
                {
                    SetError(Properties.Resources.IDS_ERROR_CREATING_PISDK);
                }
                // All status messages are attached to toolStrip1, so the icon always appears at
                // its right.
                errorProvider1.SetIconAlignment(toolStrip1, ErrorIconAlignment.MiddleRight);

                // Regular and bold copies of the menu font; the symbol handlers give the checked
                // item the bold one.
                m_FontNormal = new Font(barToolStripMenuItem.Font.FontFamily, barToolStripMenuItem.Font.Size, FontStyle.Regular);
                m_FontBold = new Font(barToolStripMenuItem.Font.FontFamily, barToolStripMenuItem.Font.Size, FontStyle.Bold);

                // Help file used by the help provider and by the help button.
                helpProvider1.HelpNamespace = OSIsoft.PB.Utilities.Help.GetHelpFile(false);
                
                // Settings are stored under the add-in's assembly name.
                m_appSettings = new AppSettings("OSIsoft.PB.DataFavoritesAddin.dll");
                
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }
        
        #endregion
        #region Private Methods
        
        /// <summary>
        /// Always replaces the current message, since an error is the highest severity.
        /// </summary>
        private void SetError(string sMsg)
        {
            m_iErrorState = 2;
            errorProvider1.Icon = Properties.Resources.error;
            errorProvider1.SetError(toolStrip1, sMsg);
        }

        /// <summary>
        /// Shown only when no error is displayed. Example: after SetError the state is 2, so a
        /// warning is dropped until ClearError resets it to -1.
        /// </summary>
        private void SetWarning(string sMsg)
        {
            if (m_iErrorState <= 1)
            {
                m_iErrorState = 1;
                errorProvider1.Icon = Properties.Resources.warning;
                errorProvider1.SetError(toolStrip1, sMsg);
            }
        }

        /// <summary>
        /// Shown only when nothing or another info message is displayed; any warning or error keeps
        /// priority.
        /// </summary>
        private void SetInfo(string sMsg)
        {
            if (m_iErrorState <= 0)
            {
                m_iErrorState = 0;
                errorProvider1.Icon = Properties.Resources.INFO;
                errorProvider1.SetError(toolStrip1, sMsg);
            }
        }

        /// <summary>
        /// Resets severity so the next message of any level can appear; called at the start of most
        /// user actions.
        /// </summary>
        private void ClearError()
        {
            m_iErrorState = -1;
            errorProvider1.Clear();
        }

        /// <summary>
        /// Applies the loaded ratio once the container has a real height, then restores a collapsed
        /// panel. It is called from LoadSettings and from every SizeChanged, because at load time
        /// the height may still be 0; only the first call with a positive height does anything.
        /// </summary>
        private void SetSplitterPos()
        {
            try
            {
                if (!m_bSplitterInit && (splitContainer1.Height > 0) && m_dSplitterRatio >= 0)
                {
                    // Example: height 400 and ratio 0.5 give a splitter distance of 200.
                    splitContainer1.SplitterDistance = (int)(splitContainer1.Height * (m_dSplitterRatio));
                    m_bSplitterInit = true;
                    // Only one panel is restored as collapsed; collapsing either one sets the
                    // other button back to 0, so a session never saves both as collapsed.
                    if (btnSearchExpand.ImageIndex != m_iPrevSearchImageIndex)
                    {
                        TogglePanel(GridOrigin.Search);
                    }
                    else if (btnFavoritesExpand.ImageIndex != m_iPrevFavsImageIndex)
                    {
                        TogglePanel(GridOrigin.Favorites);
                    }
                }
            }
            catch (Exception ex)
            {
                SetWarning(ex.Message);
            }
        }

        /// <summary>
        /// Collapses or reopens one panel. ImageIndex 0 means the panel is open and 1 means it is
        /// collapsed to its header. Example: height 400, distance 240 gives a remembered ratio of
        /// 0.6; collapsing Search sets the distance to the header height and fixes Panel1, and
        /// reopening it sets the distance back to 400 * 0.6 = 240.
        /// </summary>
        private void TogglePanel(GridOrigin ePanel)
        {
            ClearError();
            // Cleared first so the header colours below reflect only what this call decides.
            splitContainer1.FixedPanel = FixedPanel.None;

            // Recorded only when no panel is collapsed yet, so moving straight from one collapsed
            // panel to the other keeps the original open ratio.
            if (m_dPrevSplitterRatio < 0)
            {
                m_dPrevSplitterRatio = (double)(splitContainer1.SplitterDistance) / (double)(splitContainer1.Height);
            }

            switch (ePanel)
            {
                case GridOrigin.Search:
                    //Each time resume from a previous state
                    if (btnSearchExpand.ImageIndex == 0)
                    {
                        btnSearchExpand.ImageIndex = 1;
                        // The splitter stops just below the search header, leaving only that
                        // header visible.
                        splitContainer1.SplitterDistance = SearchPanelHeader.Height;
                        splitContainer1.FixedPanel = FixedPanel.Panel1;
                        // Locks the splitter so the user cannot drag a collapsed panel open
                        // without using the button.
                        splitContainer1.IsSplitterFixed = true;
                        // The favorites panel is now full size, so its button must show the open
                        // state.
                        btnFavoritesExpand.ImageIndex = 0;
                    }
                    else
                    {
                        btnSearchExpand.ImageIndex = 0;
                        if (m_dPrevSplitterRatio >= 0)
                        {
                            splitContainer1.SplitterDistance = (int)(splitContainer1.Height * (m_dPrevSplitterRatio));
                        }
                        // Marks that no collapse is pending; the next collapse records a fresh
                        // ratio.
                        m_dPrevSplitterRatio = -1;
                        splitContainer1.IsSplitterFixed = false;
                    }
                    break;
                case GridOrigin.Favorites:
                    if (btnFavoritesExpand.ImageIndex == 0)
                    {
                        btnFavoritesExpand.ImageIndex = 1;
                        // Puts the splitter one header height above the bottom, leaving only the
                        // favorites header visible.
                        splitContainer1.SplitterDistance = (splitContainer1.Height - FavoritesPanelHeader.Height);
                        splitContainer1.FixedPanel = FixedPanel.Panel2;
                        splitContainer1.IsSplitterFixed = true;
                        btnSearchExpand.ImageIndex = 0;
                    }
                    else
                    {
                        btnFavoritesExpand.ImageIndex = 0;
                        if (m_dPrevSplitterRatio >= 0)
                        {
                            splitContainer1.SplitterDistance = (int)(splitContainer1.Height * (m_dPrevSplitterRatio));
                        }
                        m_dPrevSplitterRatio = -1;
                        splitContainer1.IsSplitterFixed = false;
                    }
                    break;
            }

            // The collapsed panel's header gets plain control colours and the open one keeps
            // caption colours, so the user can tell which panel is folded.
            SearchPanelHeader.BackColor = splitContainer1.FixedPanel == FixedPanel.Panel1 ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.ActiveCaption;
            SearchPanelHeader.ForeColor = splitContainer1.FixedPanel == FixedPanel.Panel1 ? System.Drawing.SystemColors.ControlText : System.Drawing.SystemColors.ActiveCaptionText;
            FavoritesPanelHeader.BackColor = splitContainer1.FixedPanel == FixedPanel.Panel2 ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.ActiveCaption;
            FavoritesPanelHeader.ForeColor = splitContainer1.FixedPanel == FixedPanel.Panel2 ? System.Drawing.SystemColors.ControlText : System.Drawing.SystemColors.ActiveCaptionText;

        }

        /// <summary>
        /// Binds the control to the application and window it's buddied with. This also creates the connection point to the application object.
        /// </summary>
        /// <param name="pbApp">Application object</param>
        /// <param name="pbdockWindow">DockWindow object</param>
        public void BindControl(PBObjLib.Application pbApp, PBDockWindow pbdockWindow)
        {
            m_application = pbApp;
            m_dockWindow = pbdockWindow;

            // With a null application no subscription is made and no settings are loaded.
            if (m_application != null)
            {
                m_cpApplication = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_application, this, typeof(EApplication));
                try
                {
                    LoadSettings(); //needs to be called first

                    // Hooks the display that is already active when the control is bound; displays
                    // activated later arrive through EApplication.DisplayActivate.
                    Display aDisplay = m_application.ActiveDisplay;
                    if (aDisplay != null)
                    {
                        ActivateDisplay(aDisplay);
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Restores dock state, splitter layout, symbol type, search mask and the favorites rows.
        /// Nothing is read unless both the settings store and the dock window exist. Any exception
        /// backs up the settings and shows an error, leaving whatever was already applied in place.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                if ((m_appSettings != null) && (m_dockWindow != null))
                {

                    int iVal;

                    // The default "1" means the panel is visible on first use; a value that does
                    // not parse leaves the preference unchanged.
                    if ((int.TryParse(m_appSettings.GetSetting(DOCKED_VISIBLE, "1"), out iVal)))
                    {
                        // Any number other than 1 counts as hidden.
                        VisibilityPreference = ((iVal == 1) ? true : false);
                    }

                    // The dock window is shown only in edit mode, never in run mode.
                    if ((VisibilityPreference) && !(m_application.RunMode))
                    {
                        m_dockWindow.Visible = true;
                    }

                    if (int.TryParse(m_appSettings.GetSetting(DOCKED_PINNED, "1"), out iVal))
                    {
                        // An unpinned window is forced visible and the preference is updated to
                        // match, so it is saved as visible.
                        if (iVal != 1)
                        {
                            m_dockWindow.Visible = VisibilityPreference = true;
                        }
                        m_dockWindow.Pinned = ((iVal == 1) ? true : false);
                    }
                    
                    // TryParse sets the out value to 0 on failure, so the fallback must be
                    // assigned explicitly.
                    if ((!double.TryParse(m_appSettings.GetSetting(SPLITTER_RATIO, ".5"), out m_dSplitterRatio)))
                    {
                        m_dSplitterRatio = .5;
                    }

                    // Defaults of 0 mean both panels open.
                    if ((!int.TryParse(m_appSettings.GetSetting(SEARCH_IMAGE, "0"), out m_iPrevSearchImageIndex)))
                    {
                        m_iPrevSearchImageIndex = 0;
                    }
                    if ((!int.TryParse(m_appSettings.GetSetting(FAVS_IMAGE, "0"), out m_iPrevFavsImageIndex)))
                    {
                        m_iPrevFavsImageIndex = 0;
                    }

                    // Needs the ratio and image indices above; if the height is still 0,
                    // SizeChanged applies them later.
                    SetSplitterPos();

                    // The stored number is cast back to the enum; a value that matches none of the
                    // four handled types falls into the setter's default and selects Value.
                    if (int.TryParse(m_appSettings.GetSetting(DEFAULT_SYMBOL, ((int)pbSYMBOLTYPE.pbSYMBOLTYPE_VALUE).ToString()), out iVal))
                    {
                        this.SymbolType = (pbSYMBOLTYPE)iVal;
                    }

                    // The last mask is restored but not searched.
                    txtMask.Text = m_appSettings.GetSetting(SEARCH_MASK, "");

                    ArrayList alFavoritesList = m_appSettings.GetSettings(DATAGRID_FAVORITES);
                    if (alFavoritesList != null)
                    {
                        for (int i = 0; (i < alFavoritesList.Count); i++)
                        {
                            // Empty pieces are dropped; an entry yields its first two pieces, and
                            // a single piece becomes a row with an empty descriptor.
                            string[] sColumns = alFavoritesList[i].ToString().Split(OSIsoft.PB.Utilities.DragDrop.DELIM, StringSplitOptions.RemoveEmptyEntries);
                            if (sColumns.Length >= 2)
                                dataGridFavorites.Rows.Add(sColumns[0],sColumns[1]);
                            else if (sColumns.Length > 0)
                                dataGridFavorites.Rows.Add(sColumns[0],"");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //The resource file is corrupt or has malformed entries.  Just back it up, otherwise, its unrecoverable
                if (m_appSettings != null)
                {
                    // Keeps a copy of the unreadable settings before the error is shown.
                    m_appSettings.Backup();
                }
                SetError(string.Format(Properties.Resources.IDS_ERROR_LOADING_SETTINGS, ex.Message));
            }
        }

        /// <summary>
        /// Writes dock state, layout, symbol type, mask and favorites, then saves the store.
        /// Dock-related values are written only when a dock window is bound, but Save runs whenever
        /// the store exists. Errors are shown on the error icon rather than thrown.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                if (m_appSettings != null)
                {
                    if (m_dockWindow != null)
                    {
                        m_appSettings.SetSettingValue("", DOCKED_POSITION, ((int)m_dockWindow.Position).ToString());
                        m_appSettings.SetSettingValue("", DOCKED_WIDTH, m_dockWindow.Width.ToString());
                        m_appSettings.SetSettingValue("", DOCKED_HEIGHT, m_dockWindow.Height.ToString());
                        m_appSettings.SetSettingValue("", DOCKED_VISIBLE, (this.VisibilityPreference ? "1" : "0"));
                        m_appSettings.SetSettingValue("", DOCKED_PINNED, m_dockWindow.Pinned ? "1" : "0");
                        m_appSettings.SetSettingValue("", DEFAULT_SYMBOL, ((int)this.SymbolType).ToString());
                        m_appSettings.SetSettingValue("", SEARCH_MASK, txtMask.Text);

                        double dSplitterRatio = .5;
                        // A height below 1 would make the division below give infinity or NaN, so
                        // the default of .5 is kept.
                        if (splitContainer1.Height < 1)
                        {
                            dSplitterRatio = .5;
                        }
                        else
                        {
                            // Example: distance 150 in a 300 pixel container stores 0.5.
                            dSplitterRatio = (double)(splitContainer1.SplitterDistance) / (double)splitContainer1.Height;
                        }
                        // While a panel is collapsed the current distance only reflects the
                        // header, so the ratio from before the collapse is saved; the saved image
                        // index then lets SetSplitterPos collapse it again on the next load.
                        if (m_dPrevSplitterRatio >= 0)
                        {
                            m_appSettings.SetSettingValue("", SPLITTER_RATIO, m_dPrevSplitterRatio.ToString());
                        }
                        else
                        {
                            m_appSettings.SetSettingValue("", SPLITTER_RATIO, dSplitterRatio.ToString());
                        }
                        m_appSettings.SetSettingValue("", SEARCH_IMAGE, btnSearchExpand.ImageIndex.ToString());
                        m_appSettings.SetSettingValue("", FAVS_IMAGE, btnFavoritesExpand.ImageIndex.ToString());

                        // The whole tree is dropped and rebuilt so deleted rows do not survive;
                        // the order of the grid rows becomes the stored order.
                        m_appSettings.DeleteSettingsTree(DATAGRID_FAVORITES);
                        foreach (DataGridViewRow dgvr in dataGridFavorites.Rows)
                        {
                            // Rows without a source value, such as an empty new row, are not
                            // stored.
                            if (dgvr.Cells[0].Value != null)
                            {
                                if (dgvr.Cells[1].Value != null)
                                {
                                    m_appSettings.SetSettingValue(DATAGRID_FAVORITES, "",
                                    dgvr.Cells[0].Value.ToString() + OSIsoft.PB.Utilities.DragDrop.DELIM_TAB[0] +
                                    dgvr.Cells[1].Value.ToString());
                                }
                                else
                                {
                                    // A row without a descriptor is stored as its source followed
                                    // by the delimiter; LoadSettings drops the empty piece and
                                    // loads it with an empty descriptor.
                                    m_appSettings.SetSettingValue(DATAGRID_FAVORITES, "",
                                    dgvr.Cells[0].Value.ToString() + OSIsoft.PB.Utilities.DragDrop.DELIM_TAB[0] ?? "");
                                }
                            }
                        }
                    }
                    m_appSettings.Save();
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }
        
        /// <summary>
        /// Switches the subscription to a new display; a null display leaves the current one in
        /// place. The old display goes through DeactivateDisplay first, so its subscription is
        /// disposed and a collection runs before the new one is hooked.
        /// </summary>
        private void ActivateDisplay(Display aDisplay)
        {
            if (aDisplay != null)
            {
                if (m_display != null)
                {
                    DeactivateDisplay(m_display);
                }
                m_display = aDisplay;
                if (m_cpDisplay != null)
                {
                    m_cpDisplay.Dispose();
                    m_cpDisplay = null;
                }
                // From here on, drops on this display reach EDisplay.OnOleDrop.
                m_cpDisplay = new OSIsoft.PB.Utilities.Events.ConnectionPoint(m_display, this, typeof(EDisplay));
            }
        }

        /// <summary>
        /// Drops the current display and its subscription whatever display is passed in.
        /// </summary>
        private void DeactivateDisplay(Display aDisplay)
        {
            try
            {
                if (m_cpDisplay != null)
                {
                    m_cpDisplay.Dispose();
                    m_cpDisplay = null;
                }
                m_display = null;
                
                // Every time we link to the PI Data Dialog, we are run in a separate thread.
                // This thread builds up plot interim data value objects which are referenced in a given display's symbols (trends and barcharts).
                // When the user removes references from a symbols to these interim data value object, the symbols release the references.
                // However, the interim data value objects (and the thread that builds them up), do not disappear until sometime later.
                // The .NET garbage collector needs to be triggered to make this happen or memory consumption balloons during the user's session over time.
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// Symbol type used when data is dropped onto a display, read from whichever menu item is
        /// checked. The getter tests trend, bar, value and XY plot in that order and returns Value
        /// if none is checked. The setter goes through the click handlers, so the check marks,
        /// fonts and toolbar image change together and any status message is cleared.
        /// </summary>
        private pbSYMBOLTYPE SymbolType
        {
            get
            {
                if (trendToolStripMenuItem.Checked)
                {
                    return pbSYMBOLTYPE.pbSYMBOLTYPE_TREND;
                }
                else if (barToolStripMenuItem.Checked)
                {
                    return pbSYMBOLTYPE.pbSYMBOLTYPE_BARCHART;
                }
                else if (valueToolStripMenuItem.Checked)
                {
                    return pbSYMBOLTYPE.pbSYMBOLTYPE_VALUE;
                }
                else if (xYPlotToolStripMenuItem.Checked)
                {
                    return pbSYMBOLTYPE.pbSYMBOLTYPE_XYPLOT;
                }
                else
                {
                    return pbSYMBOLTYPE.pbSYMBOLTYPE_VALUE;
                }
            }
            set
            {
                switch (value)
                {
                    case pbSYMBOLTYPE.pbSYMBOLTYPE_TREND:
                        trendToolStripMenuItem_Click(null, null);
                        break;
                    case pbSYMBOLTYPE.pbSYMBOLTYPE_BARCHART:
                        barToolStripMenuItem_Click(null, null);
                        break;
                    case pbSYMBOLTYPE.pbSYMBOLTYPE_XYPLOT:
                        xYPlotToolStripMenuItem_Click(null, null);
                        break;
                    case pbSYMBOLTYPE.pbSYMBOLTYPE_VALUE:
                        valueToolStripMenuItem_Click(null, null);
                        break;
                    default:
                        valueToolStripMenuItem_Click(null, null);
                        break;
                }
            }
        }

        
        #endregion

        #region Events & Eventhandlers

        /// <summary>
        /// Columns fill the grid width from load on, so both columns stretch as the dock window is
        /// resized.
        /// </summary>
        private void DFControl_Load(object sender, EventArgs e)
        {
            dataGridFavorites.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridSearch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
        
        /// <summary>
        /// Each symbol handler checks its own item and unchecks the other three, keeping exactly
        /// one checked for SymbolType, and shows its icon on the drop-down button. The SymbolType
        /// setter calls these with null arguments, which they never read.
        /// </summary>
        private void barToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearError();
            toolStripDropDownButtonSymbol.Image = Properties.Resources.BAR32;
            barToolStripMenuItem.Checked = true;
            barToolStripMenuItem.Font = m_FontBold;
            trendToolStripMenuItem.Checked = false;
            trendToolStripMenuItem.Font = m_FontNormal;
            xYPlotToolStripMenuItem.Checked = false;
            xYPlotToolStripMenuItem.Font = m_FontNormal;
            valueToolStripMenuItem.Checked = false;
            valueToolStripMenuItem.Font = m_FontNormal;
        }

        private void trendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearError();
            toolStripDropDownButtonSymbol.Image = Properties.Resources.TREND32;
            barToolStripMenuItem.Checked = false;
            barToolStripMenuItem.Font = m_FontNormal;
            trendToolStripMenuItem.Checked = true;
            trendToolStripMenuItem.Font = m_FontBold;
            xYPlotToolStripMenuItem.Checked = false;
            xYPlotToolStripMenuItem.Font = m_FontNormal;
            valueToolStripMenuItem.Checked = false;
            valueToolStripMenuItem.Font = m_FontNormal;
        }

        private void valueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearError();
            toolStripDropDownButtonSymbol.Image = Properties.Resources.VALUE32;
            barToolStripMenuItem.Checked = false;
            barToolStripMenuItem.Font = m_FontNormal;
            trendToolStripMenuItem.Checked = false;
            trendToolStripMenuItem.Font = m_FontNormal;
            xYPlotToolStripMenuItem.Checked = false;
            xYPlotToolStripMenuItem.Font = m_FontNormal;
            valueToolStripMenuItem.Checked = true;
            valueToolStripMenuItem.Font = m_FontBold;
        }

        private void xYPlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearError();
            toolStripDropDownButtonSymbol.Image = Properties.Resources.xyplot32;
            barToolStripMenuItem.Checked = false;
            barToolStripMenuItem.Font = m_FontNormal;
            trendToolStripMenuItem.Checked = false;
            trendToolStripMenuItem.Font = m_FontNormal;
            xYPlotToolStripMenuItem.Checked = true;
            xYPlotToolStripMenuItem.Font = m_FontBold;
            valueToolStripMenuItem.Checked = false;
            valueToolStripMenuItem.Font = m_FontNormal;
        }

        /// <summary>
        /// Both expand buttons only toggle their own panel; TogglePanel keeps the other button
        /// consistent.
        /// </summary>
        private void btnFavoritesExpand_Click(object sender, EventArgs e)
        {
            TogglePanel(GridOrigin.Favorites);
        }

        private void btnSearchExpand_Click(object sender, EventArgs e)
        {
            TogglePanel(GridOrigin.Search);
        }

        #region Search Panel Events & Eventhandlers
        
        /// <summary>
        /// The Go button and Enter in the mask box run the same search.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            SearchTags();
        }
        
        private void txtMask_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchTags();
            }
        }
        
        


        /// <summary>
        /// Lists the points of every server whose tag matches the mask; a server that is not
        /// connected is logged in first, as a drop on a display does.
        /// </summary>
        private void SearchTags()
        {
            try
            {
                // The old results are cleared before querying, so a search that finds nothing
                // leaves the grid empty.
                ClearError();
                Cursor = Cursors.WaitCursor;
                dataGridSearch.Rows.Clear();
                bool bServerFound = false;
                // Every server known to the SDK is queried, and results from all connected servers
                // are added to the same grid.
                foreach (Server server in m_pisdk.Servers)
                {
                    Server aServer = server;
                    if (!aServer.Connected)
                    {
                        try
                        {
                            // A failed login is ignored; the server stays unconnected and the
                            // check below skips it.
                            SDK.DefaultLogin(ref m_application, ref aServer);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (aServer.Connected)
                    {
                        bServerFound = true;
                        // The mask is placed in single quotes in the query; example: mask "sin*"
                        // gives the query tag = 'sin*'.
                        AddSearchRows(aServer.GetPoints("tag = '" + txtMask.Text + "'"));
                    }
                }
                // A warning is shown only when no server could be connected; finding no points on
                // connected servers shows nothing.
                if (!bServerFound)
                {
                    SetWarning(Properties.Resources.IDS_ERROR_NOSERVER);
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
            finally
            {
                // Runs even after an exception, so the wait cursor never stays on.
                Cursor = Cursors.Default;
            }
        }

        private void btnTagSearch_Click(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                if (m_dlgTagSearch == null)
                {
                    SetError(Properties.Resources.IDS_ERROR_TAGSEARCHDLG_MISSING);
                    return;
                }
                // Cancel returns no points and leaves the results as they were.
                PointList points = m_dlgTagSearch.Show();
                // Only a non-empty selection replaces the current results.
                if (points.Count > 0)
                {
                    dataGridSearch.Rows.Clear();
                    AddSearchRows(points);
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        /// <summary>
        /// A point of the default server is listed by its tag, any other by its full path, the
        /// forms a drop on a display reads.
        /// </summary>
        private void AddSearchRows(PointList points)
        {
            foreach (PIPoint point in points)
            {
                // Example: a point on the default server shows only its name, while the same tag
                // on another server shows its full path including the server name.
                string sSource = (point.Server.Name == m_pisdk.Servers.DefaultServer.Name) ? point.Name : point.PathName;
                // The second column gets the point's descriptor attribute.
                dataGridSearch.Rows.Add(sSource, point.PointAttributes["descriptor"].Value);
            }
        }
        #endregion

        #region Toolstrip1 events & eventhandlers
        
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                    // Shows the add-in's help from the help file set in the constructor; any
                    // failure is shown on the error icon.
                    OSIsoft.PB.Utilities.Help.ShowHelp(this, helpProvider1, true, false, false);
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
        }

        #endregion

        #region DataGridFavorites Drag & Drop, Import & Export Eventhandlers

        /// <summary>
        /// Appends rows from a text file to the favorites without removing existing ones. Each line
        /// is split into at most two pieces, so further delimiters stay inside the descriptor;
        /// empty pieces are dropped, so a line with one piece gives a row with only a source.
        /// Example: "TagA", delimiter, "Flow in" loads as TagA and "Flow in".
        /// </summary>
        private void importFavoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                if (openFavoritesDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;

                    StreamReader sr = new StreamReader(openFavoritesDialog.OpenFile());
                    if (sr != null)
                    {
                    
                        while (sr.EndOfStream != true)
                        {
                            String[] sSource = sr.ReadLine().Split(OSIsoft.PB.Utilities.DragDrop.DELIM, 2, StringSplitOptions.RemoveEmptyEntries);
                            if ((sSource != null) && (sSource.Length > 0))
                            {
                                // The string array is passed as the row's cell values, one piece
                                // per cell.
                                dataGridFavorites.Rows.Add(sSource);
                            }
                        }
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        
        //Context Menu Favorite Grid Export Menu Item
        private void exportFavoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes one line per favorites row, its cells joined by the first tab delimiter.
            // Delimiter characters inside a value are replaced by spaces so a value cannot split
            // into extra columns when imported again. Example: a row TagA and "Flow in" becomes
            // TagA, a tab, "Flow in" and a newline.
            try
            {
                ClearError();
                if (saveFavoritesDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    
                    StreamWriter sw = new StreamWriter(saveFavoritesDialog.OpenFile());
                    if (sw != null)
                    {
                        //-1 is to omit the Placeholder NewRow and toss it away.
                        for (int rows = 0; rows < dataGridFavorites.Rows.Count - 1; rows++)
                        {
                            DataGridViewRow dgvr = dataGridFavorites.Rows[rows];
                            for (int cell = 0; cell < dgvr.Cells.Count; cell++)
                            {
                                // An empty cell writes nothing, but the delimiter after it still
                                // keeps the column position.
                                if ((dgvr.Cells[cell] != null) && (dgvr.Cells[cell].Value != null))
                                {
                                sw.Write(dgvr.Cells[cell].Value.ToString().Replace(OSIsoft.PB.Utilities.DragDrop.DELIM_TAB[0],' '));
                                }
                                if (cell < (dgvr.Cells.Count - 1))
                                {
                                    sw.Write(OSIsoft.PB.Utilities.DragDrop.DELIM_TAB[0]);
                                }
                                else
                                {
                                    sw.Write(Environment.NewLine);
                                }
                            }
                        }
                    }
                    // Closing flushes the written text to the file.
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (Exception ex)
            {
                SetError(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        
        #endregion
  
        #region Context Menu Eventhandlers
        
        private void SearchGridMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no selected rows Add is greyed out and Delete is hidden.
            this.addToolStripMenuItem.Enabled = (dataGridSearch.SelectedRows.Count > 0);
            this.deleteSearchToolStripMenuItem.Visible = (dataGridSearch.SelectedRows.Count > 0);
        }

        private void ImportExportMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export is offered only when there is at least one real row.
            if (dataGridFavorites.RowCount > 1) //1 because theres a placeholder row
            {
                exportFavoritesToolStripMenuItem.Enabled = true;
            }
            else
            {

                exportFavoritesToolStripMenuItem.Enabled = false;
            }
            // Delete appears only when rows are selected.
            deleteFavToolStripMenuItem.Visible = (dataGridFavorites.SelectedRows.Count > 0);
        }

        #endregion

        #region Misc. Event Handlers

        /// <summary>
        /// Lets the stored ratio be applied once the container first gets a real height.
        /// </summary>
        private void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            SetSplitterPos();
        }

        private void toolStripDropDownButtonSymbol_DropDownClosed(object sender, EventArgs e)
        {
            // Returns focus to the mask box after a symbol type is picked, so typing can continue.
            txtMask.Focus();
        }

        #endregion

        #region Search Results context menu items click behaviors

        //Context Menu Add Item
        private void aToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the selected search rows into favorites, walking the selection from the last
            // index to the first. Missing values become empty strings, and rows already in
            // favorites are not checked, so the same tag can be added twice. An exception stops
            // the copy and is shown on the error icon.
            if (dataGridSearch.SelectedRows.Count > 0)
            {
                try
                {
                    for (int i = dataGridSearch.SelectedRows.Count - 1; i >= 0; i--)
                    {
                        string tagSource = (dataGridSearch.SelectedRows[i].Cells[0].Value != null) ?
                            dataGridSearch.SelectedRows[i].Cells[0].Value.ToString() : "";
                        string tagDescriptor = (dataGridSearch.SelectedRows[i].Cells[1].Value != null) ?
                            dataGridSearch.SelectedRows[i].Cells[1].Value.ToString() : "";
                        
                        dataGridFavorites.Rows.Add(tagSource, tagDescriptor);
                    }
                }
                catch (Exception ex)
                {
                    this.SetError(ex.Message);
                }
            }
        }
        #endregion

        #region Favorite Grid context menu items events and eventhandlers
        
        /// <summary>
        /// Removes the selected favorites rows through the grid's own DeleteSelection.
        /// </summary>
        private void deleteFavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridFavorites.DeleteSelection();
        }

        #endregion

        #region Search Results context menu items events and eventhandlers
        
        /// <summary>
        /// Removes the selected search rows through the grid's own DeleteSelection.
        /// </summary>
        private void deleteSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridSearch.DeleteSelection();
        }

        #endregion


        #region PBObjLib.EApplication Members

        /// <summary>
        /// Of the application events only DisplayActivate and DisplayDeactivate do any work; the
        /// rest are empty because the interface requires every member.
        /// </summary>
        void EApplication.AfterModeChange(bool bRunMode)
        {
        }

        void EApplication.BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        void EApplication.BeforeConvert(ConvertOption pOption, Display aDisplay)
        {
        }

        void EApplication.BeforeModeChange(ref bool bCancel)
        {
        }

        void EApplication.BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
        {
        }

        void EApplication.ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }

        /// <summary>
        /// Moves the drop subscription to the newly active display.
        /// </summary>
        void EApplication.DisplayActivate(Display aDisplay)
        {
            ActivateDisplay(aDisplay);
        }

        /// <summary>
        /// Drops the subscription when the application reports a display going inactive.
        /// </summary>
        void EApplication.DisplayDeactivate(Display aDisplay)
        {
            DeactivateDisplay(aDisplay);
        }

        void EApplication.NewDisplay(Display aNewDisplay)
        {
        }

        void EApplication.NewProcbook(ProcBook aNewProcbook)
        {
        }

        void EApplication.OnIdle()
        {
        }

        void EApplication.OpenDisplay(Display aDisplay)
        {
        }

        void EApplication.OpenProcbook(ProcBook aProcbook)
        {
        }

        void EApplication.ProcbookActivate(ProcBook aProcbook)
        {
        }

        void EApplication.ProcbookDeactivate(ProcBook aProcbook)
        {
        }

        void EApplication.TabWindowToolTipText(ref string ToolTip, PBTabWindow TabWindow, int TabIndex)
        {
        }

        #endregion

        #region PBObjLib.EDisplay Members

        /// <summary>
        /// Of the display events only OnOleDrop does any work; the others are empty members
        /// required by the interface.
        /// </summary>
        void EDisplay.Activate()
        {
        }

        void EDisplay.AfterAttachmentAdded(Attachments pAttachments, Attachment pAttachment)
        {
        }

        void EDisplay.AfterAttachmentDeleted(Attachments pAttachments, Attachment pAttachment)
        {
        }

        void EDisplay.AfterConnectionBroken(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint)
        {
        }

        void EDisplay.AfterConnectionMade(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint)
        {
        }

        void EDisplay.AfterConnectionPointAdded(ConnectionPoint pConnectionPoint)
        {
        }

        void EDisplay.AfterConnectionPointDeleted(Symbol pSymbol, string Name)
        {
        }

        void EDisplay.AfterConnectionPointNameChanged(ConnectionPoint pConnPt, string NewName)
        {
        }

        void EDisplay.AfterDirectionChange(IDualConnector pConnector, pbFlowDirection OldConnectionDirection)
        {
        }

        void EDisplay.AfterSave()
        {
        }

        void EDisplay.AfterSymbolAdded(Symbol pSymbol)
        {
        }

        void EDisplay.AfterSymbolAttached(Symbol pSymbol, Symbol pSymbolAttached)
        {
        }

        void EDisplay.AfterSymbolDetached(Symbol pSymbol, Symbol pSymbolDetached)
        {
        }

        void EDisplay.BeforeAttachmentAdded(Attachments pAttachments, Attachment pAttachment, ref bool Cancel)
        {
        }

        void EDisplay.BeforeAttachmentDeleted(Attachments pAttachments, Attachment pAttachment, ref bool Cancel)
        {
        }

        void EDisplay.BeforeClose(ref bool bCancelDefault)
        {
        }

        void EDisplay.BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
        }

        void EDisplay.BeforeConnectionBroken(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint, ref bool Cancel)
        {
        }

        void EDisplay.BeforeConnectionMade(IDualConnector pConnector, bool bIsFrom, ConnectionPoint pConnectionPoint, ref bool Cancel)
        {
        }

        void EDisplay.BeforeConnectionPointAdded(Symbol pSymbol, string Name, double WidthRatio, double HeightRatio, ref pbConnPtAddAction Action, IDualConnector pConnector, bool bIsFrom, ref ConnectionPoint pOverrideConnectionPoint)
        {
        }

        void EDisplay.BeforeConnectionPointDeleted(ConnectionPoint pConnectionPoint, ref pbConnPtDeleteAction Action)
        {
        }

        void EDisplay.BeforeConnectionPointNameChanged(ConnectionPoint pConnPt, string NewName, ref pbConnPtRenameAction Action)
        {
        }

        void EDisplay.BeforeDirectionChange(IDualConnector pConnector, pbFlowDirection ConnectionDirection, ref bool Cancel)
        {
        }

        void EDisplay.BeforeDoubleClick(ref bool bCancelDefault, int lvarX, int lvarY)
        {
        }

        void EDisplay.BeforePrint(ref bool bCancel)
        {
        }

        void EDisplay.BeforeRightClick(ref bool bCancelDefault, int lvarX, int lvarY)
        {
        }

        void EDisplay.BeforeSave(bool bSaveAsUi, ref bool bCancel)
        {
        }

        void EDisplay.BeforeSymbolAdded(Symbol pSymbol, ref bool CancelDefault)
        {
        }

        void EDisplay.BeforeSymbolAttached(Symbol pSymbol, Symbol pSymbolToAttach, ref bool bCancel)
        {
        }

        void EDisplay.BeforeSymbolDelete(Symbol pSymbol, ref bool CancelDefault)
        {
        }

        void EDisplay.BeforeSymbolDetached(Symbol pSymbol, Symbol pSymbolToDetach, ref bool bCancel)
        {
        }

        void EDisplay.Click(int lvarX, int lvarY)
        {
        }

        void EDisplay.ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
        }

        void EDisplay.ConnectionPointCursor(ConnectionPoint pConnectionPoint, bool bIsFrom, ref int hCursor)
        {
        }

        void EDisplay.ConnectionPointToolTipText(ref string ToolTip, ConnectionPoint pConnectionPoint)
        {
        }

        void EDisplay.DataUpdate()
        {
        }

        void EDisplay.Deactivate()
        {
        }

        /// <summary>
        /// Turns text dropped onto the active display into symbols of the current SymbolType at the
        /// drop point. Drops without Unicode text are left to the host. Redraw is suspended and a
        /// wait cursor shown during the work; both are restored in the finally block even when
        /// creating the symbols fails.
        /// </summary>
        void EDisplay.OnOleDrop(PBDataObject pData, int DropEffect, int lvarX, int lvarY, ref bool CancelDefault)
        {
            // A drop that arrives after the control is disposed is ignored.
            if (!this.IsDisposed)
            {
                bool bInitialDrawState = m_application.Redraw;
                Cursor cInitialCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                bool bIsPIData = false;
                try
                {
                    if (pData.GetFormat(CF_UNICODETEXT))
                    {
                        this.ClearError();
                        m_application.Redraw = false; //suspends redraw
                        bIsPIData = true;

                        int iDragAlarmTableLocation = -1;
                        string  sTarget = (string)pData.GetData(CF_UNICODETEXT);
                        OSIsoft.PB.Utilities.DragDrop.DropInfo dropinfo = default(OSIsoft.PB.Utilities.DragDrop.DropInfo);
                        if (m_display != null)
                        {
                            // The parser creates the symbols and reports whether the text was PI
                            // data, which grid it came from and any problem it met.
                            bIsPIData = OSIsoft.PB.Utilities.DragDrop.ParseStringAndCreateSymbol(m_pisdk,m_display,SymbolType,ref sTarget, lvarX, lvarY, out iDragAlarmTableLocation, out dropinfo);
                        }
                        if (bIsPIData)
                        {
                            // Setting CancelDefault stops the host from also running its own drop
                            // handling on the same data.
                            CancelDefault = bIsPIData;
                        }
                        // Only these three outcomes show a message; any other value leaves the
                        // cleared status as it is.
                        switch (dropinfo)
                        {
                            case OSIsoft.PB.Utilities.DragDrop.DropInfo.WARNING1:
                                SetInfo(Properties.Resources.IDS_INFO_CONVERTBAR);
                                break;
                            case OSIsoft.PB.Utilities.DragDrop.DropInfo.ERROR1:
                                SetError(Properties.Resources.IDS_ERROR_CREATING_SYMBOLS);
                                break;
                            case OSIsoft.PB.Utilities.DragDrop.DropInfo.ERROR3:
                                SetError(Properties.Resources.IDS_ERROR_ADDING_TRACE);
                                break;
                        }
                       
                        //Deselects only the gridview that is being dragged from.
                        if (CancelDefault)
                        {
                            // A location of -1 means the text did not come from either grid, so no
                            // selection is cleared.
                            if (iDragAlarmTableLocation >= 0)
                            {
                                switch (iDragAlarmTableLocation)
                                {
                                    case (int)GridOrigin.Search:
                                        dataGridSearch.ClearSelection();
                                        break;
                                    case (int)GridOrigin.Favorites:
                                        dataGridFavorites.ClearSelection();
                                        break;
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    SetError(ex.Message);
                }
                finally
                {
                    // Restores the redraw state saved on entry rather than forcing it on, so a
                    // caller that had redraw off keeps it off.
                    m_application.Redraw = bInitialDrawState;
                    Cursor.Current = cInitialCursor;
                }
            }
        }

        void EDisplay.Open()
        {
        }

        void EDisplay.Scroll(int lLeft, int lTop, int lWidth, int lHeight, int lDeltaX, int lDeltaY)
        {
        }

        void EDisplay.SelectionChange()
        {
        }

        void EDisplay.Size(int lWidth, int lHeight, int lDeltaX, int lDeltaY)
        {
        }

        void EDisplay.Terminate()
        {
        }

        void EDisplay.ToolTipText(ref string ToolTip, ref Symbol ttsym)
        {
        }

        void EApplication.TerminateDisplay(Display aDisplay)
        {
        }

        void EDisplay.TimeRangeChange(string StartTime, string EndTime)
        {
        }

        void EDisplay.TimeRangeChangeUTC(double StartTime, double EndTime)
        {
        }


        #endregion

        /// <summary>
        /// Whether the dock window should be shown; LoadSettings reads it from DOCKED_VISIBLE and
        /// SaveSettings writes it back as "1" or "0".
        /// </summary>
        public bool VisibilityPreference
        {
            get
            {
                return m_bVisible;
            }
            set
            {
                m_bVisible = value;
            }
        }
        
        #endregion


    }
}
