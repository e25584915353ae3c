/*
 * Builds and runs a docked add-in panel that shows details for the selected display symbol:
 * archive values in a pooled archive editor, plus statistics and SQC grids. The constructor
 * borrows the editor from piArchiveEditorPool, loads images and strings from the resource manager,
 * and reads registry and INI settings. It also creates the SDK and time formatter objects, starts
 * a periodic GC timer, resets the panel with Clear(true), and registers an instance-specific
 * native message whose handler re-reads the event-weighted setting. BindControl must run after
 * construction to attach to the host, and Dispose saves layout, releases event hooks and controls,
 * and returns the editor to the pool. TooManyPoints counts the current symbol's data against
 * m_iMaxPts to decide whether the panel should be blocked.
 */
using System;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using PISDK;
using PITimeServer;
using PBObjLib;
using PBSymLib;
using XYPlot;
using SQCSymbol;
using PISDKCommon;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.AddInCom;
using OSIsoft.PB.Utilities.Events;
using OSIsoft.PB.Utilities.DockWindowSupport;


namespace PB.Details.Composite
{
    /// <summary>
    /// AddIn: Details Add-in written in C# with a Windows Form HMI
    /// </summary>
    [Guid("2462FA45-D626-4B0F-9E3C-A8D0F3D6026C")]
    [ProgId("PB.Details.Composite")]
    public partial class DetailsComposite : AddInDockWindowControl, EDisplay, EApplication
    {
        #region "Windows Form Designer generated code"

        /// <summary>
        /// Per-user registry key: the constructor reads "SplitterTop" and "MaxPoints" from it, and
        /// Dispose writes "SplitterTop" back; CreateSubKey creates it if it does not exist yet.
        /// </summary>
        const string HKCU_ADDIN_KEY = @"SOFTWARE\PISystem\PI - ProcessBook\DetailsAddin";

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern uint RegisterWindowMessage(string lpString);

        /// <summary>
        /// Win32 INI reader: copies the value of lpKeyName in lpApplicationName from lpFileName
        /// into lpReturnedString, at most nSize characters, or lpDefault when the key is absent.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        private const string PIPC_INI = @"pipc.ini";
        private const string INI_SECTION_PIPC = @"PIPC";
        private const string INI_KEY_PIHOME = @"PIHOME";

        private const string PROCBOOK_INI = @"Procbook.ini";
        /// <summary>
        /// Section, key and fallback for the default trend start time; the constructor passes
        /// DEFAULT_START_TIME as the default so m_default_start_time is never left unset when the
        /// INI has no entry.
        /// </summary>
        private const string INI_SECTION_TREND_DEFINITION = @"Trend Definition";
        private const string INI_KEY_START_TIME = @"Start Time";
        private const string DEFAULT_START_TIME = @"*-8 Hour";
        private const int ROUND_DIGITS = 5;

        private bool bComposite;
        /// <summary>
        /// Selects the calculation basis for the count summary in TooManyPoints (event-weighted
        /// when true, time-weighted when false); reloaded from INI at construction and by
        /// RefreshStatisticsHandler.
        /// </summary>
        private bool bEventWeighted = true;
        private string m_default_start_time = DEFAULT_START_TIME;

        /// <summary>
        /// Not created with new: the constructor takes it from piArchiveEditorPool and Dispose
        /// hands it back with Free, so DisposeComponents removes it from panelCenter to keep it
        /// from being disposed with the panel.
        /// </summary>
        private OSIsoft.PISDK.Controls.PIArchiveEditor piArchiveEditor1;
        private string m_datasource = "";


        #endregion

        #region "Composite variables"

        /// <summary>
        /// INI section and key for the event-weighted flag; a value of "1" (also the default) means
        /// event-weighted, anything else time-weighted.
        /// </summary>
        private const string INI_SECTION_STATISTICSTOOLTIP = @"StatisticsToolTip";
        private const string INI_KEY_EVENTWEIGHTED = @"EventWeighted";
        /// <summary>
        /// INI section and key for the UTF-8 BOM flag; the stored value must parse as an integer,
        /// nonzero meaning true.
        /// </summary>
        private const string IDS_INI_SEC_STARTUP = @"Startup";
        private const string IDS_INI_UTF8_BOM = @"UTF-8_BOM";

        // AddIns Adaptee class used to hook the add-in for PB display change events (i.e. refresh or select all)
        private AddInsAdaptee _AddInsAdaptee = null;
        /// <summary>
        /// Random suffix added to the native message name so each instance registers its own
        /// message; Dispose must build the same name from it to remove the handler.
        /// </summary>
        private int _AddInsAdapteeID = 0;

        // printing
        private System.Windows.Forms.DataGridView printGrid;
        private System.Drawing.Font printFont;
        private bool bRefresh;

        // members returned from ProcessTag

        private AF2Dataset m_AF2Dataset;
        private TagTool m_tagTool;
        private TagDetails m_tagDetails;
        private TagCollection m_tags;
        /// <summary>
        /// Symbol reprocessed when the weighting setting changes; Clear(true) drops it,
        /// Clear(false) keeps it.
        /// </summary>
        private Symbol m_SelectedSymbol = null;

        private System.Resources.ResourceManager resources;

