/*
 * Implements a dockable panel that keeps, for each host display, a list of AF elements the display
 * is relative to and one selected element that serves as its context. It receives host application
 * and display events through connection points. When a display activates, ActivateDisplay reads
 * the numbered context entries stored as named values on that display and fills the view control;
 * DeactivateDisplay empties it again. Users add elements by name mask or through the search dialog
 * and remove them from the context menu. Each change rewrites the numbered entries and the stored
 * selection, then ContextUpdated passes the display to the host's context handler. BindControl
 * must run first, since it creates the Persistence object that the other methods use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OSIsoft.AF;
using OSIsoft.AF.Asset;
using OSIsoft.AF.UI;
using OSIsoft.PB.ElementContext.Properties;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.AFWrappers;
using OSIsoft.PB.Utilities.Controls;
using OSIsoft.PB.Utilities.DockWindowSupport;
using OSIsoft.PB.Utilities.Events;

namespace OSIsoft.PB.ElementContext
{
  /// <summary>
  /// Summary description for DockWindowCtrl.
  /// </summary>
  /// 
  [ComVisible(true)]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public class DockWindowControl : AddInDockWindowControl, PBObjLib.EApplication, PBObjLib.EDisplay
  {
    /// <summary>
    /// Menu command id used only as the MergeIndex tag of the remove item, so that
    /// AddUpdateContextMenus can find that item again and afmenu_MenuItemClicked can recognise it.
    /// </summary>
    private const AFMenu.MenuCommand RemoveAreaCommand = (AFMenu.MenuCommand)34;

    /// <summary>
    /// Subscription to host application events, made in BindControl; disposing it in Dispose ends
    /// the subscription.
    /// </summary>
    private ConnectionPoint m_cpApplication;
    /// <summary>
    /// Display whose named values receive edits. It is deliberately null while a display is being
    /// loaded or torn down, and handlers that check it then skip their writes.
    /// </summary>
    private PBObjLib.Display m_display;
    /// <summary>
    /// One display-event subscription per display seen in BindControl, NewDisplay or OpenDisplay;
    /// all are disposed together in Dispose.
    /// </summary>
    private List<ConnectionPoint> m_cpDisplays = new List<ConnectionPoint>();
    /// <summary>
    /// The designer creates afViewControl with MultiSelect off; the settings below then override
    /// it, so they must stay after InitializeComponent.
    /// </summary>
    public DockWindowControl()
    {


      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // Stores this control in a static property of the wrapper factory, so the reference is
      // shared by every wrapper that factory creates.
      AFObjectWrapperFactory.Window = this;


      // An ImageIndex of -1 marks the search panel as never laid out; the first Resize sees it and
      // calls CollapseSearch(false) to apply the expanded layout.
      btnSearchExpand.ImageIndex = -1;
      this.afViewControl.ReadOnly = true;
      this.afViewControl.MultiSelect = true;

      this.afViewControl.SearchLabel = Resources.IDS_FILTER;
      this.afViewControl.RecentSearchesLabel = Resources.IDS_RECENTFILTERS;
      this.afViewControl.ShowReadOnlyBackground = false;
      this.afViewControl.ShowIncludeChildrenOptionForSearchResults = true;
      this.afViewControl.ShowFullPathInNameColumn = true;


      txtMask.WaterMark = Resources.IDS_SEARCH_WATERMARK;
      // The panel stays disabled until ActivateDisplay enables it; DeactivateDisplay disables it
      // again.
      Enabled = false;


      // Add any constructor code after InitializeComponent call

      this.afViewControl.Load += new EventHandler(afViewControl_Load);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Each step is wrapped in a catch-all, so a failing unsubscribe or dispose cannot stop
      // base.Dispose from running.
      try
      {
        if (null != m_cpApplication)
        {
          m_cpApplication.Dispose();
          m_cpApplication = null;
        }

        if (m_cpDisplays != null)
        {
          // Disposing each subscription stops display events from reaching this control once it is
          // gone.
          foreach (ConnectionPoint cp in m_cpDisplays)
          {
            cp.Dispose();
          }
          m_cpDisplays.Clear();
          m_cpDisplays = null;
        }

        this.Results.Click -= new EventHandler(Results_Click);
        this.txtMask.KeyDown -= new KeyEventHandler(txtMask_KeyDown);

        this.btnGo.Click -= new EventHandler(btnGo_Click);
        this.btnElementSearch.Click -= new EventHandler(btnElementSearch_Click);
        this.btnSearchExpand.Click -= new EventHandler(btnSearchExpand_Click);
        this.Load -= new EventHandler(DockWindowControl_Load);

        this.toolStripButtonHelp.Click -= new EventHandler(toolStripButtonHelp_Click);
        toolStrip1.Visible = false;

        // The menu handlers were attached in DockWindowControl_Load, so they are detached here
        // against the same menu instance.
        AFMenu afmenu = (AFMenu)this.afViewControl.ContextMenuStrip;
        if (afmenu != null)
        {
          afmenu.BeforeOpening -= new System.ComponentModel.CancelEventHandler(afmenu_BeforeOpening);
          afmenu.Opening -= new System.ComponentModel.CancelEventHandler(afmenu_Opening);
          afmenu.Opened -= new EventHandler(afmenu_Opened);
          afmenu.MenuItemClicked -= new MenuItemClickedEventHandler(afmenu_MenuItemClicked);
        }

        if (this.filterCtrl != null)
        {
          this.filterCtrl.SearchChanged -= new AFSimpleSearchInputCtrl.SearchChangedEventHandler(ViewControl_FilterChanged);
          this.filterCtrl.SearchCleared -= new AFSimpleSearchInputCtrl.SearchClearedEventHandler(ViewControl_FilterChanged);
          filterCtrl.Dispose();
          filterCtrl = null;
        }

        this.afViewControl.Load -= new EventHandler(afViewControl_Load);
        this.afViewControl.ItemSelected -= new ItemSelectedEventHandler(afViewControl_ItemSelected);
        this.Resize -= new EventHandler(DockWindowControl_Resize);

        this.afViewControl.Dispose();
        this.afViewControl = null;
      }
      catch (Exception)
      {
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// When connect.IsACView is set, the search inputs are disabled and saved settings are not
    /// loaded; otherwise auto scroll and auto size are turned off. Persistence is created here, and
    /// later calls depend on it.
    /// </summary>
    public override void BindControl(AddInDockWindowConnect connect, PBObjLib.Application application, PBObjLib.PBDockWindow dockWindow, PBObjLib.PBCommandBar toolBar)
    {

      if (!connect.IsACView)
      {
        this.AutoScroll = false;
        this.AutoSize = false;
      }
      else
      {
        this.btnElementSearch.Enabled = false;
        this.btnGo.Enabled = false;
        this.txtMask.Enabled = false;
        this.btnSearchExpand.Enabled = false;
      }

      base.BindControl(connect, application, dockWindow, toolBar);

      persistence = new Persistence(connect as Connect);

      // The no-context instructions are set before the null check, so they show even when there is
      // no application.
      Instructions.Text = Resources.IDS_INSTRUCTIONS_NOCONTEXT;
      if (application == null)
        return;
      // Subscribes this control to the application events (DisplayActivate, OpenDisplay and the
      // others) before the current display is loaded.
      m_cpApplication = new ConnectionPoint(application, this, typeof(PBObjLib.EApplication));

      try
      {
        if (!connect.IsACView)
        {
          LoadSettings();
        }

        // A display that is already active at bind time raises no open event, so it is subscribed
        // and activated here directly.
        PBObjLib.Display disp = connect.ActiveDisplay;
        if (disp != null)
        {
          m_cpDisplays.Add(new ConnectionPoint(disp, this, typeof(PBObjLib.EDisplay)));

          ActivateDisplay(disp, false);
        }
      }
      catch (Exception)
      {
        //ignore exceptions
      }
    }

    WrappedAFViewControl_Element afViewControl;


    // Returns any element selected by the user.  
    public AFObjectWrapper ShowSearchDialog()
    {
      if (null != m_display)
      {
        WrappedElementSearchDialog dlg;
        // testingDlg, when set, is used in place of a new dialog instance.
        if (testingDlg == null)
          dlg = new WrappedElementSearchDialog();
        else
          dlg = testingDlg;

        try
        {
          dlg.EnablePISystem = true;
          dlg.EnableDatabase = true;
          // Restores the search parameters saved for this display, so the dialog reopens with its
          // last settings; a failure here is reported but the dialog still opens.
          persistence.LoadSearchParams(m_display, dlg);
          AFObjectWrapper wrappedDb = dlg.Database;
          if (null != wrappedDb)
          {
            wrappedDb.Refresh();
          }
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message, Resources.IDS_ELEMENT_RELATIVE_DISPLAY);
        }

        if (dlg.ShowDialog((AFDatabase)null) == DialogResult.OK)
        {
          try
          {
            AddToViewControl(dlg.Elements);
            // The search parameters are saved only after an OK result, so a cancelled dialog
            // leaves the stored settings unchanged.
            persistence.SaveSearchParams(m_display, dlg);
            if (dlg.Elements.Count > 0)
            {
              return dlg.Elements[0];
            }
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, Resources.IDS_ELEMENT_RELATIVE_DISPLAY);
          }
        }
      }
      return null;
    }

    Persistence persistence;

    bool newDisplayNotActivatedYet;

    WrappedElementSearchDialog testingDlg;

    AFSimpleSearchInputCtrl filterCtrl;

    // Fill our control with Elements in the display that we can find in AF
    public void ActivateDisplay(PBObjLib.Display aDisplay, bool newDisplay)
    {
      if (aDisplay == null)
        return;

      // isActvating makes ViewControl_FilterChanged ignore the filter events that occur while the
      // list is being replaced.
      isActvating = true;

      using (new WaitCursor())
      {
        // Cleared so that nothing run during loading writes back to the display.
        m_display = null;
        ((Connect)Connect).SyncBadServerList(aDisplay);

        Enabled = true;

        IList<AFObjectWrapper> list = new List<AFObjectWrapper>();
        list.Clear();
        bool hasContexts = false;

        // Find everything in the display
        int ii = 1;
        string unparsedDisplay;
        AFObjectWrapper wrappedObject;
        // Context entries are numbered from 1, and the loop stops at the first index
        // GetObjectForContext reports as absent. Index 0 holds the selected context, read further
        // down.
        while (persistence.GetObjectForContext(aDisplay, ii, out wrappedObject, out unparsedDisplay))
        {
          hasContexts = true;
          if (wrappedObject != null)
          {
            list.Add(wrappedObject);
          }
          else if (!string.IsNullOrEmpty(unparsedDisplay))
          {
            // When the entry could not be resolved, its stored path is split on backslashes and
            // the last segment names a new element; for example, A\B\Unit gives an element named
            // Unit.
            string[] strItems = unparsedDisplay.Split('\\');

            if (0 != strItems.Length)
            {
              list.Add(AFObjectWrapperFactory.NewWrapper(new AFElement(strItems[strItems.GetUpperBound(0)])));
            }
          }
          ii++;
        }

        string strVisible = persistence.GetNamedValue(aDisplay, NonTranslatableResources.NV_DOCKWINDOWVISIBLE);

        // m_display is set only around the visibility change and is cleared again before the view
        // control is reloaded.
        m_display = aDisplay;

        if (string.IsNullOrEmpty(strVisible))
        {
          // No stored visibility: an existing display is shown only if it has contexts. Example:
          // two entries gives Visible true, no entries gives false. A new display keeps its
          // current state.
          if (!newDisplay)
            DockWindow.Visible = hasContexts;
        }
        else
        {
          // A stored value counts as visible only when it equals the text of true.ToString(); any
          // other text hides the window.
          DockWindow.Visible = (strVisible == true.ToString());
        }

        m_display = null;
        persistence.LoadAFViewControlParams(aDisplay, this.afViewControl);

        // The list is set without choosing a default selection, so the stored selection at index 0
        // can be applied next.
        SetViewControlList_WithoutSelection(list);

        persistence.GetObjectForContext(aDisplay, 0, out wrappedObject, out unparsedDisplay);
        if (wrappedObject != null)
        {
          for (int ii2 = 0; ii2 < list.Count; ii2++)
          {
            // The stored selection is matched by path. It is selected when it equals a listed
            // element or, below, one of that element's direct child elements.
            if (list[ii2].GetPath() == wrappedObject.GetPath())
            {
              afViewControl.SetAFSelection(list[ii2]);
              break;
            }

            AFElement tempElement = list[ii2].AFObject as AFElement;
            if (null != tempElement)
            {
              foreach (AFElement childElement in tempElement.Elements)
              {
                if (childElement.GetPath() == wrappedObject.GetPath())
                {
                  afViewControl.SetAFSelection(wrappedObject);
                  break;
                }
              }
            }
          }
        }


        txtMask.Text = persistence.GetNamedValue(aDisplay, NonTranslatableResources.NV_SEARCHMASK);

        // The search panel collapses only when the stored value equals true.ToString(); a missing
        // value expands it.
        if (string.Compare(persistence.GetNamedValue(aDisplay, NonTranslatableResources.NV_SEARCHPANELCOLLAPSED), true.ToString()) == 0)
          CollapseSearch(true);
        else
          CollapseSearch(false);

        // Full paths are shown only when the stored value equals true.ToString(), so a missing
        // value turns them off.
        this.afViewControl.ShowFullPathInNameColumn = (string.Compare(persistence.GetNamedValue(aDisplay, NonTranslatableResources.NV_SHOWFULLPATHS), true.ToString()) == 0);

        m_display = aDisplay;
      }

      isActvating = false;

    }

    /// <summary>
    /// Ends the work for a display: in the non-AC view it empties the list and mask, hides the
    /// window and clears upgrade results and the error icon. In both views it clears the bad server
    /// list and releases the display's COM reference. All exceptions are swallowed.
    /// </summary>
    void DeactivateDisplay(PBObjLib.Display aDisplay)
    {
      // Add a flag so these internal operations do not write to the display (which would cause it to become dirty)
      try
      {
        m_display = null;
        if (!Connect.IsACView)
        {
          IList<AFObjectWrapper> x = afViewControl.AFObject;
          x.Clear();

          SetViewControlList_WithoutSelection(x);

          txtMask.Text = "";
          Enabled = false;

          DockWindow.Visible = false;
          if (null != upgradeResults)
            upgradeResults.RemoveAll(ur => true);
          ShowErrorIcon(null, "", false);
        }
        ((Connect)Connect).SyncBadServerList(null);

        Interop.ReleaseCOM(aDisplay);
        // A full collection runs right after the release.
        System.GC.Collect();
      }
      catch (Exception)
      {
      }
    }


    // We, as an add-in, need to be visible when a display has nodes and not visible otherwise.
    public override bool Visible
    {
      // The visibility is written to the display only when one is active and either a value is
      // already stored or the window is being shown. Hiding a display with no stored value
      // therefore adds no named value. Example: the first show stores True, and a later hide
      // stores False because a value now exists.
      set
      {
        if (m_display != null &&
          (!string.IsNullOrEmpty(persistence.GetNamedValue(m_display, NonTranslatableResources.NV_DOCKWINDOWVISIBLE)) ||
          value))
        {
          persistence.AddUpdateNamedValue(m_display, NonTranslatableResources.NV_DOCKWINDOWVISIBLE, value.ToString(), false);
        }

        base.Visible = value;

        try
        {
          // Showing the panel reloads the active display, so the list matches it even if display
          // events arrived while the panel was hidden.
          if (value)
          {
            PBObjLib.Display disp = Connect.ActiveDisplay;
            if (disp != null)
            {
              ActivateDisplay(disp, false);
            }
          }
        }
        catch (COMException)
        {
          //If a display has not yet been opened, this may fail.
        }
      }

      get
      {
        return base.Visible;
      }
    }
    /// <summary>
    /// Appends each element whose path is not already listed and stores it as the next numbered
    /// entry. Example: with 2 listed, a new element is written as entry 3, with its path under
    /// NV_CONTEXT3 and its persist string under the suffixed key. Duplicates are skipped and
    /// nothing is written for them.
    /// </summary>
    private void AddToViewControl(IList<AFObjectWrapper> list)
    {
      IList<AFObjectWrapper> awList = this.afViewControl.AFObject;

      if (awList == null) return; 
      
      int count = awList.Count;

      foreach (AFObjectWrapper afWrapper in list)
      {
        bool found = false;
        foreach (AFObjectWrapper wrappedObject in awList)
        {
          if (afWrapper.GetPath() == wrappedObject.GetPath())
          {
            found = true;
            break;
          }
        }

        if (!found)
        {
          awList.Add(afWrapper);

          ++count;
          persistence.AddUpdateNamedValue(m_display, NonTranslatableResources.NV_CONTEXT + count, afWrapper.GetPath(), true);
          persistence.AddUpdateNamedValue(m_display, NonTranslatableResources.NV_CONTEXT + count.ToString() + "." + NonTranslatableResources.NV_PERSIST_SUFFIX, afWrapper.Persist, true);
        }
      }

      // Refreshes the control, chooses a default selection if none exists, and stores the
      // selection.
      SetViewControlList(awList);
    }

    /// <summary>
    /// Removes the selected elements by path, then renumbers all stored entries. It does nothing
    /// when the selection is empty.
    /// </summary>
    private void RemoveSelectedItems()
    {
      IList<AFObjectWrapper> awSelection = this.afViewControl.AFSelection;
      IList<AFObjectWrapper> awList = this.afViewControl.AFObject;

      if (awSelection == null || awSelection.Count == 0)
        return;

      if (awList != null)
      {
        int ii = 0;
        for (; ii < awSelection.Count; ii++)
        {
          AFObjectWrapper wrappedObject_Selected = awSelection[ii];

          foreach (AFObjectWrapper wrappedObject in awList)
          {
            if (wrappedObject_Selected.GetPath() == wrappedObject.GetPath())
            {
              awList.Remove(wrappedObject);
              break;
            }
          }
        }

        // Deletes every stored entry from 1 upward until an index has neither key. The remaining
        // elements are then written again from 1, so the numbering has no gaps. Example: entries
        // 1, 2 and 3 with entry 2 removed are deleted and rewritten as 1 and 2.
        ii = 1;

        while (true)
        {
          PBObjLib.PBNamedValue pbnVInexed = m_display.NamedValues.Item(NonTranslatableResources.NV_CONTEXT + ii.ToString() + "." + NonTranslatableResources.NV_PERSIST_SUFFIX);
          PBObjLib.PBNamedValue pbnV = m_display.NamedValues.Item(NonTranslatableResources.NV_CONTEXT + ii.ToString());

          if (pbnVInexed == null && pbnV == null)
            break;

          m_display.NamedValues.Remove(NonTranslatableResources.NV_CONTEXT + ii.ToString() + "." + NonTranslatableResources.NV_PERSIST_SUFFIX);
          m_display.NamedValues.Remove(NonTranslatableResources.NV_CONTEXT + ii.ToString());
          ii++;
        }


        for (int jj = 0; jj < awList.Count; jj++)
        {
          string strPath = "";
          string strPersist = "";

          try
          {
            strPath = awList[jj].GetPath();
            strPersist = awList[jj].Persist;
          }
          catch { /* the wrapped AFObject gives us an exception if laziness has not let go yet, the state of the backing data doesn't exist in the AF api */ }

          // If reading the path or persist string threw, the entry is still written, with empty
          // strings, so the numbering stays continuous.
          persistence.AddUpdateNamedValue(m_display, NonTranslatableResources.NV_CONTEXT + ((int)(jj + 1)), strPath, true);
          persistence.AddUpdateNamedValue(m_display, NonTranslatableResources.NV_CONTEXT + ((int)(jj + 1)) + "." + NonTranslatableResources.NV_PERSIST_SUFFIX, strPersist, true);
        }

        SetViewControlList(awList);
      }
    }

    /// <summary>
    /// Stores the first selected element, or null when nothing is selected, as the display's
    /// selection. The host is notified only when Persistence reports a change.
    /// </summary>
    void UpdateSelection()
    {
      IList<AFObjectWrapper> selectedList = this.afViewControl.AFSelection;
      AFObjectWrapper wrappedObject = null;
      if (selectedList != null && selectedList.Count > 0)
      {
        wrappedObject = selectedList[0];
      }
      if (persistence.UpdateSelection(m_display, wrappedObject))
      {
        ContextUpdated();
      }
    }

    // Another add-in has updated the selection... make ourselves aware... and refresh
    public void SetSelection(string context)
    {
      try
      {
        this.afViewControl.SetAFSelection(AFObjectWrapperFactory.NewWrapper(AFObject.FindObject(context)));
      }
    catch (ArgumentException)
      {
      }
      ContextUpdated();
  }

    /// <summary>
    /// Restores the view selection to the element stored at index 0 for the current display, if one
    /// is stored.
    /// </summary>
    public void ResetContextSelection()
    {
      AFObjectWrapper wrappedObject;
      string unparsedDisplay;
      if (persistence.GetObjectForContext(m_display, 0, out wrappedObject, out unparsedDisplay))
      {
        this.afViewControl.SetAFSelection(wrappedObject);
      }
    }

    /// <summary>
    /// Reloads m_display from the host's active display, then passes it to the context handler
    /// registered under CONTEXT_PREFIX, if one exists.
    /// </summary>
    void ContextUpdated()
    {
      m_display = Connect.ActiveDisplay;
      try
      {
        if (null != m_display)
        {
          PBObjLib.ContextHandler contextHandler = Application.ContextHandlers.Item(NonTranslatableResources.CONTEXT_PREFIX);
          if (contextHandler != null)
          {
            contextHandler.ContextUpdated(m_display);
          }
        }
      }
      catch (COMException)
      {
        //if a display has not yet been opened, this may fail.
      }
    }

    /// <summary>
    /// An empty message gives no error level unless results are given. With results, the level is
    /// Error when every result has IsError set, Warning when only some do, and Info when none do or
    /// the list is empty. Example: three results, two with IsError, give Warning.
    /// </summary>
    public void ShowErrorIcon(List<UpgradeResult> results, string message, bool showButton)
    {
      ExtendedErrorProvider.ErrorLevel level;
      if ("" == message)
      {
        level = ExtendedErrorProvider.ErrorLevel.None;
      }
      else
      {
        level = ExtendedErrorProvider.ErrorLevel.Error;
      }

      if (results != null)
      {
        upgradeResults = results;

        bool hasSoftErrors = false;
        bool hasHardErrors = upgradeResults.Count > 0;

        foreach (UpgradeResult ur in upgradeResults)
        {
          if (ur.IsError)
            hasSoftErrors = true;
          else
            hasHardErrors = false;
        }

        if (hasHardErrors)
        {
          level = ExtendedErrorProvider.ErrorLevel.Error;
        }
        else if (hasSoftErrors)
        {
          level = ExtendedErrorProvider.ErrorLevel.Warning;
        }
        else //only info messages
        {
          level = ExtendedErrorProvider.ErrorLevel.Info;
        }
      }

      errorProvider.SetError(lblAreas, ( level != ExtendedErrorProvider.ErrorLevel.None)? message:"", level);
      // The Results button appears only when the caller asks for it and there is something to
      // report.
      this.Results.Visible = showButton && ExtendedErrorProvider.ErrorLevel.None != level;
    }

    private List<UpgradeResult> upgradeResults;
    public bool HasContexts
    {
      get
      {
        // True when the view control lists at least one element.
        return this.afViewControl.AFObject.Count > 0;
      }
    }

    /// <summary>
    /// Members of the application event interface from here on do nothing unless they have a body;
    /// the interface requires them all.
    /// </summary>
    public void AfterModeChange(bool bRunMode)
    {
    }

    public void BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
    {
    }

    public void BeforeConvert(PBObjLib.ConvertOption pOption, PBObjLib.Display aDisplay)
    {
    }

    public void BeforeModeChange(ref bool bCancel)
    {
    }

    public void BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
    {
    }

    public void ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref PBObjLib.pbConnectEnum Retry, ref object MyDataset)
    {
    }

    /// <summary>
    /// Passes the pending new-display flag to ActivateDisplay once, then clears it, so only the
    /// first activation after NewDisplay is treated as new.
    /// </summary>
    public void DisplayActivate(PBObjLib.Display aDisplay)
    {
      if (!IsOurDisplay(aDisplay))
        return;

      ActivateDisplay(aDisplay, newDisplayNotActivatedYet);
      newDisplayNotActivatedYet = false;
    }

    public void DisplayDeactivate(PBObjLib.Display aDisplay)
    {
      if (!IsOurDisplay(aDisplay))
        return;

      DeactivateDisplay(aDisplay);
    }

    public void NewDisplay(PBObjLib.Display aNewDisplay)
    {
      if (!IsOurDisplay(aNewDisplay))
        return;

      // Subscribes to the new display's events but does not activate it yet; the next
      // DisplayActivate or OpenDisplay does that with the flag set.
      m_cpDisplays.Add(new ConnectionPoint(aNewDisplay, this, typeof(PBObjLib.EDisplay)));

      newDisplayNotActivatedYet = true;
    }

    public void NewProcbook(PBObjLib.ProcBook aNewProcbook)
    {
    }

    public void OnIdle()
    {
    }

    public void OpenDisplay(PBObjLib.Display aDisplay)
    {
      if (!IsOurDisplay(aDisplay))
        return;

      m_cpDisplays.Add(new ConnectionPoint(aDisplay, this, typeof(PBObjLib.EDisplay)));

      // Activates the display right after subscribing, using and then clearing any pending
      // new-display flag.
      ActivateDisplay(aDisplay, newDisplayNotActivatedYet);

      newDisplayNotActivatedYet = false;
    }

    public void OpenProcbook(PBObjLib.ProcBook aProcbook)
    {
    }

    public void ProcbookActivate(PBObjLib.ProcBook aProcbook)
    {
    }

    public void ProcbookDeactivate(PBObjLib.ProcBook aProcbook)
    {
    }

    public void TabWindowToolTipText(ref string ToolTip, PBObjLib.PBTabWindow TabWindow, int TabIndex)
    {
    }

    /// <summary>
    /// Releases the COM reference the host passed in for the closing display.
    /// </summary>
    public void TerminateDisplay(PBObjLib.Display aDisplay)
    {
      Interop.ReleaseCOM(aDisplay);
    }

    void DockWindowControl_Load(object sender, EventArgs e)
    {
      // The context menu handlers are attached on Load, and Dispose detaches them from the same
      // menu.
      AFMenu afmenu = (AFMenu)this.afViewControl.ContextMenuStrip;
      if (afmenu != null)
      {
        afmenu.BeforeOpening += new System.ComponentModel.CancelEventHandler(afmenu_BeforeOpening);
        afmenu.Opening += new System.ComponentModel.CancelEventHandler(afmenu_Opening);
        afmenu.Opened += new EventHandler(afmenu_Opened);
        afmenu.MenuItemClicked += new MenuItemClickedEventHandler(afmenu_MenuItemClicked);
      }

      // filterCtrl is normally found later, in afViewControl_Load, so this runs only if it was
      // already found.
      if (this.filterCtrl != null)
        this.filterCtrl.IncludeChildrenChecked = false;
    }

    /// <summary>
    /// Runs only when a display is active and the mask is not empty. It searches element names in
    /// the connection's database, sorted by name and capped at 100 results, adds the matches and
    /// stores the mask. If there is no database, the connection's PI system is recorded as a bad
    /// server for the active display.
    /// </summary>
    private void btnGo_Click(object sender, EventArgs e)
    {
      try
      {
        if ((m_display != null) && (!string.IsNullOrEmpty(txtMask.Text)))
        {
          using (new WaitCursor())
          {
            Connect d = Connect as Connect;
            AFObjectWrapper wrappedDb = d.Database;
            if (null != wrappedDb)
            {
              wrappedDb.Refresh();

              AddToViewControl(AFObjectWrapperFactory.FindElements(d.Database, null, txtMask.Text, AFSearchField.Name, true, AFSortField.Name, AFSortOrder.Ascending, 100 /* max results to show */));

              persistence.AddUpdateNamedValue(m_display, NonTranslatableResources.NV_SEARCHMASK, txtMask.Text, false);
            }
            else
            {
              d.AddBadServerForDisplay(d.ActiveDisplay, d.PISystem.ToString());
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Resources.IDS_ELEMENT_RELATIVE_DISPLAY);
      }
    }

    void btnElementSearch_Click(object sender, EventArgs e)
    {
      ShowSearchDialog();
    }

    /// <summary>
    /// ImageIndex records the state: 1 is collapsed, 0 is expanded. The layout is applied only when
    /// the state actually changes. The AC view always collapses. Expanded height example: a header
    /// of 22, a btnGo height of 23 and a btnGo.Top of 4 give a splitter distance of 22 + 23 + 8 =
    /// 53.
    /// </summary>
    private void CollapseSearch(bool bCollapse)
    {
      if ((Connect != null) && Connect.IsACView)
        bCollapse = true;

      if (bCollapse && this.btnSearchExpand.ImageIndex != 1)
      {
        this.btnSearchExpand.ImageIndex = 1;
        splitContainer1.Size = new Size(splitContainer1.Width, splitContainer1.Panel1.Height + splitContainer1.Panel2.Height);
#pragma warning disable 612,618
        // SplitterDistance is set only when the container has width.
        if (splitContainer1.Width > 0)
          splitContainer1.SplitterDistance = SearchPanelHeader.Height;
#pragma warning restore 612,618
        splitContainer1.FixedPanel = FixedPanel.Panel1;
        splitContainer1.IsSplitterFixed = true;
      }
      if (!bCollapse && this.btnSearchExpand.ImageIndex != 0)
      {
        this.btnSearchExpand.ImageIndex = 0;
        splitContainer1.Size = new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height + splitContainer1.Panel2.Height);
#pragma warning disable 612,618
        if (splitContainer1.Width > 0)
          splitContainer1.SplitterDistance = SearchPanelHeader.Height + btnGo.Height + btnGo.Top * 2;
#pragma warning restore 612,618
        splitContainer1.FixedPanel = FixedPanel.Panel1;
        splitContainer1.IsSplitterFixed = true;
      }

      // The header uses caption colours when expanded and plain control colours when collapsed.
      SearchPanelHeader.BackColor = (this.btnSearchExpand.ImageIndex == 1) ? SystemColors.Control : SystemColors.ActiveCaption;
      SearchPanelHeader.ForeColor = (this.btnSearchExpand.ImageIndex == 1) ? SystemColors.ControlText : SystemColors.ActiveCaptionText;
    }

    void btnSearchExpand_Click(object sender, EventArgs e)
    {
      // Toggles the panel: expanded (0) collapses, and anything else expands. The new state is
      // then stored on the display.
      CollapseSearch(btnSearchExpand.ImageIndex == 0);

      if (btnSearchExpand.ImageIndex == 1)
        persistence.AddUpdateNamedValue(m_display, NonTranslatableResources.NV_SEARCHPANELCOLLAPSED, true.ToString(), false);
      else
        persistence.AddUpdateNamedValue(m_display, NonTranslatableResources.NV_SEARCHPANELCOLLAPSED, false.ToString(), false);
    }

    /// <summary>
    /// The selection may arrive as a collection or as one element, and a single element is wrapped
    /// into a one-item collection. Exactly one element is stored as the selection. An empty
    /// selection restores the stored one. More than one element stores nothing.
    /// </summary>
    private void afViewControl_ItemSelected(object sender, SelectionChangeEventArgs e)
    {
      AFNamedCollection<AFElement> aNC = e.SelectedObject as AFNamedCollection<AFElement>;
      AFElement aFE = e.SelectedObject as AFElement;

      if (null == aNC && null != aFE)
      {
        aNC = new AFNamedCollectionList<AFElement>();
        aNC.Add(aFE);
      }

      if (null != aNC)
      {
        if (aNC.Count == 1)
        {
          // In the AC view, m_display is taken from the host's active display before the selection
          // is stored.
          if (Connect.IsACView)
          {
            m_display = Connect.ActiveDisplay;
          }
          if (null != m_display && persistence.UpdateSelection(m_display, AFObjectWrapperFactory.NewWrapper(aNC[0])))
          {
            ContextUpdated();
          }
        }

        else if (aNC.Count == 0)
          ResetContextSelection();
      }

      // Updates the Remove item's enabled state to match the new selection.
      AddUpdateContextMenus();
    }

    private void afmenu_BeforeOpening(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    private void afmenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      AddUpdateContextMenus();
    }

    /// <summary>
    /// Adds the Remove and Show Full Paths items the first time the menu opens and afterwards only
    /// updates them. Remove is found by its MergeIndex and Show Full Paths by its item name. Remove
    /// is enabled only when a listed element is selected, and the Delete key also triggers it.
    /// </summary>
    void AddUpdateContextMenus()
    {
      AFMenu afmenu = (AFMenu)this.afViewControl.ContextMenuStrip;
      if (afmenu != null)
      {
        ToolStripMenuItem miRemoveAreaDb = afmenu.FindMenuItem(RemoveAreaCommand);
        if (miRemoveAreaDb == null)
        {
          afmenu.AddSeparator();
          ToolStripMenuItem menuRemove = new ToolStripMenuItem(Resources.IDS_REMOVEAREA);
          menuRemove.Enabled = this.IsElementOfInterestSelected();
          menuRemove.MergeIndex = (int)RemoveAreaCommand;
          menuRemove.ShortcutKeys = Keys.Delete;
          afmenu.Items.Add(menuRemove);
        }
        else
        {
          miRemoveAreaDb.Enabled = this.IsElementOfInterestSelected();
        }

        {
          ToolStripMenuItem miShowFullPaths = (ToolStripMenuItem)afmenu.Items[Resources.IDS_SHOWFULLPATHS];

          if (miShowFullPaths == null)
          {
            //need to add menus
            ToolStripMenuItem menuShowFullPaths = new ToolStripMenuItem(Resources.IDS_SHOWFULLPATHS);
            menuShowFullPaths.Name = Resources.IDS_SHOWFULLPATHS;
            menuShowFullPaths.Checked = this.afViewControl.ShowFullPathInNameColumn;
            afmenu.Items.Add(menuShowFullPaths);
          }
          else
          {
            miShowFullPaths.Checked = this.afViewControl.ShowFullPathInNameColumn;
          }
        }
      }
    }

    /// <summary>
    /// True if any selected item's path matches a top-level listed element; a selected child
    /// element alone returns false.
    /// </summary>
    bool IsElementOfInterestSelected()
    {
      IList<AFObjectWrapper> awSelection = this.afViewControl.AFSelection;
      IList<AFObjectWrapper> awList = this.afViewControl.AFObject;

      if (awSelection == null || awList == null || awSelection.Count == 0)
        return false;

      for (int ii = 0; ii < awSelection.Count; ii++)
      {
        AFObjectWrapper afSelected = awSelection[ii];

        foreach (AFObjectWrapper afWrapper in awList)
        {
          if (afSelected.GetPath() == afWrapper.GetPath())
            return true;
        }
      }

      return false;
    }

    void afmenu_Opened(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Remove is recognised by MergeIndex and Show Full Paths by its text. The full-path setting
    /// flips the current checked state and is stored on the host's active display rather than on
    /// m_display. The check mark is refreshed the next time the menu opens.
    /// </summary>
    void afmenu_MenuItemClicked(object sender, MenuItemClickedEventArgs e)
    {
      if (!(this.afViewControl.ContextMenuStrip is AFMenu))
        return;

      if (e.ClickedItem.MergeIndex == (int)RemoveAreaCommand)
      {
        this.RemoveSelectedItems();

        e.Handled = true;

      }
      else if (e.ClickedItem.Text == Resources.IDS_SHOWFULLPATHS)
      {
        this.afViewControl.ShowFullPathInNameColumn = !((ToolStripMenuItem)e.ClickedItem).Checked;

        PBObjLib.Display disp = Connect.ActiveDisplay;
        if (disp != null)
        {
          persistence.AddUpdateNamedValue(disp, NonTranslatableResources.NV_SHOWFULLPATHS, this.afViewControl.ShowFullPathInNameColumn.ToString(), false);
        }
      }
    }

    void txtMask_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        // Enter runs the same search as the Go button; btnGo_Click does not read its arguments, so
        // passing nulls is harmless.
        btnGo_Click(null, null);
      }
    }

    private void toolStripButtonHelp_Click(object sender, EventArgs e)
    {
      OSIsoft.PB.Utilities.Help.ShowHelp(this, helpProvider1, true, false, Connect.IsACView);
    }

    void DockWindowControl_Resize(object sender, EventArgs e)
    {
      // The mask box ends 10 pixels left of the Go button; for example, btnGo.Left of 180 gives a
      // width of 170.
      this.txtMask.Width = btnGo.Left - 10;

      if (-1 == btnSearchExpand.ImageIndex)
        CollapseSearch(false);
    }

    /// <summary>
    /// Replaces the list without choosing a selection. The view control is shown only when the list
    /// is not empty, and the instructions label otherwise. inAFSetObject suppresses filter saves
    /// while the list is replaced, and the previous filter text is reapplied afterwards.
    /// </summary>
    void SetViewControlList_WithoutSelection(IList<AFObjectWrapper> list)
    {
      string filterStr = this.afViewControl.FilterString;
      this.afViewControl.Visible = list.Count > 0;
      this.Instructions.Visible = list.Count == 0;
      this.inAFSetObject = true;
      this.afViewControl.AFSetObject(list, null, null, null);
      this.inAFSetObject = false;
      if (!string.IsNullOrEmpty(filterStr))
      {
        this.afViewControl.FilterString = filterStr;
      }
    }
    bool isActvating;
    /// <summary>
    /// Saves the view control's filter text to the display, except during activation, while the
    /// list is being replaced, or when no display is set.
    /// </summary>
    void ViewControl_FilterChanged(object sender, EventArgs e)
    {
      if (isActvating)
        return;

      if (null != m_display && !this.inAFSetObject)
      {
        persistence.SaveFilterString(m_display, this.afViewControl.FilterString);
      }
    }

    bool inAFSetObject;
    /// <summary>
    /// Selects the first listed element when the list is not empty and nothing is selected, then
    /// stores the selection and notifies the host if it changed.
    /// </summary>
    void SetViewControlList(IList<AFObjectWrapper> list)
    {
      SetViewControlList_WithoutSelection(list);

      if ((this.afViewControl.AFObject.Count > 0) && this.afViewControl.AFSelection.Count == 0)
      {
        List<AFObjectWrapper> listTemp = new List<AFObjectWrapper>();
        listTemp.Add(this.afViewControl.AFObject[0]);
        this.afViewControl.AFSelection = listTemp;
      }
      UpdateSelection();
    }

    protected void errorProvider_Click(object sender, EventArgs args)
    {
      Results_Click(sender, args);
    }


    /// <summary>
    /// Shows the upgrade results most recently passed to ShowErrorIcon.
    /// </summary>
    private void Results_Click(object sender, EventArgs e)
    {
      MigrationStatusDialog diag = new MigrationStatusDialog(this.upgradeResults, Connect.IsACView);

      diag.ShowDialog(); 
    }

    /// <summary>
    /// Finds the filter input inside the view control's grid page and routes both its change and
    /// clear events to ViewControl_FilterChanged. The null check means the lookup and subscription
    /// happen only once.
    /// </summary>
    private void afViewControl_Load(object sender, EventArgs e)
    {
      if (null == this.filterCtrl)
      {

  #pragma warning disable 612,618
        List<Control> controls = null;
        Control ccTemp = this.afViewControl.FindFilterControl(this.afViewControl.Controls, ref controls, typeof(OSIsoft.AF.UI.PropertyPage.AFGridPage));
        if (ccTemp != null)
        {
          this.filterCtrl = this.afViewControl.FindFilterControl(ccTemp.Controls, ref controls, typeof(AFSimpleSearchInputCtrl)) as AFSimpleSearchInputCtrl;
          if (this.filterCtrl != null)
          {
            this.filterCtrl.SearchChanged += new AFSimpleSearchInputCtrl.SearchChangedEventHandler(this.ViewControl_FilterChanged);
            this.filterCtrl.SearchCleared += new AFSimpleSearchInputCtrl.SearchClearedEventHandler(this.ViewControl_FilterChanged);
          }
        }
      }
    }

    /// <summary>
    /// Members of the display event interface from here on do nothing; the interface requires them.
    /// </summary>
    public void Activate()
    {
    }

    public void AfterAttachmentAdded(PBObjLib.Attachments pAttachments, PBObjLib.Attachment pAttachment)
    {
    }

    public void AfterAttachmentDeleted(PBObjLib.Attachments pAttachments, PBObjLib.Attachment pAttachment)
    {
    }

    public void AfterConnectionBroken(PBObjLib.IDualConnector pConnector, bool bIsFrom, PBObjLib.ConnectionPoint pConnectionPoint)
    {
    }

    public void AfterConnectionMade(PBObjLib.IDualConnector pConnector, bool bIsFrom, PBObjLib.ConnectionPoint pConnectionPoint)
    {
    }

    public void AfterConnectionPointAdded(PBObjLib.ConnectionPoint pConnectionPoint)
    {
    }

    public void AfterConnectionPointDeleted(PBObjLib.Symbol pSymbol, string Name)
    {
    }

    public void AfterConnectionPointNameChanged(PBObjLib.ConnectionPoint pConnPt, string NewName)
    {
    }

    public void AfterDirectionChange(PBObjLib.IDualConnector pConnector, PBObjLib.pbFlowDirection OldConnectionDirection)
    {
    }

    public void AfterSave()
    {
    }

    public void AfterSymbolAdded(PBObjLib.Symbol pSymbol)
    {
    }

    public void AfterSymbolAttached(PBObjLib.Symbol pSymbol, PBObjLib.Symbol pSymbolAttached)
    {
    }

    public void AfterSymbolDetached(PBObjLib.Symbol pSymbol, PBObjLib.Symbol pSymbolDetached)
    {
    }

    public void BeforeAttachmentAdded(PBObjLib.Attachments pAttachments, PBObjLib.Attachment pAttachment, ref bool Cancel)
    {
    }

    public void BeforeAttachmentDeleted(PBObjLib.Attachments pAttachments, PBObjLib.Attachment pAttachment, ref bool Cancel)
    {
    }

    public void BeforeClose(ref bool bCancelDefault)
    {
    }

    public void BeforeConnectionBroken(PBObjLib.IDualConnector pConnector, bool bIsFrom, PBObjLib.ConnectionPoint pConnectionPoint, ref bool Cancel)
    {
    }

    public void BeforeConnectionMade(PBObjLib.IDualConnector pConnector, bool bIsFrom, PBObjLib.ConnectionPoint pConnectionPoint, ref bool Cancel)
    {
    }

    public void BeforeConnectionPointAdded(PBObjLib.Symbol pSymbol, string Name, double WidthRatio, double HeightRatio, ref PBObjLib.pbConnPtAddAction Action, PBObjLib.IDualConnector pConnector, bool bIsFrom, ref PBObjLib.ConnectionPoint pOverrideConnectionPoint)
    {
    }

    public void BeforeConnectionPointDeleted(PBObjLib.ConnectionPoint pConnectionPoint, ref PBObjLib.pbConnPtDeleteAction Action)
    {
    }

    public void BeforeConnectionPointNameChanged(PBObjLib.ConnectionPoint pConnPt, string NewName, ref PBObjLib.pbConnPtRenameAction Action)
    {
    }

    public void BeforeDirectionChange(PBObjLib.IDualConnector pConnector, PBObjLib.pbFlowDirection ConnectionDirection, ref bool Cancel)
    {
    }

    public void BeforeDoubleClick(ref bool bCancelDefault, int lvarX, int lvarY)
    {
    }

    public void BeforePrint(ref bool bCancel)
    {
    }

    public void BeforeRightClick(ref bool bCancelDefault, int lvarX, int lvarY)
    {
    }

    public void BeforeSave(bool bSaveAsUi, ref bool bCancel)
    {
    }

    public void BeforeSymbolAdded(PBObjLib.Symbol pSymbol, ref bool CancelDefault)
    {
    }

    public void BeforeSymbolAttached(PBObjLib.Symbol pSymbol, PBObjLib.Symbol pSymbolToAttach, ref bool bCancel)
    {
    }

    public void BeforeSymbolDelete(PBObjLib.Symbol pSymbol, ref bool CancelDefault)
    {
    }

    public void BeforeSymbolDetached(PBObjLib.Symbol pSymbol, PBObjLib.Symbol pSymbolToDetach, ref bool bCancel)
    {
    }

    public void Click(int lvarX, int lvarY)
    {
    }

    public void ConnectionPointCursor(PBObjLib.ConnectionPoint pConnectionPoint, bool bIsFrom, ref int hCursor)
    {
    }

    public void ConnectionPointToolTipText(ref string ToolTip, PBObjLib.ConnectionPoint pConnectionPoint)
    {
    }

    public void DataUpdate()
    {
    }

    public void Deactivate()
    {
    }

    public void OnOleDrop(PBObjLib.PBDataObject pData, int DropEffect, int lvarX, int lvarY, ref bool CancelDefault)
    {
    }

    public void Open()
    {
    }

    public void Scroll(int lLeft, int lTop, int lWidth, int lHeight, int lDeltaX, int lDeltaY)
    {
    }

    public void SelectionChange()
    {
    }

    public void Size(int lWidth, int lHeight, int lDeltaX, int lDeltaY)
    {
    }

    public void Terminate()
    {
    }

    public void ToolTipText(ref string ToolTip, ref PBObjLib.Symbol ttsym)
    {
    }

    public void TimeRangeChange(string StartTime, string EndTime)
    {
    }

    public void TimeRangeChangeUTC(double StartTime, double EndTime)
    {
    }

    #region privates
    /// <summary>
    /// Builds the layout. The split container holds the search panel (header, mask box, Go and
    /// dialog buttons) above the areas panel (header with Results button, instructions label, view
    /// control). Sizes and positions come from the resource file.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DockWindowControl));
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.txtMask = new OSIsoft.PB.Utilities.Controls.WMTextBox();
      this.btnGo = new System.Windows.Forms.Button();
      this.btnElementSearch = new System.Windows.Forms.Button();
      this.SearchPanelHeader = new System.Windows.Forms.Panel();
      this.btnSearchExpand = new System.Windows.Forms.Button();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.lblSearch = new System.Windows.Forms.Label();
      this.plAreas = new System.Windows.Forms.Panel();
      this.Instructions = new System.Windows.Forms.Label();
      this.afViewControl = new WrappedAFViewControl_Element();
      this.AreasPanelHeader = new System.Windows.Forms.Panel();
      this.Results = new System.Windows.Forms.Button();
      this.lblAreas = new System.Windows.Forms.Label();
      this.panelControls = new System.Windows.Forms.Panel();
      this.ToolStripPanel = new System.Windows.Forms.Panel();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.errorProvider = new ExtendedErrorProvider(this.components, false);
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.SearchPanelHeader.SuspendLayout();
      this.plAreas.SuspendLayout();
      this.AreasPanelHeader.SuspendLayout();
      this.ToolStripPanel.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      resources.ApplyResources(this.splitContainer1, "splitContainer1");
      this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.panelButtons);
      this.splitContainer1.Panel1.Controls.Add(this.SearchPanelHeader);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.plAreas);
      this.splitContainer1.Panel2.Controls.Add(this.AreasPanelHeader);
      // 
      // panelButtons
      // 
      resources.ApplyResources(this.panelButtons, "panelButtons");
      this.panelButtons.Controls.Add(this.txtMask);
      this.panelButtons.Controls.Add(this.btnGo);
      this.panelButtons.Controls.Add(this.btnElementSearch);
      this.helpProvider1.SetShowHelp(this.panelButtons, ((bool)(resources.GetObject("panelButtons.ShowHelp"))));
      this.panelButtons.Name = "panelButtons";
      // 
      // txtMask
      // 
      this.txtMask.WaterMark = null;
      resources.ApplyResources(this.txtMask, "txtMask");
      this.txtMask.Name = "txtMask";
      this.helpProvider1.SetShowHelp(this.txtMask, ((bool)(resources.GetObject("txtMask.ShowHelp"))));
      this.txtMask.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMask_KeyDown);
      // 
      // btnGo
      // 
      resources.ApplyResources(this.btnGo, "btnGo");
      this.btnGo.Image = global::OSIsoft.PB.ElementContext.Properties.Resources.Go1;
      this.btnGo.Name = "btnGo";
      this.toolTip1.SetToolTip(this.btnGo, resources.GetString("btnGo.ToolTip"));
      this.btnGo.UseVisualStyleBackColor = true;
      this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
      // 
      // btnElementSearch
      // 
      resources.ApplyResources(this.btnElementSearch, "btnElementSearch");
      this.btnElementSearch.Image = global::OSIsoft.PB.ElementContext.Properties.Resources.AFExplorer;
      this.btnElementSearch.Name = "btnElementSearch";
      this.toolTip1.SetToolTip(this.btnElementSearch, resources.GetString("btnElementSearch.ToolTip"));
      this.btnElementSearch.UseVisualStyleBackColor = true;
      this.btnElementSearch.Click += new System.EventHandler(this.btnElementSearch_Click);
      // 
      // SearchPanelHeader
      // 
      resources.ApplyResources(this.SearchPanelHeader, "SearchPanelHeader");
      this.SearchPanelHeader.BackColor = System.Drawing.SystemColors.ActiveCaption;
      this.SearchPanelHeader.Controls.Add(this.btnSearchExpand);
      this.SearchPanelHeader.Controls.Add(this.lblSearch);
      this.SearchPanelHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.SearchPanelHeader.Name = "SearchPanelHeader";
      // 
      // btnSearchExpand
      // 
      resources.ApplyResources(this.btnSearchExpand, "btnSearchExpand");
      this.btnSearchExpand.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.btnSearchExpand.ImageList = this.imageList1;
      this.btnSearchExpand.MinimumSize = new System.Drawing.Size(0, 16);
      this.btnSearchExpand.Name = "btnSearchExpand";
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
      // 
      // plAreas
      // 
      resources.ApplyResources(this.plAreas, "plAreas");
      this.plAreas.Controls.Add(this.Instructions);
      this.plAreas.Controls.Add(this.afViewControl);
      this.plAreas.Name = "plAreas";
      // 
      // Instructions
      // 
      resources.ApplyResources(this.Instructions, "Instructions");
      this.Instructions.Name = "Instructions";
      // 
      // afViewControl
      // 
      this.afViewControl.BackColor = System.Drawing.Color.Transparent;
      this.afViewControl.Cursor = System.Windows.Forms.Cursors.Default;
      this.afViewControl.DisplayPathLabel = false;
      resources.ApplyResources(this.afViewControl, "afViewControl");
      this.afViewControl.FilterString = "";
      this.afViewControl.HelpContext = ((long)(0));
      this.afViewControl.MultiSelect = false;
      this.afViewControl.Name = "afViewControl";
      this.afViewControl.ItemSelected += new OSIsoft.AF.UI.ItemSelectedEventHandler(this.afViewControl_ItemSelected);
      // 
      // AreasPanelHeader
      // 
      resources.ApplyResources(this.AreasPanelHeader, "AreasPanelHeader");
      this.AreasPanelHeader.BackColor = System.Drawing.SystemColors.ActiveCaption;
      this.AreasPanelHeader.Controls.Add(this.Results);
      this.AreasPanelHeader.Controls.Add(this.lblAreas);
      this.AreasPanelHeader.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.AreasPanelHeader.Name = "AreasPanelHeader";
      // 
      // Results
      // 
      this.Results.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.Results, "Results");
      this.Results.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Results.MaximumSize = new System.Drawing.Size(200, 0);
      this.Results.Name = "Results";
      this.toolTip1.SetToolTip(this.Results, resources.GetString("Results.ToolTip"));
      this.Results.UseVisualStyleBackColor = true;
      this.Results.Click += new System.EventHandler(this.Results_Click);
      // 
      // lblAreas
      // 
      resources.ApplyResources(this.lblAreas, "lblAreas");
      this.lblAreas.MinimumSize = new System.Drawing.Size(0, 22);
      this.lblAreas.Name = "lblAreas";
      // 
      // panelControls
      // 
      resources.ApplyResources(this.panelControls, "panelControls");
      this.panelControls.Name = "panelControls";
      // 
      // ToolStripPanel
      // 
      resources.ApplyResources(this.ToolStripPanel, "ToolStripPanel");
      this.ToolStripPanel.Controls.Add(this.toolStrip1);
      this.ToolStripPanel.Name = "ToolStripPanel";
      // 
      // toolStrip1
      // 
      resources.ApplyResources(this.toolStrip1, "toolStrip1");
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHelp});
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // toolStripButtonHelp
      // 
      this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonHelp.Image = global::OSIsoft.PB.ElementContext.Properties.Resources.Help;
      resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
      this.toolStripButtonHelp.Name = "toolStripButtonHelp";
      this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // DockWindowControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.ToolStripPanel);
      this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.Name = "DockWindowControl";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.Load += new System.EventHandler(this.DockWindowControl_Load);
      this.Resize += new System.EventHandler(this.DockWindowControl_Resize);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.panelButtons.PerformLayout();
      this.SearchPanelHeader.ResumeLayout(false);
      this.SearchPanelHeader.PerformLayout();
      this.plAreas.ResumeLayout(false);
      this.AreasPanelHeader.ResumeLayout(false);
      this.AreasPanelHeader.PerformLayout();
      this.ToolStripPanel.ResumeLayout(false);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblAreas;
    private System.Windows.Forms.Panel SearchPanelHeader;
    private System.Windows.Forms.Button btnSearchExpand;
    private System.Windows.Forms.Label lblSearch;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Panel panelControls;
    private System.Windows.Forms.Button btnElementSearch;
    private System.Windows.Forms.Button btnGo;
    private System.Windows.Forms.Panel plAreas;
    private System.Windows.Forms.Panel AreasPanelHeader;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Panel ToolStripPanel;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Label Instructions;
    private System.Windows.Forms.Panel panelButtons;
    private WMTextBox txtMask;
    private ExtendedErrorProvider errorProvider;
    /// <summary>
    /// Button in the areas header that opens the migration status dialog; ShowErrorIcon controls
    /// when it is visible.
    /// </summary>
    private System.Windows.Forms.Button Results;
    #endregion
  }
}
