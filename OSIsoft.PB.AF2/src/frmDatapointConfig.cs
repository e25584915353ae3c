/*
 * Lets the user pick one or more attributes of an AF element, each paired with a unit of measure,
 * and hands the choice back through SelectedAttributes. Setting SelectedAttributes chooses the
 * database and element. SetDBDlg then fills the system and database pickers, and SetupElementTree
 * roots the element tree. Choosing a database or a tree node later rebuilds the tree or the
 * attribute grid through the event handlers. Column 0 of the grid holds the attribute path, with
 * the AFAttribute in its Tag, and column 1 holds a combo of unit names. The mIgnoreEvents flag is
 * raised while code fills the controls, and OK rebuilds mSelectedAfAttributes from the selected
 * grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OSIsoft.AF;
using OSIsoft.AF.Asset;
using OSIsoft.AF.UI;
using OSIsoft.AF.UnitsOfMeasure;
using OSIsoft.PB.AF2.Properties;
using OSIsoft.PB.Utilities;

namespace OSIsoft.PB.AF2
{
    /// <summary>
    /// Callers pass a Connect whose LastDatabase and LastPISystem seed the pickers when no
    /// attribute is given, and they read SelectedAttributes after the dialog closes.
    /// </summary>
    public class frmDatapointConfig : Form
    {
        #region Private member variables

        /// <summary>
        /// Set only by the three-argument constructor; it supplies the last database and PI system
        /// and gets LastDatabase back on OK.
        /// </summary>
        private Connect mConnect;
        /// <summary>
        /// Database whose top-level elements root the tree; while it is null the tree and the grid
        /// are empty.
        /// </summary>
        private AFDatabase mCurrentDatabase;
        /// <summary>
        /// Element whose attributes fill the grid; it follows the tree selection, and while it is
        /// null OK returns an empty list.
        /// </summary>
        private AFBaseElement mElement;
        /// <summary>
        /// Pairs of attribute and chosen unit, where a null unit stands for none. The setter keeps
        /// the caller's list object itself, so the Clear and Add calls in btnOK_Click and
        /// btnSearch_Click change that same list.
        /// </summary>
        private List<Tuple<AFAttribute, UOM>> mSelectedAfAttributes = new List<Tuple<AFAttribute, UOM>>();
        /// <summary>
        /// True while code, not the user, changes the picker, tree or grid; the handlers return
        /// early while it is set, and the code that raises it clears it again in a finally block.
        /// </summary>
        private bool mIgnoreEvents;

        #endregion

        #region Controls

        private IContainer components;
        private Label label1;
        private Label label3;
        private Button btnHelp;
        private Button btnCancel;
        private Button btnOK;
        private AFTreeView afTreeView;
        private AFDatabasePicker afDatabasePicker;
        private Button btnSearch;
        private HelpProvider helpProvider1;
        private PISystemPicker piSystemPicker;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dgvAttributes;
        private DataGridViewTextBoxColumn colAttribute;
        private DataGridViewComboBoxColumn colUOM;

        #endregion

        #region Constructors
        /// <summary>
        /// Only links the two pickers; no Connect is set and nothing is loaded.
        /// </summary>
        public frmDatapointConfig()
        {
            InitializeComponent();
            // Gives the database picker the system picker, so the databases it lists belong to the
            // PI system chosen there.
            afDatabasePicker.SystemPicker = piSystemPicker;
        }

        /// <summary>
        /// attributeList seeds the selection; multiSelect decides whether several grid rows, and so
        /// several attributes, can be returned.
        /// </summary>
        public frmDatapointConfig(Connect connect, List<Tuple<AFAttribute, UOM>> attributeList, bool multiSelect)
        {
            InitializeComponent();
            afDatabasePicker.SystemPicker = piSystemPicker;
            mConnect = connect;
            // The same setting is later passed on to the search dialog in btnSearch_Click.
            dgvAttributes.MultiSelect = multiSelect;
            // mConnect is assigned first because the setter reads mConnect.LastDatabase when the
            // list is empty.
            SelectedAttributes = attributeList;
            // Fills the grid for the element the setter chose and highlights the first listed
            // attribute with its unit.
            SetupAttributes(mSelectedAfAttributes);
            // Mono moves a grid's current row to the first one when the dialog loads, so the rows are
            // set up again then.
            Load += (sender, e) => SetupAttributes(mSelectedAfAttributes);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Reading returns the live list, which holds the selected rows after OK. Setting a
        /// non-empty list takes the database and element from its first attribute; an empty list
        /// falls back to mConnect.LastDatabase with no element. The setter does not fill the grid
        /// itself unless no database is found, in which case SetupElementTree empties it.
        /// </summary>
        public List<Tuple<AFAttribute, UOM>> SelectedAttributes
        {
            get { return mSelectedAfAttributes; }
            set
            {
                try
                {
                    mIgnoreEvents = true;
                    mSelectedAfAttributes = value;
                    if (mSelectedAfAttributes.Count > 0)
                    {
                        // Only the first attribute decides the database and element; the other
                        // entries are not compared with it.
                        mCurrentDatabase = mSelectedAfAttributes[0].Item1.Database;
                        // A failing refresh is ignored, and the database object is used as it is.
                        try
                        {
                            mCurrentDatabase.Refresh();
                        }
                        catch (Exception)
                        {
                        }
                        mElement = mSelectedAfAttributes[0].Item1.Element;
                    }
                    else
                    {
                        // With no attribute, the dialog starts from the database used last, which
                        // may be null.
                        mCurrentDatabase = mConnect.LastDatabase;
                        if (mCurrentDatabase != null)
                        {
                            try
                            {
                                mCurrentDatabase.Refresh();
                            }
                            catch (Exception)
                            {
                            }
                        }
                        mElement = null;
                    }
                    // The pickers are set before the tree, and both read the mCurrentDatabase set
                    // above.
                    SetDBDlg();
                    // The first attribute's element becomes the tree selection if it lies in this
                    // database.
                    SetupElementTree(mSelectedAfAttributes.Count > 0 ? mSelectedAfAttributes[0].Item1 : null);
                }
                finally
                {
                    mIgnoreEvents = false;
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Shows mCurrentDatabase in both pickers; with no database, only the last PI system is
        /// shown, so the user can pick a database from it.
        /// </summary>
        private void SetDBDlg()
        {
            if (mCurrentDatabase != null)
            {
                piSystemPicker.PISystem = mCurrentDatabase.PISystem;
                afDatabasePicker.AFDatabase = mCurrentDatabase;
            }
            else
            {
                piSystemPicker.PISystem = mConnect.LastPISystem;
            }
        }

        /// <summary>
        /// Roots the tree at the database's elements and selects the attribute's element, or else
        /// the element collection itself. With no database it empties the tree, and
        /// SetupAttributes, run with a null element, clears the grid and disables OK.
        /// </summary>
        private void SetupElementTree(AFAttribute afAttribute)
        {
            if (mCurrentDatabase != null)
            {
                afTreeView.AFRoot = mCurrentDatabase.Elements;

                // The Equals check keeps out an attribute from another database, whose element
                // would not be in this tree.
                if (afAttribute != null && afAttribute.Database.Equals(mCurrentDatabase))
                {
                    afTreeView.AFSelect(afAttribute.Element, null, null);
                }
                else
                {
                    afTreeView.AFSelect(mCurrentDatabase.Elements, null, null);
                }
                // The grid is not refilled here, so OK follows whatever rows are still selected.
                btnOK.Enabled = dgvAttributes.SelectedRows.Count > 0;
            }
            else
            {
                afTreeView.AFRoot = null;
                mElement = null;
                SetupAttributes(new List<Tuple<AFAttribute, UOM>>(0));
            }
        }

        /// <summary>
        /// Rebuilds the grid from mElement's visible attributes and their nested sub-attributes,
        /// sorted by path. It then highlights one row: the first entry of selectedAttributes if one
        /// is given, else the element's default attribute, else the first row. OK is disabled when
        /// there is no element or no row.
        /// </summary>
        private void SetupAttributes(List<Tuple<AFAttribute, UOM>> selectedAttributes)
        {
            dgvAttributes.ClearSelection();
            dgvAttributes.Rows.Clear();
            if (mElement != null)
            {
                //Clear the grid and populate with non-hidden attributes from this element.
                //We need to recurse through the entire attribute tree, as AF 2.6 does not honor the IsHidden flag
                //while walking through the attribute collection tree.
                mIgnoreEvents = true;
                try
                {
                    foreach (AFAttribute afAttribute in mElement.Attributes)
                    {
                        if (!afAttribute.IsHidden)
                        {
                            // Top-level rows show the bare name, and PopulateSubAttributes adds
                            // the children with pipe-joined paths, for example Pump and then
                            // Pump|Speed.
                            int i = dgvAttributes.Rows.Add();
                            dgvAttributes[0, i].Value = afAttribute.Name;
                            dgvAttributes[0, i].Tag = afAttribute;
                            InitializeUOM(afAttribute, i);
                            PopulateSubAttributes(afAttribute, afAttribute.Name);
                        }
                    }
                    // Rows.Add indices no longer hold after sorting, so the row to highlight is
                    // looked up by name below, after the sort.
                    // Mono keeps the Visible state of a column out of GetFirstColumn: the first column is
                    // the attribute column.
                    dgvAttributes.Sort(dgvAttributes.Columns.GetFirstColumn(DataGridViewElementStates.Visible) ?? colAttribute, ListSortDirection.Ascending);
                    // The selection is cleared again after sorting, while events are still
                    // ignored, so only the row chosen below ends up selected.
                    dgvAttributes.ClearSelection();
                }
                finally
                {
                    mIgnoreEvents = false;
                }
                //Find the currently selected attribute and select it in the grid, if it is there
                string attributeName = string.Empty;
                AFAttribute currAttribute = null;
                //First either use the currently selected attribute, or get the default attribute for the selected element.
                if (selectedAttributes.Count > 0)
                {
                    currAttribute = selectedAttributes.First().Item1;
                    if (currAttribute != null)
                    {
                        // TrimStart removes the leading pipes so the path matches the grid text;
                        // for example, |Pump|Speed becomes Pump|Speed.
                        attributeName = currAttribute.GetPath(currAttribute.Element).TrimStart('|');
                        
                    }
                }
                else
                {
                    // When nothing is passed in, the element's default attribute is highlighted if
                    // it has one.
                    if (mElement.DefaultAttribute != null)
                    {
                        attributeName = mElement.DefaultAttribute.GetPath(mElement).TrimStart('|');
                    }
                }

                //Find the row that has this attribute, and highlight it, UOM and all.
                int attributeRow = GetRowIndexForAttribute(attributeName);
                if (attributeRow >= 0)
                {
                    dgvAttributes.CurrentCell = dgvAttributes[0, attributeRow];
                    dgvAttributes.Rows[attributeRow].Selected = true;
                    // The grid scrolls only when the row is off screen, and the row is then put at
                    // the top.
                    if (!dgvAttributes.Rows[attributeRow].Displayed)
                    {
                        dgvAttributes.FirstDisplayedScrollingRowIndex = attributeRow;
                    }
                    // The unit is restored only for a passed-in attribute; a default attribute
                    // keeps the unit InitializeUOM chose.
                    if (currAttribute != null)
                    {
                        SetUOM(attributeRow, selectedAttributes.First().Item2);
                    }
                }
                else if (dgvAttributes.Rows.Count > 0)
                {
                    // With no match, the first sorted row becomes current and selected.
                    dgvAttributes.CurrentCell = dgvAttributes[0, 0];
                    dgvAttributes.Rows[0].Selected = true;
                }
                else
                {
                    btnOK.Enabled = false;
                }
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the grid with search results instead of an element's attributes. Each row shows
        /// the path relative to the database and takes its unit from the tuple, and SelectAll is
        /// then called on the grid.
        /// </summary>
        private void PopulateAttributesFromSearch(List<Tuple<AFAttribute, UOM>> selectedAttributes)
        {
            dgvAttributes.ClearSelection();
            dgvAttributes.Rows.Clear();
            //Clear the grid and populate with the attributes found by the search.
            mIgnoreEvents = true;
            try
            {
                foreach (Tuple<AFAttribute, UOM> selectedAttribute in selectedAttributes)
                {
                    int i = dgvAttributes.Rows.Add();
                    // The path is relative to the database, not the element, so this text differs
                    // from the element-relative form that GetRowIndexForAttribute is given in
                    // SetupAttributes.
                    dgvAttributes[0, i].Value = selectedAttribute.Item1.GetPath(selectedAttribute.Item1.Database);
                    dgvAttributes[0, i].Tag = selectedAttribute.Item1;
                    InitializeUOM(selectedAttribute.Item1, i);
                    // The unit from the tuple replaces the one InitializeUOM just picked;
                    // btnSearch_Click passes each attribute's DefaultUOM.
                    SetUOM(i, selectedAttribute.Item2);
                }
                dgvAttributes.SelectAll();
                // OK follows the number of rows actually selected after SelectAll.
                btnOK.Enabled = dgvAttributes.SelectedRows.Count > 0;
            }
            finally
            {
                mIgnoreEvents = false;
            }
        }

        /// <summary>
        /// Works depth first: each visible child row comes right after its parent and before its
        /// own children, and its path is built from pathSoFar. A hidden child is skipped along with
        /// everything under it.
        /// </summary>
        private void PopulateSubAttributes(AFAttribute parentAttribute, string pathSoFar)
        {
            foreach (AFAttribute afAttribute in parentAttribute.Attributes)
            {
                if (!afAttribute.IsHidden)
                {
                    string path = pathSoFar + "|" + afAttribute.Name;
                    int i = dgvAttributes.Rows.Add();
                    dgvAttributes[0, i].Value = path;
                    dgvAttributes[0, i].Tag = afAttribute;
                    InitializeUOM(afAttribute, i);
                    PopulateSubAttributes(afAttribute, path);
                }
            }

        }

        /// <summary>
        /// Fills the row's unit combo with the None label. When the attribute or its data reference
        /// has a unit, it adds every unit of that unit's class and preselects the unit. DefaultUOM
        /// wins over the data reference's unit, and with no unit the combo offers only None.
        /// </summary>
        private void InitializeUOM(AFAttribute afAttribute, int row)
        {
            // Column 1 is colUOM; for any other cell type the cast yields null and the method does
            // nothing.
            DataGridViewComboBoxCell c0 = dgvAttributes[1, row] as DataGridViewComboBoxCell;
            if (c0 != null)
            {
                c0.Items.Add(Resources.LABEL_NONE);
                c0.Value = Resources.LABEL_NONE;
                if (afAttribute.DefaultUOM != null || (afAttribute.DataReference != null && afAttribute.DataReference.UOM != null))
                {
                    //The attribute already has a configured UOM, so use it if we can
                    UOM currUOM = null;
                    if (afAttribute.DefaultUOM != null)
                    {
                        currUOM = afAttribute.DefaultUOM;
                    }
                    else
                    {
                        currUOM = afAttribute.DataReference.UOM;
                    }

                    //Fill the combo box with allowable UOM classes for the attribute
                    foreach (UOM uom in currUOM.Class.UOMs)
                    {
                        // Only units of the same class as the configured unit are offered.
                        c0.Items.Add(uom.Name);
                    }

                    //Set the UOM combo to the configured UOM
                    if (currUOM != null)
                    {
                        c0.Value = currUOM.Name;
                    }
                    else
                    {
                        c0.Value = Resources.LABEL_NONE;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the name of uom in the row's combo, or the None label for null; any exception is
        /// swallowed and the combo is left as it was.
        /// </summary>
        private void SetUOM(int row, UOM uom)
        {
            try
            {
                DataGridViewComboBoxCell c0 = dgvAttributes[1, row] as DataGridViewComboBoxCell;
                if (c0 != null)
                {
                    c0.Value = null == uom ? Resources.LABEL_NONE : uom.Name;
                }
            }
            catch
            {
                // Ignore errors. (May throw exception if setting to a value outside combo box's range, for example.)
            }
        }

        #endregion

        #region Control event handlers

        /// <summary>
        /// Runs before the dialog closes with OK, through the button's DialogResult. It rebuilds
        /// the list from the selected grid rows and turns each combo text into a UOM, looked up by
        /// name in the attribute's PI system's unit database. With mElement null the list is left
        /// empty.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            mSelectedAfAttributes.Clear();
            if (mElement != null)
            {
                try
                {
                    // The database is remembered for the next dialog before the rows are read.
                    mConnect.LastDatabase = mCurrentDatabase;
                    foreach (DataGridViewRow dgvr in dgvAttributes.SelectedRows)
                    {
                        AFAttribute afAttribute = dgvr.Cells[0].Tag as AFAttribute;
                        if (null != afAttribute)
                        {
                            DataGridViewComboBoxCell c0 = dgvr.Cells[1] as DataGridViewComboBoxCell;
                            if (c0 != null)
                            {
                                UOM selectedUOM = null;
                                // EditedFormattedValue is read so that a combo still being edited
                                // counts.
                                if (c0.EditedFormattedValue != null)
                                {
                                    selectedUOM = afAttribute.PISystem.UOMDatabase.UOMs[(String)c0.EditedFormattedValue];
                                }
                                mSelectedAfAttributes.Add(Tuple.Create(afAttribute, selectedUOM));
                            }
                        }
                    }
                }
                catch
                {
                    // Errors are ignored; the selection simply stays incomplete.
                }
            }
        }

        /// <summary>
        /// The button and F1, through HelpRequested, open the same help.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            OSIsoft.PB.Utilities.Help.ShowHelp(this, helpProvider1, true, false, false);
        }

        private void ConfigPlaceholderD_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OSIsoft.PB.Utilities.Help.ShowHelp(this, helpProvider1, true, false, false);
            // Marks the request handled so it is not passed on further.
            hlpevent.Handled = true;
        }

        /// <summary>
        /// Ignored while code sets the picker through SelectedAttributes. For a user pick, the
        /// database is refreshed, the tree is rooted there and its element collection is selected.
        /// </summary>
        private void afDatabasePicker_SelectionChange(object sender, SelectionChangeEventArgs e)
        {
            if (!mIgnoreEvents)
            {
                //Change our element tree view and elements picker to the selected database
                mCurrentDatabase = e.SelectedObject as AFDatabase;

                //Refresh the database, just in case we are out-of-date on our cache
                if (mCurrentDatabase != null)
                {
                    // The refresh runs before the tree is rooted, so the tree is built from the
                    // refreshed database.
                    mCurrentDatabase.Refresh();
                }

                //Clear the element tree and the attributes selected
                SetupElementTree(null);
            }
        }

        /// <summary>
        /// Reacts to the user selecting a node. A node that is not an element, such as the element
        /// collection, sets mElement to null, which empties the grid and disables OK.
        /// </summary>
        private void afTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!mIgnoreEvents)
            {
                // Reselecting the same element does not rebuild the grid, so the current rows and
                // units stay.
                if (mElement != afTreeView.AFSelection as AFBaseElement)
                {
                    mElement = afTreeView.AFSelection as AFBaseElement;
                    // An empty list makes SetupAttributes highlight the element's default
                    // attribute rather than a remembered one.
                    SetupAttributes(new List<Tuple<AFAttribute, UOM>>(0));
                    btnOK.Enabled = dgvAttributes.SelectedRows.Count > 0;
                }
            }
        }

        /// <summary>
        /// Opens the search dialog, starting from the first selected row's attribute or else from
        /// the current database; with neither it shows an error and stops. On OK with results,
        /// those attributes, each with its DefaultUOM, replace the selection and fill the grid. The
        /// dialog is disposed in the finally block, on every path.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            AttributeSearchDialog searchDialog = null;
            try
            {
                searchDialog = new AttributeSearchDialog();
                searchDialog.MultiSelect = dgvAttributes.MultiSelect;
                if (dgvAttributes.SelectedRows.Count > 0)
                {
                    AFAttribute startingAttribute = dgvAttributes.SelectedRows[0].Cells[0].Tag as AFAttribute;
                    if (null != startingAttribute)
                    {
                        searchDialog.PISystem = startingAttribute.PISystem;
                        searchDialog.Database = startingAttribute.Database;
                        searchDialog.InitialAttribute = startingAttribute;
                    }
                }
                else
                {
                    if (mCurrentDatabase != null)
                    {
                        searchDialog.PISystem = mCurrentDatabase.PISystem;
                        searchDialog.Database = mCurrentDatabase;
                    }
                    else
                    {
                        MessageBox.Show(Resources.ERR_NO_DATABASE);
                        return;
                    }
                }
                DialogResult result = searchDialog.ShowDialog(this);
                if (result == DialogResult.OK && searchDialog.Attributes.Count > 0)
                {
                    mSelectedAfAttributes.Clear();
                    foreach (AFAttribute afAttribute in searchDialog.Attributes)
                    {
                        mSelectedAfAttributes.Add(Tuple.Create(afAttribute, afAttribute.DefaultUOM));
                    }

                    // Assigning the list to itself runs the setter again, so the database, element
                    // and tree follow the first result.
                    SelectedAttributes = mSelectedAfAttributes;
                    // This runs after the setter, which leaves the grid alone when a database is
                    // found, so the rows show the search results rather than the element's
                    // attributes.
                    PopulateAttributesFromSearch(mSelectedAfAttributes);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (searchDialog != null)
                {
                    searchDialog.Dispose();
                }
            }

        }

        /// <summary>
        /// Searches the column 0 text in order and returns -1 for an empty name or no match. The
        /// comparison is exact and case-sensitive, so the name must be in the same pipe-joined form
        /// as the grid.
        /// </summary>
        private int GetRowIndexForAttribute(string attributeName)
        {
            if (!string.IsNullOrEmpty(attributeName))
            {
                for (int i = 0; i < dgvAttributes.Rows.Count; i++)
                {
                    if (((string) dgvAttributes[0, i].Value).Equals(attributeName))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Keeps OK enabled only while some row is selected, for selection changes not made by
        /// code.
        /// </summary>
        private void dgvAttributes_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (!mIgnoreEvents)
            {
                btnOK.Enabled = dgvAttributes.SelectedRows.Count > 0;
            }
        }

        #endregion

        /// <summary>
        /// Only combo editors are recolored, since the attribute column is read-only.
        /// </summary>
        private void dgvAttributes_EditingControlShowing_1(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // If we are editing a combo box, set the background to match the background of the cell for appearance.
            ComboBox cb = e.Control as ComboBox;
            if (cb != null)
            {
                e.CellStyle.BackColor = dgvAttributes.DefaultCellStyle.BackColor;
            }
        }

        /// <summary>
        /// Only the designer's components container is disposed; the database, element and Connect
        /// are just released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // We don't dispose this as this is a reference from another class
            mCurrentDatabase = null;
            mElement = null;
            mConnect = null;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Besides sizes and text, it wires the event handlers and gives OK and
        /// Cancel their DialogResults, so both buttons close the dialog. It also makes the
        /// attribute column read-only and uses full-row selection with edit on enter, so clicking a
        /// unit cell opens its combo.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDatapointConfig));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.btnHelp = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.label1 = new Label();
            this.label3 = new Label();
            this.afTreeView = new AFTreeView();
            this.afDatabasePicker = new AFDatabasePicker();
            this.btnSearch = new Button();
            this.helpProvider1 = new HelpProvider();
            this.piSystemPicker = new PISystemPicker();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dgvAttributes = new DataGridView();
            this.colAttribute = new DataGridViewTextBoxColumn();
            this.colUOM = new DataGridViewComboBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvAttributes)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.helpProvider1.SetShowHelp(this.btnHelp, ((bool)(resources.GetObject("btnHelp.ShowHelp"))));
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // afTreeView
            // 
            resources.ApplyResources(this.afTreeView, "afTreeView");
            this.afTreeView.HideSelection = false;
            this.afTreeView.Name = "afTreeView";
            this.afTreeView.ReadOnly = true;
            this.afTreeView.ShowAnalyses = false;
            this.afTreeView.ShowCases = false;
            this.afTreeView.ShowCategories = false;
            this.afTreeView.ShowContacts = false;
            this.afTreeView.ShowDatabases = false;
            this.afTreeView.ShowElementTemplates = false;
            this.afTreeView.ShowEnumerations = false;
            this.afTreeView.ShowLayers = false;
            this.afTreeView.ShowNodeToolTips = true;
            this.afTreeView.ShowPlugIns = false;
            this.afTreeView.ShowReferenceTypes = false;
            this.afTreeView.ShowStateInImage = false;
            this.afTreeView.ShowTables = false;
            this.afTreeView.AfterSelect += new TreeViewEventHandler(this.afTreeView_AfterSelect);
            // 
            // afDatabasePicker
            // 
            resources.ApplyResources(this.afDatabasePicker, "afDatabasePicker");
            this.afDatabasePicker.EnableNavigation = false;
            this.afDatabasePicker.EnablePISystem = true;
            this.afDatabasePicker.ForeColor = Color.Coral;
            this.afDatabasePicker.Name = "afDatabasePicker";
            this.afDatabasePicker.ShowBegin = false;
            this.afDatabasePicker.ShowDelete = false;
            this.afDatabasePicker.ShowEnd = false;
            this.afDatabasePicker.ShowFind = false;
            this.afDatabasePicker.ShowList = false;
            this.afDatabasePicker.ShowNavigation = false;
            this.afDatabasePicker.ShowNew = false;
            this.afDatabasePicker.ShowNext = false;
            this.afDatabasePicker.ShowNoEntries = false;
            this.afDatabasePicker.ShowPrevious = false;
            this.afDatabasePicker.ShowProperties = false;
            this.afDatabasePicker.SelectionChange += new SelectionChangeEventHandler(this.afDatabasePicker_SelectionChange);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // piSystemPicker
            // 
            resources.ApplyResources(this.piSystemPicker, "piSystemPicker");
            this.piSystemPicker.Cursor = Cursors.Default;
            this.piSystemPicker.LoginPromptSetting = PISystemPicker.LoginPromptSettingOptions.Default;
            this.piSystemPicker.Name = "piSystemPicker";
            this.piSystemPicker.ShowBegin = false;
            this.piSystemPicker.ShowDelete = false;
            this.piSystemPicker.ShowEnd = false;
            this.piSystemPicker.ShowFind = false;
            this.piSystemPicker.ShowNavigation = false;
            this.piSystemPicker.ShowNew = false;
            this.piSystemPicker.ShowNext = false;
            this.piSystemPicker.ShowNoEntries = false;
            this.piSystemPicker.ShowPrevious = false;
            this.piSystemPicker.ShowProperties = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.afTreeView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvAttributes, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // dgvAttributes
            // 
            this.dgvAttributes.AllowUserToAddRows = false;
            this.dgvAttributes.AllowUserToDeleteRows = false;
            this.dgvAttributes.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvAttributes, "dgvAttributes");
            this.dgvAttributes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvAttributes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAttributes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAttributes.Columns.AddRange(new DataGridViewColumn[] {
            this.colAttribute,
            this.colUOM});
            this.dgvAttributes.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvAttributes.Name = "dgvAttributes";
            this.dgvAttributes.RowHeadersVisible = false;
            this.dgvAttributes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAttributes.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvAttributes_EditingControlShowing_1);
            this.dgvAttributes.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgvAttributes_RowStateChanged);
            // 
            // colAttribute
            // 
            resources.ApplyResources(this.colAttribute, "colAttribute");
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.ReadOnly = true;
            // 
            // colUOM
            // 
            resources.ApplyResources(this.colUOM, "colUOM");
            this.colUOM.Name = "colUOM";
            this.colUOM.Resizable = DataGridViewTriState.True;
            // 
            // frmDatapointConfig
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.piSystemPicker);
            this.Controls.Add(this.afDatabasePicker);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label3);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatapointConfig";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new HelpEventHandler(this.ConfigPlaceholderD_HelpRequested);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.dgvAttributes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