        private Display m_display;
        /// <summary>
        /// Symbol whose type, time range and traces TooManyPoints inspects; when null the point
        /// count stays zero and the panel is never blocked.
        /// </summary>
        private Symbol m_symbol;

        /// <summary>
        /// Starts at 150 and is replaced by the registry "SplitterTop" value, which Dispose stores
        /// as the distance from the bottom of the split container.
        /// </summary>
        private int m_splitterDist;
        private bool preferVisible;
        private bool m_bEnabled = false;
        private bool m_bAllowAnnotations = false;
        private bool m_bBOM = false;
        /// <summary>
        /// Quality icons loaded from resources; m_icoB is the placeholder image that SetResources
        /// assigns to the three icon columns, so it must be loaded before SetResources runs.
        /// </summary>
        private System.Drawing.Image m_icoQ;
        private System.Drawing.Image m_icoS;
        private System.Drawing.Image m_icoA;
        private System.Drawing.Image m_icoB;
        private bool m_bShowAll;
        private int m_comboDataSourceIndex;
        private int m_comboDataSourceSelectedIndex;
        private string m_comboDataSourceSelectedItem = string.Empty;
        private bool m_DataActive = false;
        private bool m_bDataRetrieved;

        // PI SDK Objects

        private PISDK.IPISDK2 m_pisdk = null;
        private PITimeFormatClass m_timeFormater = null;
        /// <summary>
        /// Label used for the default option, set to the localized raw data string during
        /// construction.
        /// </summary>
        private string m_strDefaultOption = null;

        // SQC Vars
        private Hashtable m_sqcControlLimitSelection = new Hashtable();
        /// <summary>
        /// English defaults; SetResources overwrites each entry with a localized string, so the
        /// slot order of m_sqcAlarmTypes must stay matched to the resource names assigned there.
        /// </summary>
        private string m_sqcNoAlarm = "No Alarm";
        private string[] m_sqcAlarmTypes = { "Outside 3 Sigma", "Outside 2 Sigma", "Outside 1 Sigma", "1 Side of Center", "Within 1 Sigma", "Outside +/- Sigma", "Trend Up or Down" };
        private int m_zeroCollCount = 100;
        /// <summary>
        /// Point limit for TooManyPoints, default 3500 or the registry "MaxPoints" value; a count
        /// equal to the limit already counts as too many.
        /// </summary>
        private long m_iMaxPts;

        // Contexts used to send data to datalinks
        private Hashtable m_Contexts = new Hashtable();
        private Hashtable m_ContextsDataUpdates = new Hashtable();

        #region displayevents
        OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpDisplay;
        #endregion

        #region applicationevents
        /// <summary>
        /// Tag details signed up for host application events, which arrive through m_cpApplication.
        /// </summary>
        private List<TagDetails> m_SignUps = new List<TagDetails>();
        OSIsoft.PB.Utilities.Events.ConnectionPoint m_cpApplication;
        #endregion

        /// <summary>
        /// 10 * 60 * 1000 = 600000 ms, so CallGC runs every ten minutes after a first call as soon
        /// as the timer is created.
        /// </summary>
        const int kGCInterval = (10 * 60 * 1000);
        private System.Threading.Timer mGCTimer;

        /// <summary>
        /// A 20 seconds timer is used for data retreival in order to ensure that the
        /// addin can request and retrieve data from PB in the single threaded mode
        /// without getting any WM_QUEUESYNC that could cause deadlock
        /// </summary>
        private System.Windows.Forms.Timer tmrDataRetrieval;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panelBackGround;
        private System.Windows.Forms.ErrorProvider errNotSupported;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelError;
        private OSIsoft.PISDK.Controls.PIAnnotationEditor piAnnotationEditor1;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.DataGridView gridStatistics;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatStatistic;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatTimestamp;
        private System.Windows.Forms.DataGridView gridSqcStatistics;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcStatStatistic;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcStatvalue;
        private System.Windows.Forms.DataGridView gridSqcPlotData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcPlotDataTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcPlotDataValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcPlotDataUSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcPlotDataUCL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcPlotDataCL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcPlotDataLCL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcPlotDataLSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcPlotDataAlarm;
        private System.Windows.Forms.DataGridView gridSqcControlLimits;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcControlLimitsCC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcControlLimitsValue;
        private System.Windows.Forms.DataGridView gridSQCControlLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcControlLimitTimestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSqcControlLimitValue;
        private System.Windows.Forms.DataGridView gridShowAll;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShowAll1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShowAll2;
        private System.Windows.Forms.DataGridViewImageColumn colShowAll3;
        private System.Windows.Forms.DataGridViewImageColumn colShowAll5;
        private System.Windows.Forms.DataGridViewImageColumn colShowAll4;
        private System.Windows.Forms.ToolStrip toolsTop;
        private System.Windows.Forms.ToolStripLabel labelDataSource;
        private System.Windows.Forms.ToolStripLabel labelOption;
        private System.Windows.Forms.ToolStripComboBox comboDataSource;
        private System.Windows.Forms.ToolStripComboBox comboOption;
        private System.Windows.Forms.ToolStripLabel labelSymbolName;
        private System.Windows.Forms.ToolStripButton buttonRefresh;
        private System.Windows.Forms.ToolStripButton buttonFontIncrease;
        private System.Windows.Forms.ToolStripButton buttonFontDecrease;
        private System.Windows.Forms.ToolStripButton buttonSave;
        private System.Windows.Forms.ToolStripButton buttonCopy;
        private System.Windows.Forms.ToolStripButton buttonPrint;
        private System.Windows.Forms.ToolStripButton buttonHelp;
        private System.Windows.Forms.Timer tmrShowAll;
        /// <summary>
        /// INI section and key for the SQC control limit calculation basis.
        /// </summary>
        private const string INI_SECTION_SQCControlLimitSelection = @"SQCControlLimitSelection";
        private const string INI_KEY_CALCULATIONBASIS = @"CalculationBasis";
        #endregion

