/*
 * Provides a COM-visible WinForms control for choosing an AF database, browsing its elements in a
 * tree and searching them by name or through an advanced search dialog. A database reaches the
 * display either through the Database setter or through a commit in the database picker, and both
 * paths end in DatabaseChange. DatabaseChange points the picker and the tree at that database and
 * passes the database and its PI system to the Connect object. Searches replace the tree's
 * contents with a single search-result node, and clearing the search text puts the database's
 * element collection back as the root. Tree selection, double-click and context-menu activity are
 * raised again as this control's own events. The action button switches between an update role and
 * a reconnect role, driven by the host's calls to ConnectStatus and SetDisplayActive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OSIsoft.AF;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Diagnostics;
using OSIsoft.AF.UI;
using OSIsoft.AF.PI;
using Resource = FoundationAFControls.Resource;

namespace OSIsoft.PB.FoundationAFControls
{
   /// <summary>
   /// The AFBrowserView COM control
   /// </summary>
   [ProgId("FoundationAFControls.ctlBrowserView")]
   [ClassInterface(ClassInterfaceType.AutoDispatch)]
   [Guid("7B877615-B19A-4d4b-ACBF-7C038D60CE5C")]
   public class ctlBrowserView :
      ActiveXBaseControl
   {
      /// <summary>
      /// Backs Initializing, which is set while DatabaseChange or Render is running so that a
      /// nested Render call returns without doing anything.
      /// </summary>
      protected bool mInitializing;
      /// <summary>
      /// Backing flags for DatabaseChanged and SystemChanged; every assignment through those
      /// properties also calls Render.
      /// </summary>
      protected bool mDatabaseChanged;
      protected bool mSystemChanged;

      protected PISystem mafSystem;
      /// <summary>
      /// Backing store for Database; afDatabasePicker_SelectionCommitted also writes it directly,
      /// without going through the setter.
      /// </summary>
      protected AFDatabase mDatabase;

      /// <summary>
      /// Passed to ElementSearchDialog.RegistryLocation, which determines where the advanced search
      /// dialog loads and saves its criteria.
      /// </summary>
      protected const string kRegistryLocation = "PB_BrowserView";
      protected const string kElementsKey = "PB_AFDB_ElementsSearch";

      /// <summary>
      /// Created by SetElementsMenuEvents only when the tree has a context menu. ElementMenuOpen
      /// inserts it into that menu each time the menu opens.
      /// </summary>
      protected ToolStripMenuItem findMenuItem;

      /// <summary>
      /// Assigned as the MergeIndex of findMenuItem, and compared against the clicked item's
      /// MergeIndex in menu_MenuItemClicked to recognise the locate command.
      /// </summary>
      protected AFMenu.MenuCommand findMenuItemCommand =
         (AFMenu.MenuCommand)254;

      /// <summary>
      /// Stored by SetDisplayActive; it decides whether the update button remains visible once the
      /// connection is reported as good again or after a reconnect.
      /// </summary>
      protected bool displayActive;

      private IContainer components;
      private Button btnAdvancedSearch;
      private AFSimpleSearchInputCtrl afSearchInput;
      private AFDatabasePicker afDatabasePicker;
      private Label lblUpgraded;
      private Button btnAction;
      private AFTreeView aftElements;

      /// <summary>
      /// InitializeComponent has to run first, because SetElementsMenuEvents reads aftElements. The
      /// action button starts out hidden, showing the update caption.
      /// </summary>
      public ctlBrowserView()
      {
         InitializeComponent();

         // Now we wire up the control to the AF Data Library. 
         SetElementsMenuEvents();

         btnAction.Text = Resource.BUTTON_UPDATE;
         btnAction.Visible = false;
      }

      /// <summary>
      /// Host-side connection object. This control calls it to pass on the system and database, to
      /// read the current database, to show an element and to upgrade symbols, and none of those
      /// calls check it for null.
      /// </summary>
      public IAFDBConnect Connect { get; set; }

      #region Event Handlers

#pragma warning disable 67
      /// <summary>
      /// Raised from both AfterSelect and NodeMouseClick, and only when the tree's selection is an
      /// AFElement, so one user action can notify listeners more than once.
      /// </summary>
      public event AFCtlEventHandler ElementSelected;

#pragma warning restore 67

      protected virtual void OnElementSelected(AFCtlEventArgs e)
      {
         if (ElementSelected != null)
         {
            ElementSelected(this, e);
         }
      }

#pragma warning disable 67
      public event AFCtlEventHandler ElementDoubleClick;

#pragma warning restore 67

      protected virtual void OnElementDoubleClick(AFCtlEventArgs e)
      {
         if (ElementDoubleClick != null)
         {
            ElementDoubleClick(this, e);
         }
      }

#pragma warning disable 67
      public event CancelEventHandler MenuOpening;

#pragma warning restore 67

      /// <summary>
      /// When sender is null, the control itself is used as the sender, so listeners never receive
      /// a null sender through this method.
      /// </summary>
      protected virtual void OnMenuOpening(object sender, CancelEventArgs e)
      {
         if (sender == null)
         {
            sender = this; //in this case, the sender is the ctlBrowserView control
         }
         if (MenuOpening != null)
         {
            MenuOpening(sender, e);
         }
      }

#pragma warning disable 67
      public event MenuItemClickedEventHandler MenuItemSelected;

#pragma warning restore 67

      protected virtual void OnMenuItemSelected(object sender, MenuItemClickedEventArgs e)
      {
         if (sender == null)
         {
            sender = this; //in this case, the sender is the ctlBrowserView control
         }
         if (MenuItemSelected != null)
            MenuItemSelected(sender, e);
      }

      #endregion

      #region Properties
      /// <summary>
      /// Return the PISystem object 
      /// </summary>
      public PISystem afSystem
      {
         // Reads the system from the database picker, not from a stored field.
         get { return afDatabasePicker.PISystem; }
      }

      /// <summary>
      /// Gets and sets the Database being displayed.
      /// </summary>
      public AFDatabase Database
      {
         get
         {
            return mDatabase;
         }
         set
         {
            // Assigning the database that is already set does nothing. Assigning null stores null
            // but leaves the picker, the tree and Connect on the previous database.
            if (object.Equals(mDatabase, value))
            {
               return;
            }
            mDatabase = value;
            if (value != null)
            {
               DatabaseChange(value);
            }
         }
      }

      /// <summary>
      /// SystemChanged is used as a flag to indicate when to perform a redraw operation.
      /// </summary>
      protected bool SystemChanged
      {
         get
         {
            return mSystemChanged;
         }
         set
         {
            mSystemChanged = value;
            // Render runs on every assignment, including the resets to false inside Render's own
            // finally block.
            Render();
         }
      }

      /// <summary>
      /// Database changed is used as a flag to indicate when to perform a redraw operation.
      /// </summary>
      protected bool DatabaseChanged
      {
         get
         {
            return mDatabaseChanged;
         }
         set
         {
            mDatabaseChanged = value;
            Render();
         }
      }

      /// <summary>
      /// Called by PISystemChanged and DatabaseChanged to decide if a redraw operation is needed.
      /// </summary>
      private void Render()
      {
         if (Initializing)
         {
            return;
         }

         try
         {
            Initializing = true;

            if (SystemChanged)
            {
               DatabaseChange(null);
            }
            else if (DatabaseChanged)
            {
               DatabaseChange(Database);
            }
         }
         catch (Exception)
         {
         }
         finally
         {
            // These resets call Render again through the setters. That nested call returns
            // straight away while Initializing is still true, which is why Initializing is cleared
            // last.
            SystemChanged = false;
            DatabaseChanged = false;
            Initializing = false;
         }
      }

      /// <summary>
      /// Order of work: the picker shows the database, the tree's root becomes its element
      /// collection, then Connect receives the system and then the database. An exception at any
      /// step is discarded, so the steps before it stay applied and the ones after it are skipped.
      /// </summary>
      protected void DatabaseChange(AFDatabase database)
      {
         // A null database leaves the picker, the tree, Connect and Initializing untouched.
         if (database == null)
         {
            return;
         }
         try
         {
            Initializing = true;
            afDatabasePicker.AFDatabase = database;
            aftElements.SetAFRoot(database.Elements, null, null);
               Connect.SetPISystem(database.PISystem);
               Connect.SetAFDatabase(database);
         }
         catch (Exception)
         {

         }
         finally
         {
            Initializing = false;
         }

      }

      protected bool Initializing
      {
         get
         {
            return mInitializing;
         }
         set
         {
            mInitializing = value;
         }
      }

      /// <summary>
      /// The tree's current root. After a search, AddSearchResults sets it to null, and
      /// FindElements sets it back to the database's elements before each search.
      /// </summary>
      public object AFRoot
      {
         get { return aftElements.AFRoot; }
      }

      public AFObject afSelection
      {
         get { return aftElements.AFSelection as AFObject; }
         // Values assigned here are ignored.
         set
         {
            //unsupported
         }
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Only element selections are reported; other nodes, such as the search-result node, raise
      /// nothing.
      /// </summary>
      private void aftElements_AfterSelect(object sender, TreeViewEventArgs e)
      {
         if (aftElements.AFSelection is AFElement)
         {
            OnElementSelected(new AFCtlEventArgs((AFElement)aftElements.AFSelection, null));
         }
      }

      private void aftElements_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
      {
         if (aftElements.AFSelection is AFElement)
         {
            OnElementSelected(new AFCtlEventArgs((AFElement)aftElements.AFSelection, null));
         }
      }

      private void aftElements_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
      {
         // The double-clicked node is selected first so that AFSelection refers to it rather than
         // to the earlier selection.
         aftElements.SelectedNode = e.Node;
         if (aftElements.AFSelection is AFElement)
         {
            OnElementDoubleClick(new AFCtlEventArgs((AFElement)aftElements.AFSelection, null));
         }
      }

      /// <summary>
      /// Forwards tree help requests to the control's own HelpRequested handling.
      /// </summary>
      private void aftElements_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         OnHelpRequested(hlpevent);
      }

      /// <summary>
      /// Looks for a top-level node by the key "Searches" and creates it only when it is absent, so
      /// repeated calls reuse the same node.
      /// </summary>
      private TreeNode GetSearchNode()
      {
         TreeNode treeNode = aftElements.Nodes["Searches"];
         if (treeNode == null)
         {
            treeNode = aftElements.Nodes.Add("Searches", Resource.ResourceManager.GetString("ctlElementView_SearchNode_Name"));
         }
         return treeNode;
      }

      /// <summary>
      /// AdvancedSearch_Click - user has selected to perform an advanced search - display a dialog to enable the
      /// collection of a user specified searches, including such criteria as
      ///   Name
      ///   Template
      ///   Category
      ///   Date ranges for create, Modify metadata.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnAdvancedSearch_Click(object sender, EventArgs e)
      {
         ShowAdvancedElementsSearch(aftElements);
      }

       /// <summary>
       /// Does nothing without a tree or a database. The dialog loads its saved criteria before it
       /// is shown, saves them only when the user confirms with OK, and is always disposed in the
       /// finally block. Errors are shown to the user through DrawingHelper.
       /// </summary>
       private void ShowAdvancedElementsSearch(AFTreeView treeView)
       {
           if ((treeView == null) || (Database == null))
           {
               return;
           }
           ElementSearchDialog elementSearchDialog = null;
           try {
           	   elementSearchDialog = new ElementSearchDialog();

               // Uses the database obtained from the tree's root, and falls back to the Database
               // property when that lookup returns null, for example after search results have
               // cleared the root.
               AFDatabase db = AFHelper.GetDatabase(AFRoot);
               if (db == null) {
                   db = Database;
               }
               elementSearchDialog.Database = db;

               elementSearchDialog.MultiSelect = true;
               // Both database and system are disabled in the dialog, so the search is limited to
               // the database chosen here.
               elementSearchDialog.EnableDatabase = false;
               elementSearchDialog.EnablePISystem = false;
               elementSearchDialog.RegistryLocation = kRegistryLocation;
               elementSearchDialog.CollectSearchCriteria();

               elementSearchDialog.ReturnEntireQuery = false;

               if (elementSearchDialog.ShowDialog(this) == DialogResult.OK)
               {
                   elementSearchDialog.SaveSearchCriteria();

                   // Matching elements replace the tree's contents, in the same way as a simple
                   // search.
                   AddSearchResults(elementSearchDialog.Elements, treeView, Resource.LABEL_QuickElementSearchResults, Resource.MSG_NoElementsFound);
               }

           }
           catch (Exception ex)
           {
               DrawingHelper.DisplayErrorMessage(this, null, null, ex);
           }
           finally
           {
               if (elementSearchDialog != null)
               {
                   elementSearchDialog.Dispose();
                   elementSearchDialog = null;
               }
           }
       }

      /// <summary>
      /// SetElementsMenuEvents - Now we wire up the Elements Tree context menu to the control.
      /// This is superior to attaching to each node event, because we do not produces extraneous
      /// memory overhead.
      /// </summary>
      private void aftElements_ContextMenuStripChanged(object sender, EventArgs e)
      {
         SetElementsMenuEvents();
      }

      /// <summary>
      /// Attaches the MenuOpen event of the context menu of the elements tree
      /// </summary>
      private void SetElementsMenuEvents()
      {
         AFMenu menu = aftElements.ContextMenuStrip as AFMenu;
         if (aftElements.ContextMenuStrip != null)
         {
            //Attach the open event
            menu.Opening += ElementMenuOpen;
            //Attach the selected event
            menu.MenuItemClicked += menu_MenuItemClicked;

            //Initialize the context menu to display the FIND command
            //Just one item for now.
            findMenuItem = new ToolStripMenuItem(Resource.LOCATE_MENU_ITEM);

            //Use one of two two new, reserved Merge Indices. This one allows the application developer
            //to select where to place the context menu.
            findMenuItem.MergeIndex = (int)findMenuItemCommand;
         }
      }

      /// <summary>
      /// The user has context-clicked a node within the Elements tree. Add the find command to the menu
      /// and show where the element exists in the transfer table, if location is set
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ElementMenuOpen(object sender, CancelEventArgs e)
      {
         // Runs each time the context menu opens. It places the locate item before the current
         // first item, using that item's merge index, adds a separator after it, and then raises
         // MenuOpening so the host can adjust the menu further.
         AFMenu menu = sender as AFMenu;
         if (menu == null)
         {
            return;
         }

         //Although the code can be reduced to one line it is presented over three lines for clarity

         //First, add the find command menu item to the menu.
         AFMenu.InsertTheMenuItemBefore(menu.Items, findMenuItem, (AFMenu.MenuCommand)menu.Items[0].MergeIndex);

         //Add a separator after the find ommand menu item to the menu -- 
         //since the other commands do not add separators before themselves.
         AFMenu.InsertTheSeparatorAfter(menu.Items, findMenuItem);

         //Call OnMenuOpening:
         OnMenuOpening(sender, e);
      }

      private void aftElements_MenuOpen(object sender, CancelEventArgs e)
      {
         OnMenuOpening(sender, e);
      }

      private void ElementMenuClick(object sender, MenuItemClickedEventArgs e)
      {
         OnMenuItemSelected(sender, e);
      }

      /// <summary>
      /// Handles only the item whose MergeIndex equals findMenuItemCommand. It marks that click as
      /// handled and asks Connect to show the selected tree node's object. Other items pass through
      /// untouched.
      /// </summary>
      private void menu_MenuItemClicked(object sender, MenuItemClickedEventArgs e)
      {
         if (!(sender is AFMenu))
         {
            return;
         }

         // You have to check the intergers since the designer will not let you use the command.
         if (e.ClickedItem.MergeIndex == (int)findMenuItemCommand)
         {
            e.Handled = true;
            // Does nothing when no AFTreeNode is selected.
            AFTreeNode searchNode = aftElements.SelectedNode as AFTreeNode;
            if (searchNode != null)
            {
               Connect.ShowElement(searchNode.AFObject, true);
            }
         }
      }

      #endregion

      #region Methods

      private void aftElements_MouseMove(object sender, MouseEventArgs e)
      {
      }

      /// <summary>
      /// The last search text that was acted on, used to skip repeated searches. The option,
      /// include-children, picker and tab handlers reset it to empty so that the next search runs
      /// even when the text has not changed.
      /// </summary>
      public string LastSearchInput { get; set; }

      #region Simple Search Input

      /// <summary>
      /// Handles both SearchChanged and SearchCleared.
      /// </summary>
      private void afSearchInput_SearchChanged(object sender, EventArgs e)
      {
         string text = afSearchInput.Text;
         // The option bit with value 2 makes the comparison ignore case. For example, with that
         // bit set, new text "Pump" after a previous "pump" compares as 0, so no search runs.
         bool ignoreCase = ((int)afSearchInput.AFUITextSearchOption & 2) != 0;

         if (string.Compare(text, LastSearchInput, ignoreCase) == 0)
         {
            return;
         }
         LastSearchInput = text;

         // Empty text brings back the database's full element collection instead of running a
         // search.
         if (string.IsNullOrEmpty(text))
         {
            aftElements.AFRoot = Connect.GetAFDatabase().Elements;
            return;
         }

         // A name-field search that uses the control's current text option and include-children
         // setting, limited to the user's maximum query count.
         SearchOptions searchOptions = new SearchOptions(AFSearchField.Name, afSearchInput.AFUITextSearchOption, afSearchInput.IncludeChildrenChecked, UserSettings.MaximumQueryCount);
         FindElements(searchOptions, aftElements);
      }

      #endregion Simple Search Input

      #region Find Operations

      /// <summary>
      /// Add the search results to a tree view
      /// </summary>
      /// <param name="elements"></param>
      /// <param name="treeView"></param>
      private void AddSearchResults(IAFList elements, AFTreeView treeView, string nodeTitle, string notFound)
      {
         if (elements == null || treeView == null)
         {
            return;
         }

         if (elements.Count > 0)
         {
            treeView.AFRoot = null;

            // The result node is tied to the Database property, not to the database that was
            // actually searched.
            AFSearchResult searchResult = new AFSearchResult(Database);
            searchResult.Text = nodeTitle;
            searchResult.SearchResults = elements;
            TreeNode node = (TreeNode)treeView.Create(null, searchResult);

            if (node != null)
            {
               treeView.SelectedNode = node;
               node.Expand();
            }
         }
         else
         {
            MessageBox.Show(notFound, this.Text);
         }
      }

      /// <summary>
      /// Find and show the elements in the search tree
      /// </summary>
      /// <param name="searchOptions"></param>
      /// <param name="treeView"></param>
      /// <param name="searchRoot"></param>
      private void FindElements(SearchOptions searchOptions, AFTreeView treeView, AFElement searchRoot = null)
      {
         if (searchOptions == null || treeView == null)
         {
            return;
         }
         try
         {
            AFDatabase db = Connect.GetAFDatabase();
            treeView.AFRoot = db.Elements;
            Cursor = Cursors.WaitCursor;
            if (db != null)
            {
               AFSearchResult searchResult = new AFSearchResult(db);
               searchResult.SearchResults = (IAFList)AFElement.FindElements(db, //database
                   searchRoot, //searchRoot
                   searchOptions.ApplySearchOption(afSearchInput.Text), //nameFilter
                   searchOptions.AFSearchField, //searchField
                   searchOptions.IncludeChildren, //searchFullHierarchy
                   AFSortField.Name, //sortField
                   AFSortOrder.Ascending, //sortOrder
                   searchOptions.MaxCount); //maxCount

               // Show the search results in the tree view
               AddSearchResults(searchResult.SearchResults, treeView, Resource.LABEL_QuickElementSearchResults, Resource.MSG_NoElementsFound);
            }
         }
         catch (Exception)
         {

         }
         finally
         {
            Cursor = Cursors.Default;
         }
      }

      #endregion Find Operations

      #endregion Methods

      #region Handle Navigation
      /// <summary>
      /// The simple and advanced search controls are enabled only while the tree has a root.
      /// </summary>
      private void CheckSearchButtonEnabled()
      {
         object afObj = this.AFRoot;

         afSearchInput.Enabled = afObj != null;
         btnAdvancedSearch.Enabled = afObj != null;

         if (!afSearchInput.Enabled)
         {
            return;
         }
         afSearchInput.AddIncludeChildrenToMenu = true;
      }

      private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
      {
         LastSearchInput = string.Empty;
         CheckSearchButtonEnabled();
      }

      private void afSearchInput_AFTextSearchOptionChanged(object sender, EventArgs e)
      {
         LastSearchInput = string.Empty;
      }

      private void afSearchInput_IncludeChildrenChangedEvent(object sender, EventArgs e)
      {
         LastSearchInput = string.Empty;
      }

      /// <summary>
      /// Bypasses the Database setter, so DatabaseChange runs even when the same database is
      /// committed again. If the picker holds no database, mDatabase becomes null and
      /// DatabaseChange does nothing.
      /// </summary>
      private void afDatabasePicker_SelectionCommitted(object sender, SelectionChangeEventArgs e)
      {
         LastSearchInput = string.Empty;
         // Records the picked database in mDatabase, then goes through DatabaseChange directly.
         mDatabase = afDatabasePicker.AFDatabase;
         DatabaseChange(afDatabasePicker.AFDatabase);
      }
      #endregion

      #region Foundation interface for updating
      public void SetUpgraded(bool upgraded)
      {
         if (upgraded)
         {
            lblUpgraded.Text = Resource.LABEL_DisplayUpgraded;
            lblUpgraded.Visible = true;
         }
         else
         {
            lblUpgraded.Visible = false;
         }
      }

      /// <summary>
      /// When connected, the update caption is set and the button is shown only if the display is
      /// active. When disconnected, the reconnect caption is shown regardless of whether the
      /// display is active.
      /// </summary>
      public void ConnectStatus(bool status)
      {
         if (status)
         {
            btnAction.Text = Resource.BUTTON_UPDATE;
            btnAction.Visible = displayActive;
         }
         else
         {
            btnAction.Text = Resource.BUTTON_RECONNECT;
            btnAction.Visible = true;
         }
      }

      /// <summary>
      /// While the button is in the reconnect state, only the flag is recorded; the button's
      /// visibility is applied later by ConnectStatus(true) or by a reconnect click.
      /// </summary>
      public void SetDisplayActive(bool active)
      {
          displayActive = active;
          if (btnAction.Text != Resource.BUTTON_RECONNECT)
          {
              if (active)
              {
                  btnAction.Text = Resource.BUTTON_UPDATE;
                  btnAction.Visible = true;
              }
              else
              {
                  btnAction.Visible = false;
              }
          }

      }

      /// <summary>
      /// Raised from btnAction_Click with a null sender and null arguments.
      /// </summary>
      public event AFCtlEventHandler Reconnect;

      /// <summary>
      /// Chooses the action by the button's current caption. Reconnect first switches the button
      /// back to the update state and then raises Reconnect, while Update asks Connect to upgrade
      /// symbols.
      /// </summary>
      private void btnAction_Click(object sender, EventArgs e)
      {
         if (btnAction.Text == Resource.BUTTON_RECONNECT)
         {
            btnAction.Visible = displayActive;
            btnAction.Text = Resource.BUTTON_UPDATE;
            if (this.Reconnect != null)
            {
               this.Reconnect(null, null);
            }
         }
         else if (btnAction.Text == Resource.BUTTON_UPDATE)
         {
            UpgradeSymbols();
         }
      }

      private void UpgradeSymbols()
      {
         Connect.UpgradeSymbols();
      }
      #endregion

      #region Component Designer generated code

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Note that SearchChanged and SearchCleared are both routed to afSearchInput_SearchChanged.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlBrowserView));
         btnAdvancedSearch = new Button();
         afSearchInput = new AFSimpleSearchInputCtrl();
         afDatabasePicker = new AFDatabasePicker();
         lblUpgraded = new Label();
         btnAction = new Button();
         aftElements = new AFTreeView();
         this.SuspendLayout();
         // 
         // btnAdvancedSearch
         // 
         btnAdvancedSearch.AccessibleName = "AVSearchButton";
         btnAdvancedSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         btnAdvancedSearch.Image = (Image)resources.GetObject("btnAdvancedSearch.Image");
         btnAdvancedSearch.ImageAlign = ContentAlignment.TopCenter;
         btnAdvancedSearch.Location = new Point(232, 28);
         btnAdvancedSearch.Name = "btnAdvancedSearch";
         btnAdvancedSearch.Size = new Size(24, 24);
         btnAdvancedSearch.TabIndex = 5;
         btnAdvancedSearch.UseVisualStyleBackColor = true;
         btnAdvancedSearch.Click += new EventHandler(btnAdvancedSearch_Click);
         // 
         // afSearchInput
         // 
         afSearchInput.AccessibleDescription = "Simple Search Input Control for Filtering List Objects";
         afSearchInput.AccessibleName = "Simple Search Input Control";
         afSearchInput.AddIncludeChildrenToMenu = true;
         afSearchInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         afSearchInput.Font = new Font("Microsoft Sans Serif", 8.25f);
         afSearchInput.IncludeChildrenChecked = true;
         afSearchInput.Location = new Point(0, 30);
         afSearchInput.MinimumSize = new Size(40, 20);
         afSearchInput.Name = "afSearchInput";
         afSearchInput.Opened = false;
         afSearchInput.Size = new Size(231, 20);
         afSearchInput.TabIndex = 6;
         afSearchInput.SearchChanged += new AFSimpleSearchInputCtrl.SearchChangedEventHandler(afSearchInput_SearchChanged);
         afSearchInput.SearchCleared += new AFSimpleSearchInputCtrl.SearchClearedEventHandler(afSearchInput_SearchChanged);
         afSearchInput.AFTextSearchOptionChanged += new AFSimpleSearchInputCtrl.AFTextSearchOptionChangedEventHandler(afSearchInput_AFTextSearchOptionChanged);
         afSearchInput.IncludeChildrenChangedEvent += new AFSimpleSearchInputCtrl.IncludeChildrenChangedEventHandler(afSearchInput_IncludeChildrenChangedEvent);
         // 
         // afDatabasePicker
         // 
         afDatabasePicker.AccessibleDescription = "Database Picker";
         afDatabasePicker.AccessibleName = "Database Picker";
         afDatabasePicker.AutoSize = true;
         afDatabasePicker.Dock = DockStyle.Top;
         afDatabasePicker.EnableNavigation = false;
         afDatabasePicker.EnablePISystem = true;
         afDatabasePicker.Location = new Point(0, 0);
         afDatabasePicker.Name = "afDatabasePicker";
         afDatabasePicker.ShowBegin = false;
         afDatabasePicker.ShowDelete = false;
         afDatabasePicker.ShowEnd = false;
         afDatabasePicker.ShowFind = false;
         afDatabasePicker.ShowNavigation = false;
         afDatabasePicker.ShowNew = false;
         afDatabasePicker.ShowNext = false;
         afDatabasePicker.ShowPrevious = false;
         afDatabasePicker.Size = new Size(256, 22);
         afDatabasePicker.TabIndex = 7;
         afDatabasePicker.SelectionCommitted += new SelectionCommittedEventHandler(afDatabasePicker_SelectionCommitted);
         // 
         // lblUpgraded
         // 
         lblUpgraded.AutoSize = true;
         lblUpgraded.ForeColor = SystemColors.MenuHighlight;
         lblUpgraded.Location = new Point(0, 54);
         lblUpgraded.Name = "lblUpgraded";
         lblUpgraded.Size = new Size(78, 13);
         lblUpgraded.TabIndex = 8;
         lblUpgraded.Text = "<upgrade text>";
         // 
         // btnAction
         // 
         btnAction.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         btnAction.Location = new Point(104, 54);
         btnAction.Name = "btnAction";
         btnAction.Size = new Size(152, 27);
         btnAction.TabIndex = 9;
         btnAction.Text = "<set by code>";
         btnAction.UseVisualStyleBackColor = true;
         btnAction.Click += new EventHandler(btnAction_Click);
         // 
         // aftElements
         // 
         aftElements.AccessibleName = "AVElementsTree";
         aftElements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         aftElements.HideSelection = false;
         aftElements.Location = new Point(0, 82);
         aftElements.Name = "aftElements";
         aftElements.ReadOnly = true;
         aftElements.ShowNodeToolTips = true;
         aftElements.Size = new Size(256, 232);
         aftElements.TabIndex = 2;
         aftElements.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(aftElements_NodeMouseDoubleClick);
         aftElements.ContextMenuStripChanged += new EventHandler(aftElements_ContextMenuStripChanged);
         aftElements.AfterSelect += new TreeViewEventHandler(aftElements_AfterSelect);
         aftElements.MouseMove += new MouseEventHandler(aftElements_MouseMove);
         aftElements.NodeMouseClick += new TreeNodeMouseClickEventHandler(aftElements_NodeMouseClick);
         aftElements.HelpRequested += new HelpEventHandler(aftElements_HelpRequested);
         // 
         // ctlBrowserView
         // 
         this.AutoScaleDimensions = new SizeF(6f, 13f);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(btnAction);
         this.Controls.Add(lblUpgraded);
         this.Controls.Add(afDatabasePicker);
         this.Controls.Add(afSearchInput);
         this.Controls.Add(btnAdvancedSearch);
         this.Controls.Add(aftElements);
         this.Name = "ctlBrowserView";
         this.Size = new Size(256, 314);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