        /// <summary>
        /// Never throws: the outer try swallows everything, while errors after the component setup
        /// are reported through SetError in the inner catch.
        /// </summary>
        public DetailsComposite()
        {

            try
            {
                // Taken from the pool before InitializeComponent and InitializePIArchiveEditor, so
                // the field already holds an editor when the setup code runs.
                piArchiveEditor1 = piArchiveEditorPool.Get();
                //
                // Required for Windows Form Designer support
                //
                this.InitializeComponent();
                this.InitializePIArchiveEditor();


                #region "Composite"

                m_AF2Dataset = new AF2Dataset();
                m_tagTool = new TagTool();

                // Any failure in this block jumps straight to SetError, so every later step (SDK
                // objects, GC timer, Clear, message registration) is skipped.
                try
                {
                    resources = new System.Resources.ResourceManager(@"PB.Details.Resources", typeof(DetailsComposite).Assembly);
                    if (resources == null)
                        throw new Exception("Failed to get resources from PB.Details.Resources");

                    // load button images from resource manager
                    buttonRefresh.Image = (System.Drawing.Image)resources.GetObject("Refresh");
                    buttonCopy.Image = (System.Drawing.Image)resources.GetObject("CopyToClipboard");
                    buttonSave.Image = (System.Drawing.Image)resources.GetObject("CopyToFile");
                    buttonFontIncrease.Image = (System.Drawing.Image)resources.GetObject("IncreaseTextSize");
                    buttonFontDecrease.Image = (System.Drawing.Image)resources.GetObject("DecreaseTextSize");
                    buttonHelp.Image = (System.Drawing.Image)resources.GetObject("Help32");
                    buttonPrint.Image = (System.Drawing.Image)resources.GetObject("Print32");
                    m_icoQ = (System.Drawing.Image)resources.GetObject("QUESTIONABLE");
                    m_icoS = (System.Drawing.Image)resources.GetObject("SUBSTITUTED");
                    m_icoA = (System.Drawing.Image)resources.GetObject("ANNOTATED");
                    m_icoB = (System.Drawing.Image)resources.GetObject("BLANK");


                    // set splitter distance
                    splitContainer1.SplitterDistance = 450; // this seems to set the splitter on the about center as you would likely desire

                    // load & save splitter position
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(HKCU_ADDIN_KEY);
                    // Defaults used when the key cannot be opened or a value does not parse; for
                    // example, if "SplitterTop" parses but "MaxPoints" does not, the splitter
                    // value is kept and the limit stays 3500.
                    m_splitterDist = 150;
                    m_iMaxPts = 3500;
                    if (key != null)
                    {
                        try
                        {
                            m_splitterDist = int.Parse(key.GetValue("SplitterTop", m_splitterDist).ToString());
                            m_iMaxPts = int.Parse(key.GetValue("MaxPoints", m_iMaxPts).ToString());
                        }
                        catch (Exception)
                        {
                        }
                        key.Close();
                    }

                    // get resources
                    SetResources();

                    m_default_start_time = GetINIString(INI_SECTION_TREND_DEFINITION, INI_KEY_START_TIME, DEFAULT_START_TIME);
                    // Only the exact string "1" gives event-weighted; "0", "true" or an empty
                    // value give time-weighted.
                    bEventWeighted = GetINIString(INI_SECTION_STATISTICSTOOLTIP, INI_KEY_EVENTWEIGHTED, "1") == "1";
                    // int.Parse throws on a non-numeric value, which lands in the catch below and
                    // leaves the SDK and time formatter objects uncreated.
                    m_bBOM = int.Parse(GetINIString(IDS_INI_SEC_STARTUP, IDS_INI_UTF8_BOM, "0")) != 0;

                    // instantiate PI SDK objects
                    m_pisdk = (PISDK.IPISDK2)new PISDK.PISDKClass();
                    if (m_pisdk == null)
                        throw new Exception(resources.GetString("STR_ERROR_NOSDK"));

                    m_bEnabled = false;
                    // Default option label; the panel starts disabled until a symbol is processed.
                    m_strDefaultOption = resources.GetString("STR_RAW_DATA");


                    // instantiate PI Time objects
                    m_timeFormater = new PITimeServer.PITimeFormatClass();
                    if (m_timeFormater == null)
                        throw new Exception(resources.GetString("STR_ERROR_NOTIMEFORMATTER"));

                    // null out the boundary type to avoid timezone issues with retreived data
                    this.piArchiveEditor1.BoundaryType = PISDK.BoundaryTypeConstants.btNone;

                    // Links the annotation editor to the archive editor; DisposeComponents sets
                    // this back to null before disposing the annotation editor.
                    this.piArchiveEditor1.AnnotationEditorRef = this.piAnnotationEditor1;

                    // System.Threading.Timer fires on a thread pool thread, not the UI thread;
                    // dueTime 0 makes the first call immediate.
                    mGCTimer = new System.Threading.Timer(CallGC, null, 0, kGCInterval);

                    // Puts the panel into its empty, disabled state and drops any selected symbol
                    // before it is shown.
                    this.Clear(true);
                    #endregion

                    // Hook add-ins added events
                    // CComAddInsAdapter
                    _AddInsAdaptee = new AddInsAdaptee();

                    // Create the delegate for the AddInDisplayAdapter message handler callback.
                    DelegateMessage messageHandler = new DelegateMessage(RefreshStatisticsHandler);

                    Random rnd = new Random();
                    // The message name combines DETAIL_STATICTIC_UPDATE with this number, so two
                    // panels almost never share a registration.
                    _AddInsAdapteeID = rnd.Next();

                    // register which native message will be received
                    _AddInsAdaptee.RegisterMessageProc(AddInsAdapter.DETAIL_STATICTIC_UPDATE + _AddInsAdapteeID.ToString(), messageHandler);
                }
                catch (Exception ex)
                {
                    this.SetError(ex.Message);
                }

            }
            catch
            {
                //do nothing for garbage collection on error
            }
        }

        /// <summary>
        /// Dispose depends on this having run, since it calls base.Connect and
        /// m_cpApplication.Dispose.
        /// </summary>
        public override void BindControl(AddInDockWindowConnect connect, PBObjLib.Application application, PBDockWindow dockWindow, PBCommandBar toolBar)
        {
            // Base binding must come first so Connect and Application are set before they are used
            // below.
            base.BindControl(connect, application, dockWindow, toolBar);
            this.PreferVisible = base.Connect.GetVisibleSetting();

            // Subscribes this control as the sink for EApplication events of the host application;
            // Dispose releases the connection point.
            m_cpApplication = new OSIsoft.PB.Utilities.Events.ConnectionPoint(base.Application, this, typeof(EApplication));
        }
        /// <summary>
        /// Handles the instance message: re-reads the weighting flag and reprocesses
        /// m_SelectedSymbol only when the flag actually changed, e.g. INI "0" while bEventWeighted
        /// was true flips it to false and triggers ProcessSymbol(m_SelectedSymbol, false).
        /// </summary>
        private void RefreshStatisticsHandler(object message)
        {
            // set instance vars from regs
            if (m_display == null)
                return;
            // Old value kept so an unchanged setting causes no reprocessing.
            bool prevEventWeighted = this.bEventWeighted;
            bEventWeighted = (this.GetINIString(INI_SECTION_STATISTICSTOOLTIP, INI_KEY_EVENTWEIGHTED, "1") == "1");

            // If the change in the INI properties impacts Statistics Updating, then go re-apply them
            if (prevEventWeighted != bEventWeighted)
            {
                this.ProcessSymbol(this.m_SelectedSymbol, false);
            }
        }

        /*using Process Tag From CommsUpdateComposite*/
        private TagDetails ProcessTag(string tagName)
        {
            // call TagTool's Process Tag to get the tag collection created for Details display
            return this.m_tagTool.ProcessTag(tagName, false);
        }

        /// <summary>
        /// Saves layout and visibility, releases event connections and the GC timer, disposes
        /// controls, returns the pooled editor, and only after base.Dispose removes the message
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disabled first so the control does no more work while it is torn down.
            this.Enabled = false;

            //Save registry variables
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(HKCU_ADDIN_KEY);
            int splitTop;
            // Stored as distance from the bottom, e.g. a 600-pixel container with SplitterDistance
            // 450 saves 150.
            splitTop = this.splitContainer1.Height - this.splitContainer1.SplitterDistance;
            if (key != null)
            {
                key.SetValue("SplitterTop", splitTop);
                key.Close();
            }
            base.Connect.SaveVisibleSetting(preferVisible);

            m_cpApplication.Dispose();
            m_cpApplication = null;
            // m_cpDisplay is disposed only when a display is attached; m_display is cleared with
            // it.
            if (m_display != null)
            {
                m_cpDisplay.Dispose();
                m_display = null;
            }

            if (this.mGCTimer != null)
            {
                this.mGCTimer.Dispose();
                this.mGCTimer = null;
            }

            // Dispose managed resources
            if (disposing && components != null)
            {
                // Runs before components.Dispose so the archive editor is detached from its panels
                // first and survives to go back to the pool.
                this.DisposeComponents();
                components.Dispose();
                components = null;
            }

            // Dispose unmanaged resources
            if (disposing && this.resources != null)
            {
                // ResourceManager holds resource sets open; releasing them frees that memory.
                this.resources.ReleaseAllResources();
                this.resources = null;
            }

            this.m_AF2Dataset = null;
            this.m_tagTool = null;
            this.m_timeFormater = null;
            this.m_pisdk = null;
            // Returned after DisposeComponents has removed it from panelCenter, so it is handed
            // back without being disposed.
            piArchiveEditorPool.Free(this.piArchiveEditor1);

            base.Dispose(disposing);

            // Unegister the events we receive
            if (_AddInsAdaptee != null)
                _AddInsAdaptee.RemoveMessageProc(AddInsAdapter.DETAIL_STATICTIC_UPDATE + _AddInsAdapteeID.ToString());
        }

        /// <summary>
        /// Clears state, detaches the pooled archive editor, then disposes and nulls every designer
        /// control; the null checks let a field that is already null be skipped.
        /// </summary>
        private void DisposeComponents()
        {
            // do any major cleanup first in case there are any hanging async calls
            this.Clear(false);
            // Breaks the link to the annotation editor, which is disposed further down.
            this.piArchiveEditor1.AnnotationEditorRef = null;

            // remove both since we don't want them disposed here
            this.panelCenter.Controls.Remove(this.piArchiveEditor1);
            if (splitContainer1 != null)
            {
                splitContainer1.Dispose();
                splitContainer1 = null;
            }

            if (panelCenter != null)
            {
                // Harmless repeat of the removal above; Controls.Remove does nothing when the
                // control is not in the collection.
                panelCenter.Controls.Remove(this.piArchiveEditor1);
                panelCenter.Controls.Clear();
                panelCenter.Dispose();
                panelCenter = null;
            }
            //contained
            if (gridStatistics != null)
            {
                gridStatistics.Dispose();
                gridStatistics = null;
            }
            if (colStatStatistic != null)
            {
                colStatStatistic.Dispose();
                colStatStatistic = null;
            }
            if (colStatValue != null)
            {
                colStatValue.Dispose();
                colStatValue = null;
            }
            if (colStatTimestamp != null)
            {
                colStatTimestamp.Dispose();
                colStatTimestamp = null;
            }
            //contained
            if (gridSqcStatistics != null)
            {
                gridSqcStatistics.Dispose();
                gridSqcStatistics = null;
            }
            if (colSqcStatStatistic != null)
            {
                colSqcStatStatistic.Dispose();
                colSqcStatStatistic = null;
            }
            if (colSqcStatvalue != null)
            {
                colSqcStatvalue.Dispose();
                colSqcStatvalue = null;
            }
            //contained
            if (gridSqcPlotData != null)
            {
                gridSqcPlotData.Dispose();
                gridSqcPlotData = null;
            }
            if (colSqcPlotDataTime != null)
            {
                colSqcPlotDataTime.Dispose();
                colSqcPlotDataTime = null;
            }
            if (colSqcPlotDataValue != null)
            {
                colSqcPlotDataValue.Dispose();
                colSqcPlotDataValue = null;
            }
            if (colSqcPlotDataUSL != null)
            {
                colSqcPlotDataUSL.Dispose();
                colSqcPlotDataUSL = null;
            }
            if (colSqcPlotDataUCL != null)
            {
                colSqcPlotDataUCL.Dispose();
                colSqcPlotDataUCL = null;
            }
            if (colSqcPlotDataCL != null)
            {
                colSqcPlotDataCL.Dispose();
                colSqcPlotDataCL = null;
            }
            if (colSqcPlotDataLCL != null)
            {
                colSqcPlotDataLCL.Dispose();
                colSqcPlotDataLCL = null;
            }
            if (colSqcPlotDataLSL != null)
            {
                colSqcPlotDataLSL.Dispose();
                colSqcPlotDataLSL = null;
            }
            if (colSqcPlotDataAlarm != null)
            {
                colSqcPlotDataAlarm.Dispose();
                colSqcPlotDataAlarm = null;
            }
            //contained
            if (gridSqcControlLimits != null)
            {
                gridSqcControlLimits.Dispose();
                gridSqcControlLimits = null;
            }
            if (colSqcControlLimitsCC != null)
            {
                colSqcControlLimitsCC.Dispose();
                colSqcControlLimitsCC = null;
            }
            if (colSqcControlLimitsValue != null)
            {
                colSqcControlLimitsValue.Dispose();
                colSqcControlLimitsValue = null;
            }
            //contained
            if (gridSQCControlLimit != null)
            {
                gridSQCControlLimit.Dispose();
                gridSQCControlLimit = null;
            }
            if (colSqcControlLimitTimestamp != null)
            {
                colSqcControlLimitTimestamp.Dispose();
                colSqcControlLimitTimestamp = null;
            }
            if (colSqcControlLimitValue != null)
            {
                colSqcControlLimitValue.Dispose();
                colSqcControlLimitValue = null;
            }
            //contained
            if (gridShowAll != null)
            {
                gridShowAll.Dispose();
                gridShowAll = null;
            }
            if (colShowAll1 != null)
            {
                colShowAll1.Dispose();
                colShowAll1 = null;
            }
            if (colShowAll2 != null)
            {
                colShowAll2.Dispose();
                colShowAll2 = null;
            }
            if (colShowAll3 != null)
            {
                colShowAll3.Dispose();
                colShowAll3 = null;
            }
            if (colShowAll5 != null)
            {
                colShowAll5.Dispose();
                colShowAll5 = null;
            }
            if (colShowAll4 != null)
            {
                colShowAll4.Dispose();
                colShowAll4 = null;
            }
            if (labelStatus != null)
            {
                labelStatus.Dispose();
                labelStatus = null;
            }
            if (panelTop != null)
            {
                panelTop.Dispose();
                panelTop = null;
            }
            if (labelError != null)
            {
                labelError.Dispose();
                labelError = null;
            }
            //contained
            if (toolsTop != null)
            {
                toolsTop.Dispose();
                toolsTop = null;
            }
            if (labelDataSource != null)
            {
                labelDataSource.Dispose();
                labelDataSource = null;
            }
            if (labelOption != null)
            {
                labelOption.Dispose();
                labelOption = null;
            }
            if (comboDataSource != null)
            {
                comboDataSource.Dispose();
                comboDataSource = null;
            }
            if (comboOption != null)
            {
                comboOption.Dispose();
                comboOption = null;
            }
            if (labelSymbolName != null)
            {
                labelSymbolName.Dispose();
                labelSymbolName = null;
            }
            if (buttonRefresh != null)
            {
                buttonRefresh.Dispose();
                buttonRefresh = null;
            }
            if (buttonFontIncrease != null)
            {
                buttonFontIncrease.Dispose();
                buttonFontIncrease = null;
            }
            if (buttonFontDecrease != null)
            {
                buttonFontDecrease.Dispose();
                buttonFontDecrease = null;
            }
            if (buttonSave != null)
            {
                buttonSave.Dispose();
                buttonSave = null;
            }
            if (buttonCopy != null)
            {
                buttonCopy.Dispose();
                buttonCopy = null;
            }
            if (buttonPrint != null)
            {
                buttonPrint.Dispose();
                buttonPrint = null;
            }
            if (buttonHelp != null)
            {
                buttonHelp.Dispose();
                buttonHelp = null;
            }
            // The annotation editor is disposed here while the archive editor is not; only the
            // archive editor goes back to the pool.
            if (this.piAnnotationEditor1 != null)
            {
                piAnnotationEditor1.Dispose();
                piAnnotationEditor1 = null;
            }
            if (panelBackGround != null)
            {
                panelBackGround.Dispose();
                panelBackGround = null;
            }
            if (errNotSupported != null)
            {
                errNotSupported.Dispose();
                errNotSupported = null;
            }
            if (helpProvider1 != null)
            {
                helpProvider1.Dispose();
                helpProvider1 = null;
            }
            // Both WinForms timers are disposed so no Tick fires on a half-disposed control.
            if (tmrDataRetrieval != null)
            {
                tmrDataRetrieval.Dispose();
                tmrDataRetrieval = null;
            }
            if (tmrShowAll != null)
            {
                tmrShowAll.Dispose();
                tmrShowAll = null;
            }
        }

        /// <summary>
        /// Set form theme/colors and resource strings
        /// </summary>
        private void SetResources()
        {
            // set form backcolor
            this.BackColor = Color.FromArgb(212, 208, 200);

            // set UI control backcolors
            labelSymbolName.BackColor = Color.FromArgb(212, 208, 200);
            labelStatus.BackColor = Color.FromArgb(212, 208, 200);
            labelOption.BackColor = Color.FromArgb(212, 208, 200);
            labelError.BackColor = Color.FromArgb(212, 208, 200);
            labelDataSource.BackColor = Color.FromArgb(212, 208, 200);
            panelBackGround.BackColor = Color.FromArgb(212, 208, 200);
            panelCenter.BackColor = Color.FromArgb(212, 208, 200);
            panelTop.BackColor = Color.FromArgb(212, 208, 200);
            toolsTop.BackColor = Color.FromArgb(212, 208, 200);

            // ResourceManager.GetString returns null for a missing name, which leaves an empty
            // label or tooltip.
            labelDataSource.Text = resources.GetString("STR_DATA_SOURCE");
            labelOption.Text = resources.GetString("STR_OPTION");
            buttonPrint.ToolTipText = resources.GetString("STR_PRINT");
            buttonHelp.ToolTipText = resources.GetString("STR_HELP");
            buttonCopy.ToolTipText = resources.GetString("STR_COPY_TO_CLIPBOARD");
            buttonSave.ToolTipText = resources.GetString("STR_SAVE_TO_FILE");
            buttonRefresh.ToolTipText = resources.GetString("STR_REFRESH");
            buttonFontIncrease.ToolTipText = resources.GetString("STR_INCREASE_FONT");
            buttonFontDecrease.ToolTipText = resources.GetString("STR_DECREASE_FONT");



            // Headers for the show-all grid: timestamp, value, then the three quality columns.
            colShowAll1.HeaderText = resources.GetString("STR_TIMESTAMP");
            colShowAll2.HeaderText = resources.GetString("STR_VALUE");
            colShowAll3.HeaderText = resources.GetString("STR_Q");
            colShowAll4.HeaderText = resources.GetString("STR_S");
            colShowAll5.HeaderText = resources.GetString("STR_A");

            // hide icon only columns
            colShowAll3.ValuesAreIcons = false;
            colShowAll4.ValuesAreIcons = false;
            colShowAll5.ValuesAreIcons = false;

            // set images
            colShowAll3.Image = m_icoB;
            colShowAll4.Image = m_icoB;
            colShowAll5.Image = m_icoB;

            colSqcControlLimitsCC.HeaderText = resources.GetString("STR_CONTROL_LIMIT");
            colSqcControlLimitsValue.HeaderText = resources.GetString("STR_VALUE");

            colSqcControlLimitTimestamp.HeaderText = resources.GetString("STR_TIMESTAMP");
            colSqcControlLimitValue.HeaderText = resources.GetString("STR_VALUE");

            colSqcPlotDataAlarm.HeaderText = resources.GetString("STR_ALARM");
            colSqcPlotDataCL.HeaderText = resources.GetString("STR_CL");
            colSqcPlotDataLCL.HeaderText = resources.GetString("STR_LCL");
            colSqcPlotDataLSL.HeaderText = resources.GetString("STR_LSL");
            colSqcPlotDataTime.HeaderText = resources.GetString("STR_TIME");
            colSqcPlotDataUCL.HeaderText = resources.GetString("STR_UCL");
            colSqcPlotDataUSL.HeaderText = resources.GetString("STR_USL");
            colSqcPlotDataValue.HeaderText = resources.GetString("STR_VALUE");

            colSqcStatStatistic.HeaderText = resources.GetString("STR_STATISTIC");
            colSqcStatvalue.HeaderText = resources.GetString("STR_VALUE");

            colStatValue.HeaderText = resources.GetString("STR_VALUE");
            colStatStatistic.HeaderText = resources.GetString("STR_STATISTIC");
            colStatTimestamp.HeaderText = resources.GetString("STR_TIMESTAMP");

            // Replaces the English alarm names with localized ones, keeping the same slot for each
            // alarm type.
            m_sqcNoAlarm = resources.GetString("STR_NO_ALARM");
            m_sqcAlarmTypes[0] = resources.GetString("STR_OUTSIDE_3_SIGMA");
            m_sqcAlarmTypes[1] = resources.GetString("STR_OUTSIDE_2_SIGMA");
            m_sqcAlarmTypes[2] = resources.GetString("STR_OUTSIDE_1_SIGMA");
            m_sqcAlarmTypes[3] = resources.GetString("STR_1_SIDE_OF_CENTER");
            m_sqcAlarmTypes[4] = resources.GetString("STR_WITHIN_1_SIGMA");
            m_sqcAlarmTypes[5] = resources.GetString("STR_OUTSIDE_PM_SIGMA");
            m_sqcAlarmTypes[6] = resources.GetString("STR_TREND_UP_OR_DOWN");
        }

        #region main

        /// <summary>
        /// Clear main panel and reset all values
        /// </summary>
        /// <param name="releaseSymbol">boolean value</param>
        public void Clear(bool releaseSymbol)
        {
            try
            {
                //clear errors
                this.errNotSupported.Clear();

                // Show-all mode, data-retrieved and annotation flags start false for the next
                // symbol.
                m_bShowAll = false;
                m_bDataRetrieved = false;
                m_bAllowAnnotations = false;
                this.m_comboDataSourceSelectedIndex = 0;


                // Only the archive editor stays visible; every grid is hidden until data for a
                // symbol fills it.
                piArchiveEditor1.Visible = true;
                gridShowAll.Visible = false;
                gridStatistics.Visible = false;
                gridSQCControlLimit.Visible = false;
                gridSqcControlLimits.Visible = false;
                gridSqcPlotData.Visible = false;
                gridSqcStatistics.Visible = false;

                // clear all rows in grids
                this.gridStatistics.Rows.Clear();
                this.gridShowAll.Rows.Clear();
                this.gridSQCControlLimit.Rows.Clear();
                this.gridSqcControlLimits.Rows.Clear();
                this.gridSqcPlotData.Rows.Clear();
                this.gridSqcStatistics.Rows.Clear();

                // clear comboboxes
                this.comboDataSource.Items.Clear();
                this.comboDataSource.Text = "";

                this.comboOption.Items.Clear();
                this.comboOption.Text = "";

                // clear labels
                this.labelSymbolName.Text = "";

                // clear labels
                this.labelStatus.Text = "";


                // The editor stays enabled while the grids, combos and refresh, save, copy and
                // print buttons are disabled, since there is no data to act on.
                piArchiveEditor1.Enabled = true;
                this.piAnnotationEditor1.Enabled = false;
                this.gridShowAll.Enabled = false;
                this.gridStatistics.Enabled = false;
                this.gridSQCControlLimit.Enabled = false;
                this.gridSqcControlLimits.Enabled = false;
                this.gridSqcPlotData.Enabled = false;
                this.gridSqcStatistics.Enabled = false;
                comboDataSource.Enabled = false;
                comboOption.Enabled = false;
                buttonRefresh.Enabled = false;
                buttonSave.Enabled = false;
                buttonCopy.Enabled = false;
                buttonPrint.Enabled = false;

                if (m_SelectedSymbol != null)
                {
                    // Clear(false) keeps the selection, so the same symbol can be processed again
                    // later.
                    if (releaseSymbol)
                    {
                        this.m_SelectedSymbol = null;
                    }
                }

                //clear the archive editor
                piArchiveEditor1.rowSelectEvent -= new OSIsoft.PISDK.Controls.RowSelectedEventHandler(piArchiveEditor1_rowSelectEvent);
                piArchiveEditor1.dataRetrievedEvent -= new OSIsoft.PISDK.Controls.DataRetrievalCompleteHandler(piArchiveEditor1_dataRetrievedEvent);
                piArchiveEditor1.errorEvent -= new OSIsoft.PISDK.Controls.ErrEventHandler(piArchiveEditor1_errorEvent);
                piArchiveEditor1.PIValuesCollection = null;
                // Highlight start and end are both set to the same GetPITime(0) value.
                piArchiveEditor1.setHiLiteRange(GetPITime(0), GetPITime(0), true);
                piArchiveEditor1.TimeZone = null;

                // clear/reset annotations
                this.piAnnotationEditor1.resetAll();
                this.piAnnotationEditor1.PITag = null;


            }
            catch (Exception)
            {
                //  don't report any clear errors?
            }
        }

        /// <summary>
        /// Adds up the data points of m_symbol and returns true when the total reaches m_iMaxPts;
        /// any exception leaves the result false, since it is only set after counting finishes.
        /// </summary>
        private bool TooManyPoints()
        {
            /* This method determines the number of points in the chart and returns a boolean that the details add-in will or will not be HMI Blocked */
            bool returnValue = false; // := no more points than max allowed

            long iDataPts = 0;
            try
            {

                if (m_symbol != null)
                {
                    // fetch the points from the symbol and add them up

                    string sValue;

                    // XY plots are counted from their pairs; trends and multistate symbols are
                    // counted per data source below; other types count zero.
                    if (m_symbol.Type == PB48TypeID.pbTypeXYPlot)
                    {
                        // compute total for XYPlot
                        XYPlot.XYPlot oXYSym = m_symbol as XYPlot.XYPlot;

                        if (oXYSym != null)
                        {
                            XYPairs oXYPairs = oXYSym.Pairs;
                            // Each pair adds two points, e.g. 1800 pairs give 3600, which is at or
                            // above the default 3500 and returns true.
                            iDataPts += oXYPairs.Count * 2;
                            Interop.ReleaseCOM(oXYPairs);
                        }
                    }
                    else if (m_symbol.Type == PB48TypeID.pbTypeTrend || m_symbol.IsMultiState)
                    {
                        // compute total for Trend (w/ or w/o multi point valeus)
                        PBSymLib.Trend oTrendSym = m_symbol as PBSymLib.Trend;
                        for (int i = 0; i < this.comboDataSource.Items.Count; i++)
                        {
                            // go read the data properly from PI Server objects to count
                            sValue = this.comboDataSource.Items[i].ToString();
                            // An item shorter than the prefix makes Substring throw, and the error
                            // goes through SetError with a false result.
                            if (resources.GetString("STR_SLASH_SLASH") == sValue.Substring(0, resources.GetString("STR_SLASH_SLASH").Length)) // e.g. "\\PISRV"
                            {

                                // atttribute name == \\<server name>\<point name>
                                string sServer = sValue.Substring(2, sValue.LastIndexOf(resources.GetString("STR_SLASH")) - 2);
                                string sPointID = sValue.Substring(sValue.LastIndexOf(resources.GetString("STR_SLASH")) + 1);

                                // Get target Server
                                PISDK.Server oPIServer = m_pisdk.Servers[sServer];
                                if (oPIServer == null)
                                {
                                    throw new Exception(resources.GetString("STR_ERROR_NOPISERVER"));
                                }
                                // Get the point
                                PISDK.PIPoint oPoint = oPIServer.PIPoints[sPointID];
                                if (oPoint == null)
                                {
                                    throw new Exception(resources.GetString("STR_ERROR_NOPIPOINT"));
                                }

                                // Asks the server for the event count over the symbol's time
                                // range, with the basis picked by bEventWeighted.
                                PISDK.PIValue oValue = (PISDK.PIValue)oPoint.Data.Summary(m_symbol.StartTime, m_symbol.EndTime, PISDK.ArchiveSummaryTypeConstants.asCount, (bEventWeighted) ? CalculationBasisConstants.cbEventWeighted : CalculationBasisConstants.cbTimeWeighted, null);
                                if (oValue != null)
                                {
                                    iDataPts += long.Parse(oValue.Value.ToString());
                                }
                            }
                            else
                            {
                                // Traces are numbered from 1, so item i maps to trace i + 1 and is
                                // skipped when the trend has fewer traces.
                                if (oTrendSym != null && oTrendSym.TraceCount >= i + 1)
                                {
                                    // TraceValuesCount reads from the current trace, so the trace
                                    // must be selected first.
                                    oTrendSym.CurrentTrace = (short)(i + 1);
                                    iDataPts += oTrendSym.TraceValuesCount;
                                }
                            }
                        }
                    }

                    // 'true' if the number of points here is greater than the limit to retreive
                    if (iDataPts >= m_iMaxPts)
                    {
                        returnValue = true;
                    }
                }

            }
            catch (System.Runtime.InteropServices.COMException)
            { // ignore the attribute name errors
            }
            catch (Exception ex)
            {
                // Other errors, such as a missing server or point, are shown in the panel, and the
                // result stays false.
                this.SetError(ex.Message);
            }

            // done
            return returnValue;
        }

        #endregion
    }
}
