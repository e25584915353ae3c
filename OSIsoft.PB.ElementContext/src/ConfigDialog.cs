/*
 * Runs a form where the user builds an ordered list of AF attributes relative to an element
 * context, and converts that list to and from column strings. The constructor parses each column
 * carrying the context prefix into a SelectedListInfo entry. Entries live as the Tag of rows in
 * selectedListView. Buttons, double-clicks and drag and drop on the element tree and attribute
 * grid all feed AddOrRemoveFromSelectedList, which rebuilds the list view through
 * PopulateListView. GetColumns turns the rows back into strings. The grid's and the list's mouse
 * handlers share the three drag fields, and OK is enabled only while the list holds at least one
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OSIsoft.AF.Asset;

using OSIsoft.PB.Utilities.Controls;
using OSIsoft.PB.Utilities.AFWrappers;

using OSIsoft.PB.ElementContext.Properties;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Graphics;


namespace OSIsoft.PB.ElementContext
{
	/// <summary>
	/// Besides the AF wrappers, the form's only state is the list view rows, whose Tags are
	/// SelectedListInfo objects; every handler reads and rewrites those Tags instead of keeping a
	/// separate list.
	/// </summary>
	public class ConfigDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// The element context: it roots the tree, is the base for FindObject when columns are
		/// parsed, and is the base for GetPath when rows are written back.
		/// </summary>
		private OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapper m_afcontext;

		/// <summary>
		/// Set once DoDragDrop has been called, so later MouseMove events in the same press do not
		/// start a second drag.
		/// </summary>
		private bool dragging;
		/// <summary>
		/// Set by MouseDown only when the press lands on a grid row or list item; MouseMove starts
		/// a drag only while this is true.
		/// </summary>
		private bool dragStarted;
		private enum DragSource { None, Attributes, Selected };
		/// <summary>
		/// Read by selectedListView_DragDrop: a Selected source turns the drop into a move inside
		/// the list, while any other source only adds. Control.DoDragDrop blocks until the drop
		/// ends, so the value is still set when the drop handler runs.
		/// </summary>
		private DragSource dragSource;
        /// <summary>
        /// Passed straight to Help.ShowHelp.
        /// </summary>
        private bool isAV;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label ElementsLabel;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Help;
		private System.Windows.Forms.Label SelectedItemsLabel;
		private System.Windows.Forms.Button RemoveFromList;
		private System.Windows.Forms.Button RemoveAll;
		private OSIsoft.PB.Utilities.AFWrappers.WrappedAFTreeView afTreeView;
		private System.Windows.Forms.Label AttributesLabel;
		private System.Windows.Forms.Button AddCurrentContext;
		private System.Windows.Forms.CheckBox UseFullContext;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button AddToList;
		private System.Windows.Forms.Button AddAll;
		private WrappedAFGridViewBase_Attribute afAttributesGridViewBase;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Label UOMLabel;
		private System.Windows.Forms.ComboBox UOMCombo;
		private System.Windows.Forms.ListView selectedListView;
		private System.Windows.Forms.ColumnHeader Attribute;
		private System.Windows.Forms.ColumnHeader UOM;

        /// <summary>
        /// Columns are read 1-based, from 1 to Count. InitializeComponent must run first because
        /// the code below writes to controls and fires their events.
        /// </summary>
        public ConfigDialog(OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapper afcontext, PBObjLib.Columns columns, bool av)
		{
            isAV = av;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Builds the window icon from the AF element image; if MakeIcon returns null, the form
			// keeps its default icon.
			System.Windows.Forms.ImageList il = OSIsoft.AF.UI.AFImageList.ImageListAFObject16;
			string key = OSIsoft.AF.UI.AFImageList.GetStateImageKey(il, OSIsoft.AF.AFIdentity.Element);
			Icon icon = ImagesAndIcons.MakeIcon(il.Images[key], 16, true);
			if (icon != null)
				this.Icon = icon;

			this.m_afcontext = afcontext;
            
            this.m_afcontext.Database().Refresh();
			this.afTreeView.ExpandAll();
			this.afTreeView.SetAFRoot(afcontext.AFObject, null, null);

			// Default caption; replaced below if a full-context marker is read.
			this.AddCurrentContext.Text = Resources.IDS_ADDELEMENTNAME;

			System.Collections.Generic.IList< SelectedListInfo > list = new System.Collections.Generic.List< SelectedListInfo >();
			for ( int i = 1; i <= columns.Count; ++i )
			{
				string element = columns.Item( i );

				string attrFromElement = element;
				string uom = Resources.IDS_DEFAULTUOM;
				// The prefix test ignores case. Columns without the prefix add no row, so
				// GetColumns does not write them back.
				if ( element.StartsWith( NonTranslatableResources.CONTEXT_PREFIX + ".", StringComparison.InvariantCultureIgnoreCase ) )
				{
					attrFromElement = element.Substring( NonTranslatableResources.CONTEXT_PREFIX.Length + 1 );
					// A trailing UOM follows a semicolon. For example, "<prefix>.Temp;degC" gives
					// the path "Temp" and the UOM "degC", while "<prefix>.Temp" keeps the default
					// UOM. Any parts after the second are dropped.
					string [] tt = attrFromElement.Split( new char [ 1 ] { ';' } );
					if ( tt.GetUpperBound( 0 ) > 0 )
					{
						attrFromElement = tt [ 0 ];
						uom = tt [ 1 ];
					}

					// Both context markers are matched ignoring case and stored with an empty UOM,
					// so HasUOM is false for them and selecting them disables the UOM box.
					if ( String.Compare( attrFromElement, NonTranslatableResources.CURRENTCONTEXT_INTERNAL, true ) == 0 )
						list.Add( new SelectedListInfo( NonTranslatableResources.CURRENTCONTEXT_USERVISIBLE, "" ) );
					else if ( String.Compare( attrFromElement, NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL, true ) == 0 )
					{
						list.Add( new SelectedListInfo( NonTranslatableResources.FULLCURRENTCONTEXT_USERVISIBLE, "" ) );
						// This fires UseFullContext_CheckedChanged. The list view is still empty
						// at that point, so that handler finds no string row and only sets the
						// button caption.
						this.UseFullContext.Checked = true;
						this.AddCurrentContext.Text = Resources.IDS_ADDELEMENTPATH;
					}
					else
					{
						// A path that does not resolve is kept as a string row carrying its UOM,
						// so GetColumns writes it out unchanged.
						OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapper obj = OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapperFactory.FindObject( attrFromElement, this.m_afcontext );
						if ( obj != null )
							list.Add( new SelectedListInfo( obj, uom ) );
						else
							list.Add( new SelectedListInfo( attrFromElement, uom ) );
					}
				}
			}

			PopulateListView( list );

			// The UOM box stays disabled until exactly one row is selected.
			this.OK.Enabled = ( list.Count > 0 );
			this.UOMCombo.Enabled = false;
        }

        /// <summary>
        /// Replaces every row. Each row's text is the entry's ToString, its Tag is the entry, and
        /// its second column, SubItems[1], holds the UOM that UOMCombo_Changed later updates.
        /// </summary>
        void PopulateListView( IList< SelectedListInfo > list )
		{
			// Mono's item collection is live: a copy is walked while items go.
			foreach ( System.Windows.Forms.ListViewItem item in new System.Collections.ArrayList( this.selectedListView.Items ) )
				this.selectedListView.Items.Remove( item );

			foreach ( SelectedListInfo li in list )
			{
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem( li.ToString() );
				item.Tag = li;
				item.SubItems.Add( li.UOM );
				this.selectedListView.Items.Add( item );
			}
		}

		/// <summary>
		/// Reverses the constructor's parsing in list view order: each row becomes
		/// "&lt;prefix&gt;.&lt;path&gt;", with ";&lt;uom&gt;" added only when HasUOM is true.
		/// </summary>
		public System.Collections.Generic.List< string > GetColumns()
		{
			List < string > elements = new System.Collections.Generic.List< string >();

			foreach ( System.Windows.Forms.ListViewItem item in this.selectedListView.Items )
			{
				SelectedListInfo info = item.Tag as SelectedListInfo;

				string element = String.Empty;

				if ( info.IsObj() )
				{
					// the stored attribute path relative to the container
					AFObjectWrapper obj = info.Obj;

					// A path relative to the context comes back without a leading backslash; a
					// leading backslash means the object lies outside the context.
					string attrFromElement = obj.GetPath( this.m_afcontext );
					if ( attrFromElement.StartsWith( "\\" ) ) 
					{
						// the object is not contained in the Element Context hierarchy
						// find the configured path that is the best match to the Element Context
						string[] paths = obj.GetPaths();
						// Only the first of the object's paths that starts with the context path
						// is used. For example, with a context of "\S\D\A" and a path of
						// "\S\D\A\B\T", the result is ".\B\T". If no path matches, the absolute
						// path is written.
						string contextroot = this.m_afcontext.GetPath();	// Element Context
						foreach ( string p in paths )
						{
							if ( p.StartsWith( contextroot ) )
							{
								// store the relative path that works for this occurrence of Element Context
								attrFromElement = "." + p.Substring( contextroot.Length );
								break;
							}
						}
					}

					element = NonTranslatableResources.CONTEXT_PREFIX + "." + attrFromElement;
				}
				else
				if ( info.IsStr() )
				{
					// the string in the listview doesn't have "$context" in it
					if ( info.Str == NonTranslatableResources.CURRENTCONTEXT_USERVISIBLE )
						element = NonTranslatableResources.CONTEXT_PREFIX + "." + NonTranslatableResources.CURRENTCONTEXT_INTERNAL;
					// Only the two context labels map to internal markers. Any other string entry
					// is an unresolved path and is written back as it was read.
					else if ( info.Str == NonTranslatableResources.FULLCURRENTCONTEXT_USERVISIBLE )
						element = NonTranslatableResources.CONTEXT_PREFIX + "." + NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL;
					else
						element = NonTranslatableResources.CONTEXT_PREFIX + "." + info.Str;
				}
		
				// An entry holding neither an object nor a string leaves element empty and
				// produces no column.
				if ( !String.IsNullOrEmpty( element ) )
				{
					// A row whose UOM is empty or equal to the default is written without a
					// semicolon.
					if ( info.HasUOM() )
						element = element + ";" + info.UOM;
					elements.Add( element );
				}
			}

			return elements;
		}

		/// <summary>
		/// Allows a copy only when the data holds a non-empty List&lt;object&gt;.
		/// </summary>
		static void SetDragEffect( DragEventArgs e )
		{
			if ( e.Data.GetDataPresent( typeof( List< object > ) ) )
			{
				List< object > list = ( e.Data.GetData( typeof( List< object > ) ) as List< object > );
				if ( list.Count > 0 )
					e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// Every drag started here carries a List&lt;object&gt;, the only format that DragOver and
		/// DragDrop accept.
		/// </summary>
		private DragDropEffects DoDragDrop_List( List< object > data, DragDropEffects allowedEffects )
		{
			return this.DoDragDrop( data, allowedEffects );
		}

		/// <summary>
		/// Captures the mouse only when obj is a Control; any other object is ignored.
		/// </summary>
		private void CaptureMouse( object obj)
		{
			Control c = obj as Control;
			if ( c != null )
				c.Capture = true;
		}

		/// <summary>
		/// Appends the grid's highlighted attributes to the end of the list; an index of -1 means
		/// append, and duplicates are skipped further down.
		/// </summary>
		private void AddToList_Click( object sender, System.EventArgs e)
		{
			IList< AFObjectWrapper > col = this.afAttributesGridViewBase.AFSelection;
			if ( col == null )
				return;

			this.AddOrRemoveFromSelectedList( WrappedAFandStringListView_Attribute.AFList2ObjList( col ), null, -1 );
		}

		/// <summary>
		/// Rows are matched to the selection by reference on Tag. The loop walks a copy of the
		/// items so it can remove rows while it runs, and it counts the rows left to set OK.
		/// </summary>
		private void RemoveFromList_Click( object sender, System.EventArgs e)
		{
			int countLeft = 0;

			foreach ( System.Windows.Forms.ListViewItem item in new System.Collections.ArrayList( this.selectedListView.Items ) )
			{
				bool bRemove = false;

				foreach ( System.Windows.Forms.ListViewItem chkitem in this.selectedListView.SelectedItems )
				{
					if ( item.Tag == chkitem.Tag )
					{
						bRemove = true;
						break;
					}
				}

				if ( bRemove )
					this.selectedListView.Items.Remove( item );
				else
					++countLeft;
			}

			this.OK.Enabled = ( countLeft > 0 );
		}

		private void RemoveAll_Click( object sender, System.EventArgs e)
		{
			// Mono's item collection is live: a copy is walked while items go.
			foreach ( System.Windows.Forms.ListViewItem item in new System.Collections.ArrayList( this.selectedListView.Items ) )
				this.selectedListView.Items.Remove( item );

			this.OK.Enabled = ( false );
		}

		/// <summary>
		/// Keeps at most one string row by replacing the first row that holds a string, either a
		/// context marker or an unresolved path, at the same position. For [A, marker, B], index
		/// stops at 1 and the new marker goes to 1. For [A, B] nothing is removed, index ends at 2,
		/// and the marker is appended.
		/// </summary>
		private void AddCurrentContext_Click( object sender, System.EventArgs e)
		{
			int index = 0;

			foreach ( System.Windows.Forms.ListViewItem listitem in new System.Collections.ArrayList( this.selectedListView.Items ) )
			{
				SelectedListInfo info = listitem.Tag as SelectedListInfo;
				if ( info.IsStr() )
				{
					this.selectedListView.Items.Remove( listitem );
					break;
				}

				++index;
			}

			SelectedListInfo newinfo;
			if ( this.UseFullContext.Checked )
				newinfo = new SelectedListInfo( NonTranslatableResources.FULLCURRENTCONTEXT_USERVISIBLE, "" );
			else
				newinfo = new SelectedListInfo( NonTranslatableResources.CURRENTCONTEXT_USERVISIBLE, "" );

			// The new row gets no UOM column; the marker's UOM is empty.
			System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem( newinfo.Str );
			item.Tag = newinfo;
			this.selectedListView.Items.Insert( index, item );

			this.OK.Enabled = true;
		}

		/// <summary>
		/// Shows the selected element's attributes in the grid and preselects its default
		/// attribute, if it has one. With no tree selection the grid is cleared.
		/// </summary>
		private void afTreeView_AfterSelect( object sender, System.Windows.Forms.TreeViewEventArgs e )
		{
			AFObjectWrapper obj = this.afTreeView.AFSelection;
			if ( obj != null )
			{
				this.afAttributesGridViewBase.SetAFCollection( obj.Attributes, null, null, null );

				if ( obj.DefaultAttribute != null )
				{
					List< AFObjectWrapper > list = new List< AFObjectWrapper >();
					list.Add( obj.DefaultAttribute );
					this.afAttributesGridViewBase.AFSelection = list;
				}
			}
			else
				this.afAttributesGridViewBase.SetAFCollection( null, null, null, null );
		}

		/// <summary>
		/// Adds every grid attribute, in the grid's sorted order, to the end of the list.
		/// </summary>
		private void AddAll_Click( object sender, System.EventArgs e)
		{
			IList< AFObjectWrapper > col = this.afAttributesGridViewBase.SortedAFCollection;
			if ( col == null )
				return;

			this.AddOrRemoveFromSelectedList( WrappedAFandStringListView_Attribute.AFList2ObjList( col ), null, -1 );
		}

		/// <summary>
		/// Resets the drag state on each press. A left press with no Shift or Ctrl on a row that
		/// already belongs to a multi-row selection starts the drag at once with that selection.
		/// Any other press on a row only sets dragStarted and leaves the drag to MouseMove.
		/// </summary>
		private void afAttributesGridViewBase_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			OSIsoft.AF.UI.AFHitTestInfo hitInfo = this.afAttributesGridViewBase.HitTest(e.X, e.Y);
			this.dragging = false;
			this.dragStarted = false;
			this.dragSource = DragSource.None;

			if ( hitInfo.Row != null )
			{
				this.dragStarted = true;

				if ( e.Button == MouseButtons.Left &&
					(this.afAttributesGridViewBase.AllHighlightedRows()).Count > 1 && 
					this.afAttributesGridViewBase.Rows[ hitInfo.Row.Index ].Selected &&
					(System.Windows.Forms.Control.ModifierKeys != Keys.Shift &&
					System.Windows.Forms.Control.ModifierKeys != Keys.Control) )
				{
					this.dragging = true;
					this.dragSource = DragSource.Attributes;

					DoDragDrop_List( WrappedAFandStringListView_Attribute.AFList2ObjList( this.afAttributesGridViewBase.AFSelection ), DragDropEffects.Copy );
				}
			}
		}

		/// <summary>
		/// Screen coordinates are converted to list coordinates to find the drop index, and a drop
		/// on empty space appends. For a drag inside the list, the same objects are passed for
		/// removal and addition, so they move. For example, dragging A onto D in [A,B,C,D] removes
		/// A, lowers the index from 3 to 2, and gives [B,C,A,D].
		/// </summary>
		private void selectedListView_DragDrop( object sender, System.Windows.Forms.DragEventArgs e )
		{
			if ( e.Data.GetDataPresent( typeof ( List< object > ) ) )
			{
				System.Windows.Forms.ListViewHitTestInfo info = this.selectedListView.HitTest( this.selectedListView.PointToClient( new System.Drawing.Point( e.X, e.Y ) ) );

				List< object > col = e.Data.GetData( typeof ( List< object > ) ) as List< object >;
				this.AddOrRemoveFromSelectedList( col, this.dragSource == DragSource.Selected ? col : null, ( ( info != null ) && ( info.Item != null ) ) ? info.Item.Index : -1 );
			}
		}

		private void afAttributesGridViewBase_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			this.dragging = false;
			this.dragStarted = false;
			this.dragSource = DragSource.None;
		}

		/// <summary>
		/// The dragging guard ensures only one DoDragDrop per press. DoDragDrop blocks until the
		/// drop finishes.
		/// </summary>
		private void afAttributesGridViewBase_MouseMove( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Left && this.dragStarted && !this.dragging )
			{
				this.dragging = true;
				this.dragSource = DragSource.Attributes;
				DoDragDrop_List( WrappedAFandStringListView_Attribute.AFList2ObjList( this.afAttributesGridViewBase.AFSelection ), DragDropEffects.Copy );
			}
		}

		/// <summary>
		/// Unlike SetDragEffect, this accepts the list format even when it is empty.
		/// </summary>
		private void selectedListView_DragOver( object sender, System.Windows.Forms.DragEventArgs e )
		{
			if ( e.Data.GetDataPresent( typeof ( List< object > ) ) )
				e.Effect = DragDropEffects.Copy;
		}

		private void Help_Click( object sender, System.EventArgs e)
		{
			OSIsoft.PB.Utilities.Help.ShowHelp( this, this.helpProvider1, true, false, isAV );
		}


		/// <summary>
		/// Only the element's default attribute is added; an element without one adds nothing.
		/// </summary>
		private void afTreeView_DoubleClick( object sender, System.EventArgs e )
		{
			OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapper obj = this.afTreeView.AFSelection;
			if ( ( obj != null ) && ( obj.DefaultAttribute != null ) )
				AddToSelectedList ( obj.DefaultAttribute );
		}

		private void AddToSelectedList( OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapper obj )
		{
			List< AFObjectWrapper > col = new List< OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapper >();
			col.Add( obj );

			this.AddOrRemoveFromSelectedList( WrappedAFandStringListView_Attribute.AFList2ObjList( col ), null, -1 );
		}

		/// <summary>
		/// Rebuilds the entries from the current rows. It first removes each object in
		/// listToRemove: the last entry with the same path, ignoring case, is dropped, and the
		/// insert index moves back when that entry came before it. It then skips additions whose
		/// path already belongs to an object entry; string entries never count as duplicates, and
		/// duplicates inside listToAdd itself are not filtered.
		/// </summary>
		private void AddOrRemoveFromSelectedList( IList< object > listToAdd, IList< object > listToRemove, int index )
		{
			IList< SelectedListInfo > list = new System.Collections.Generic.List< SelectedListInfo >();
			IList< object > validListToAdd = new System.Collections.Generic.List< object >();

			foreach ( System.Windows.Forms.ListViewItem item in this.selectedListView.Items )
				list.Add( item.Tag as SelectedListInfo );

			if ( listToRemove != null )
			{
				foreach ( object o2r in listToRemove )
				{
					int i = 0;
					int itemToRemove = -1;
					foreach ( SelectedListInfo li in list )
					{
						// The cast assumes every removal item is an AFObjectWrapper.
						if ( li.IsObj() && String.Compare( li.Obj.GetPath(), ( o2r as AFObjectWrapper ).GetPath() , true ) == 0 )
							itemToRemove = i;
						++i;
					}

					if ( itemToRemove != -1 )
					{
						if ( itemToRemove < index )
							--index;

						list.RemoveAt( itemToRemove );
					}
				}
			}

			if ( listToAdd != null )
			{
				// look for duplicate
				foreach ( object o2a in listToAdd )
				{
					bool bFound = false;
					foreach ( SelectedListInfo li in list )
					{
						if ( li.IsObj() && String.Compare( li.Obj.GetPath(), ( o2a as AFObjectWrapper ).GetPath() , true ) == 0 )
						{
							bFound = true;
							break;
						}
					} 

					if ( !bFound )
						validListToAdd.Add( o2a );
				}
			}

			// An index of -1, or no hit row on a drop, means the new entries go at the end.
			if ( index == -1 )
				index = list.Count;

			// Inserting backwards at one index keeps the added order. For example, adding [X,Y] at
			// 1 inserts Y and then X at 1, giving X,Y. New entries take the default UOM.
			for ( int i = validListToAdd.Count - 1; i >= 0 ; --i )
			{
				list.Insert( index, new SelectedListInfo( validListToAdd [ i ] as AFObjectWrapper ) );
			}

			PopulateListView( list );

			this.OK.Enabled = ( list.Count > 0 );
		}

		/// <summary>
		/// Adds the grid's current selection at the end, the same way as AddToList.
		/// </summary>
		private void afAttributesGridViewBase_DoubleClick ( object sender, EventArgs e )
		{
			IList< AFObjectWrapper > col = this.afAttributesGridViewBase.AFSelection;
			this.AddOrRemoveFromSelectedList ( WrappedAFandStringListView_Attribute.AFList2ObjList ( col ), null, -1 );
		}


		/// <summary>
		/// If a string row exists, AddCurrentContext_Click swaps it in place for the marker that
		/// matches the new checkbox state. The button caption always follows the checkbox.
		/// </summary>
		private void UseFullContext_CheckedChanged( object sender, EventArgs e )
		{
			bool bFound = false;
			foreach ( System.Windows.Forms.ListViewItem listitem in new System.Collections.ArrayList( this.selectedListView.Items ) )
			{
				SelectedListInfo info = listitem.Tag as SelectedListInfo;
				if ( info.IsStr() )
				{
					bFound = true;
					break;
				}
			}

			if ( bFound )
				this.AddCurrentContext_Click( sender, e );

			if ( this.UseFullContext.Checked )
				this.AddCurrentContext.Text = Resources.IDS_ADDELEMENTPATH;
			else
				this.AddCurrentContext.Text = Resources.IDS_ADDELEMENTNAME;
		}

		/// <summary>
		/// Mirrors the grid's press logic, but the drag payload holds only object entries, so
		/// string rows such as context markers are never dragged or moved.
		/// </summary>
		private void selectedListView_MouseDown( object sender, MouseEventArgs e )
		{
			System.Windows.Forms.ListViewHitTestInfo hitInfo = this.selectedListView.HitTest(e.X, e.Y);
			this.dragging = false;
			this.dragStarted = false;
			this.dragSource = DragSource.None;

			if( hitInfo.Item != null )
			{
				this.dragStarted = true;

				if ( e.Button == MouseButtons.Left &&
					this.selectedListView.SelectedItems.Count > 1 && 
					this.selectedListView.Items[ hitInfo.Item.Index ].Selected &&
					(System.Windows.Forms.Control.ModifierKeys != Keys.Shift &&
					System.Windows.Forms.Control.ModifierKeys != Keys.Control) )
				{
					this.dragging = true;
					this.dragSource = DragSource.Selected;

					List< object > col = new List< object >();
					foreach ( System.Windows.Forms.ListViewItem i in this.selectedListView.SelectedItems )
						if ( ( i.Tag as SelectedListInfo ).IsObj() )
							col.Add( ( i.Tag as SelectedListInfo ).Obj );

					DoDragDrop_List( col, DragDropEffects.Copy );
				}
			}
		}

		private void selectedListView_MouseMove( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Left && this.dragStarted && !this.dragging )
			{
				this.dragging = true;
				this.dragSource = DragSource.Selected;

				List< object > col = new List< object >();
				foreach ( System.Windows.Forms.ListViewItem i in this.selectedListView.SelectedItems )
					if ( ( i.Tag as SelectedListInfo ).IsObj() )
						col.Add( ( i.Tag as SelectedListInfo ).Obj );

				DoDragDrop_List( col, DragDropEffects.Copy );
			}
		}

		private void selectedListView_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			this.dragging = false;
			this.dragStarted = false;
			this.dragSource = DragSource.None;
		}

		/// <summary>
		/// One list row. Each constructor sets either obj or str, and IsObj and IsStr test which
		/// one. The UOM can change later through the UOM box.
		/// </summary>
		private class SelectedListInfo
		{
			private AFObjectWrapper obj;
			private string str;
			private string uom;

			public SelectedListInfo( AFObjectWrapper obj )
			{
				this.obj = obj;
				this.uom = Resources.IDS_DEFAULTUOM;
			}

			public SelectedListInfo( AFObjectWrapper obj, string uom )
			{
				this.obj = obj;
				this.uom = uom;
			}

			public SelectedListInfo( string str )
			{
				this.str = str;
				this.uom = Resources.IDS_DEFAULTUOM;
			}

			public SelectedListInfo( string str, string uom )
			{
				this.str = str;
				this.uom = uom;
			}

			public OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapper Obj
			{
				get { return this.obj; }
			}

			public string Str
			{
				get { return this.str; }
			}

			public string UOM
			{
				get { return this.uom; }
				set { this.uom = value; }
			}

			public bool IsObj()
			{
				return ( this.obj != null );
			}

			public bool IsStr()
			{
				return ( this.str != null );
			}

			/// <summary>
			/// The default UOM counts as no UOM, so it is never written as ";&lt;uom&gt;".
			/// </summary>
			public bool HasUOM()
			{
				return ( !String.IsNullOrEmpty( this.uom ) && ( String.Compare( this.uom, Resources.IDS_DEFAULTUOM ) != 0 ) );
			}

			/// <summary>
			/// Gives the text shown in the list view's first column.
			/// </summary>
			public override string ToString()
			{
				if ( IsObj() )
					return obj.ToString();
				else
					return str;
			}
		}

		/// <summary>
		/// Only a single selection can be edited. An empty UOM, as on context markers, disables the
		/// box. Otherwise the box lists the units in the class of the attribute's default UOM or,
		/// failing that, its source UOM. String rows get an empty list but still allow free text.
		/// </summary>
		private void selectedListView_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e )
		{
			if ( this.selectedListView.SelectedItems.Count == 1 )
			{
				SelectedListInfo info = this.selectedListView.SelectedItems [ 0 ].Tag as SelectedListInfo;
				if ( String.IsNullOrEmpty( info.UOM ) == true )
				{
					this.UOMCombo.Text = "";
					this.UOMCombo.Enabled = false;
				}
				else
				{
					this.UOMCombo.BeginUpdate();
					this.UOMCombo.Items.Clear();

					if ( info.Obj != null )
					{
						UOMWrapper uom = info.Obj.DefaultUOM;
						if ( uom == null )
							uom = info.Obj.SourceUOM;
						if (uom != null)
						{
							UOMClassWrapper uomClass = uom.Class;
							if ( uomClass != null )
							{
								foreach ( UOMWrapper u in uomClass.UOMs )
									this.UOMCombo.Items.Add( u.ToString() );
							}
						}
					}

					this.UOMCombo.EndUpdate();
					// Writing Text fires UOMCombo_Changed, which stores the same value back into
					// the entry.
					this.UOMCombo.Text = info.UOM;
					this.UOMCombo.Enabled = true;
				}
			}
			else
			{
				this.UOMCombo.Text = "";
				this.UOMCombo.Enabled = false;
			}
		}

		/// <summary>
		/// Wired to both SelectedIndexChanged and TextChanged, so picking or typing a unit updates
		/// the entry's UOM and the row's UOM column; with no single selection nothing changes.
		/// </summary>
		private void UOMCombo_Changed ( object sender, EventArgs e )
		{
			if ( this.selectedListView.SelectedItems.Count == 1 )
			{
				System.Windows.Forms.ListViewItem item = this.selectedListView.SelectedItems [ 0 ];
				( item.Tag as SelectedListInfo ).UOM = this.UOMCombo.Text;
				item.SubItems[ 1 ].Text = this.UOMCombo.Text;
            }
        }

		/// <summary>
		/// Disposes the designer container, which owns toolTip1.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( this.components != null ) )
				this.components.Dispose();

			base.Dispose( disposing );
		}

		/// <summary>
		/// Sizes, positions and most captions come from the form's resources, while OK, Cancel and
		/// Help take their text from Resources. The event wiring at the end of each block is the
		/// only place the handlers above are connected, and the DialogResult on OK and Cancel is
		/// what closes the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ConfigDialog ) );
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ElementsLabel = new System.Windows.Forms.Label();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.Help = new System.Windows.Forms.Button();
			this.SelectedItemsLabel = new System.Windows.Forms.Label();
			this.RemoveFromList = new System.Windows.Forms.Button();
			this.RemoveAll = new System.Windows.Forms.Button();
			this.afTreeView = new OSIsoft.PB.Utilities.AFWrappers.WrappedAFTreeView();
			this.AttributesLabel = new System.Windows.Forms.Label();
			this.AddCurrentContext = new System.Windows.Forms.Button();
			this.UseFullContext = new System.Windows.Forms.CheckBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.AddToList = new System.Windows.Forms.Button();
			this.AddAll = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.afAttributesGridViewBase = new WrappedAFGridViewBase_Attribute();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.selectedListView = new System.Windows.Forms.ListView();
			this.Attribute = new System.Windows.Forms.ColumnHeader();
			this.UOM = new System.Windows.Forms.ColumnHeader();
			this.panel10 = new System.Windows.Forms.Panel();
			this.UOMCombo = new System.Windows.Forms.ComboBox();
			this.UOMLabel = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel2.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel9.SuspendLayout();
			this.SuspendLayout();

			resources.ApplyResources( this.ElementsLabel, "ElementsLabel" );
			this.ElementsLabel.Name = "ElementsLabel";

			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources( this.OK, "OK" );
			this.OK.Name = "OK";
			this.OK.Text = Resources.IDS_OK;
			this.OK.UseVisualStyleBackColor = true;

			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources( this.Cancel, "Cancel" );
			this.Cancel.Name = "Cancel";
			this.Cancel.Text = Resources.IDS_CANCEL;
			this.Cancel.UseVisualStyleBackColor = true;

			resources.ApplyResources( this.Help, "Help" );
			this.Help.Name = "Help";
			this.Help.Text = Resources.IDS_HELP;
			this.Help.UseVisualStyleBackColor = true;
			this.Help.Click += new System.EventHandler( this.Help_Click );

			resources.ApplyResources( this.SelectedItemsLabel, "SelectedItemsLabel" );
			this.SelectedItemsLabel.Name = "SelectedItemsLabel";

			this.RemoveFromList.Image = Resources.Up;
			resources.ApplyResources( this.RemoveFromList, "RemoveFromList" );
			this.RemoveFromList.Name = "RemoveFromList";
			this.toolTip1.SetToolTip( this.RemoveFromList, resources.GetString( "RemoveFromList.ToolTip" ) );
			this.RemoveFromList.UseVisualStyleBackColor = true;
			this.RemoveFromList.Click += new System.EventHandler( this.RemoveFromList_Click );

			this.RemoveAll.Image = Resources.UpUp;
			resources.ApplyResources( this.RemoveAll, "RemoveAll" );
			this.RemoveAll.Name = "RemoveAll";
			this.toolTip1.SetToolTip( this.RemoveAll, resources.GetString( "RemoveAll.ToolTip" ) );
			this.RemoveAll.UseVisualStyleBackColor = true;
			this.RemoveAll.Click += new System.EventHandler( this.RemoveAll_Click );

			resources.ApplyResources( this.afTreeView, "afTreeView" );
			this.afTreeView.HideSelection = false;
			this.afTreeView.Name = "afTreeView";
			this.afTreeView.ReadOnly = true;
			this.afTreeView.ShowNodeToolTips = true;
			this.afTreeView.DoubleClick += new System.EventHandler( this.afTreeView_DoubleClick );
			this.afTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.afTreeView_AfterSelect );

			resources.ApplyResources( this.AttributesLabel, "AttributesLabel" );
			this.AttributesLabel.Name = "AttributesLabel";

			resources.ApplyResources( this.AddCurrentContext, "AddCurrentContext" );
			this.AddCurrentContext.Name = "AddCurrentContext";
			this.toolTip1.SetToolTip( this.AddCurrentContext, resources.GetString( "AddCurrentContext.ToolTip" ) );
			this.AddCurrentContext.UseVisualStyleBackColor = true;
			this.AddCurrentContext.Click += new System.EventHandler( this.AddCurrentContext_Click );

			resources.ApplyResources( this.UseFullContext, "UseFullContext" );
			this.UseFullContext.Name = "UseFullContext";
			this.toolTip1.SetToolTip( this.UseFullContext, resources.GetString( "UseFullContext.ToolTip" ) );
			this.UseFullContext.UseVisualStyleBackColor = true;
			this.UseFullContext.CheckedChanged += new System.EventHandler( this.UseFullContext_CheckedChanged );

			this.AddToList.Image = Resources.Down;
			resources.ApplyResources( this.AddToList, "AddToList" );
			this.AddToList.Name = "AddToList";
			this.helpProvider1.SetShowHelp( this.AddToList, ( ( bool ) ( resources.GetObject( "AddToList.ShowHelp" ) ) ) );
			this.toolTip1.SetToolTip( this.AddToList, resources.GetString( "AddToList.ToolTip" ) );
			this.AddToList.UseVisualStyleBackColor = true;
			this.AddToList.Click += new System.EventHandler( this.AddToList_Click );

			this.AddAll.Image = Resources.DownDown;
			resources.ApplyResources( this.AddAll, "AddAll" );
			this.AddAll.Name = "AddAll";
			this.helpProvider1.SetShowHelp( this.AddAll, ( ( bool ) ( resources.GetObject( "AddAll.ShowHelp" ) ) ) );
			this.toolTip1.SetToolTip( this.AddAll, resources.GetString( "AddAll.ToolTip" ) );
			this.AddAll.UseVisualStyleBackColor = true;
			this.AddAll.Click += new System.EventHandler( this.AddAll_Click );

			this.panel2.Controls.Add( this.panel8 );
			this.panel2.Controls.Add( this.panel7 );
			this.panel2.Controls.Add( this.panel6 );
			resources.ApplyResources( this.panel2, "panel2" );
			this.panel2.Name = "panel2";
			this.helpProvider1.SetShowHelp( this.panel2, ( ( bool ) ( resources.GetObject( "panel2.ShowHelp" ) ) ) );

			this.panel8.Controls.Add( this.afTreeView );
			resources.ApplyResources( this.panel8, "panel8" );
			this.panel8.Name = "panel8";

			this.panel7.Controls.Add( this.ElementsLabel );
			resources.ApplyResources( this.panel7, "panel7" );
			this.panel7.Name = "panel7";

			this.panel6.Controls.Add( this.AttributesLabel );
			resources.ApplyResources( this.panel6, "panel6" );
			this.panel6.Name = "panel6";
			this.helpProvider1.SetShowHelp( this.panel6, ( ( bool ) ( resources.GetObject( "panel6.ShowHelp" ) ) ) );

			resources.ApplyResources( this.afAttributesGridViewBase, "afAttributesGridViewBase" );
			this.afAttributesGridViewBase.AccessibleRole = System.Windows.Forms.AccessibleRole.Cell;
			this.afAttributesGridViewBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.afAttributesGridViewBase.CellStyle = dataGridViewCellStyle1;
			this.afAttributesGridViewBase.Cursor = System.Windows.Forms.Cursors.Default;
			this.afAttributesGridViewBase.GridLineColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Wheat;
			dataGridViewCellStyle2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.afAttributesGridViewBase.GroupRowStyle = dataGridViewCellStyle2;
			this.afAttributesGridViewBase.HeaderHeight = 23;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.afAttributesGridViewBase.HeaderStyle = dataGridViewCellStyle3;
			this.afAttributesGridViewBase.HelpContext = ( ( long ) ( 0 ) );
			this.afAttributesGridViewBase.Name = "afAttributesGridViewBase";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.afAttributesGridViewBase.PageRowStyle = dataGridViewCellStyle4;
			this.afAttributesGridViewBase.ReadOnly = true;
			this.afAttributesGridViewBase.RowHeaderVisible = false;
			this.afAttributesGridViewBase.RowHeight = 24;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.afAttributesGridViewBase.RowStyle = dataGridViewCellStyle5;
			this.afAttributesGridViewBase.DoubleClick += new System.EventHandler( this.afAttributesGridViewBase_DoubleClick );
			this.afAttributesGridViewBase.MouseUp += new System.Windows.Forms.MouseEventHandler( this.afAttributesGridViewBase_MouseUp );
			this.afAttributesGridViewBase.MouseMove += new System.Windows.Forms.MouseEventHandler( this.afAttributesGridViewBase_MouseMove );
			this.afAttributesGridViewBase.MouseDown += new System.Windows.Forms.MouseEventHandler( this.afAttributesGridViewBase_MouseDown );

			this.panel1.Controls.Add( this.panel3 );
			this.panel1.Controls.Add( this.panel2 );
			resources.ApplyResources( this.panel1, "panel1" );
			this.panel1.Name = "panel1";

			this.panel3.Controls.Add( this.panel5 );
			this.panel3.Controls.Add( this.panel4 );
			resources.ApplyResources( this.panel3, "panel3" );
			this.panel3.Name = "panel3";

			this.panel5.Controls.Add( this.afAttributesGridViewBase );
			resources.ApplyResources( this.panel5, "panel5" );
			this.panel5.Name = "panel5";

			this.panel4.Controls.Add( this.panel12 );
			this.panel4.Controls.Add( this.panel10 );
			this.panel4.Controls.Add( this.panel9 );
			resources.ApplyResources( this.panel4, "panel4" );
			this.panel4.Name = "panel4";

			this.panel12.Controls.Add( this.selectedListView );
			resources.ApplyResources( this.panel12, "panel12" );
			this.panel12.Name = "panel12";

			this.selectedListView.AllowDrop = true;
			this.selectedListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] { this.Attribute, this.UOM } );
			resources.ApplyResources( this.selectedListView, "selectedListView" );
			this.selectedListView.FullRowSelect = true;
			this.selectedListView.HideSelection = false;
			this.selectedListView.Name = "selectedListView";
			this.selectedListView.UseCompatibleStateImageBehavior = false;
			this.selectedListView.View = System.Windows.Forms.View.Details;
			this.selectedListView.MouseUp += new System.Windows.Forms.MouseEventHandler( this.selectedListView_MouseUp );
			this.selectedListView.DragDrop += new System.Windows.Forms.DragEventHandler( this.selectedListView_DragDrop );
			this.selectedListView.MouseMove += new System.Windows.Forms.MouseEventHandler( this.selectedListView_MouseMove );
			this.selectedListView.MouseDown += new System.Windows.Forms.MouseEventHandler( this.selectedListView_MouseDown );
			this.selectedListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler( this.selectedListView_ItemSelectionChanged );
			this.selectedListView.DragOver += new System.Windows.Forms.DragEventHandler( this.selectedListView_DragOver );

			resources.ApplyResources( this.Attribute, "Attribute" );
			resources.ApplyResources( this.UOM, "UOM" );

			this.panel10.Controls.Add( this.UOMCombo );
			this.panel10.Controls.Add( this.UOMLabel );
			this.panel10.Controls.Add( this.panel11 );
			this.panel10.Controls.Add( this.AddCurrentContext );
			this.panel10.Controls.Add( this.UseFullContext );
			resources.ApplyResources( this.panel10, "panel10" );
			this.panel10.Name = "panel10";

			this.UOMCombo.FormattingEnabled = true;
			resources.ApplyResources( this.UOMCombo, "UOMCombo" );
			this.UOMCombo.Name = "UOMCombo";
			this.toolTip1.SetToolTip( this.UOMCombo, resources.GetString( "UOMCombo.ToolTip" ) );
			this.UOMCombo.SelectedIndexChanged += new System.EventHandler( this.UOMCombo_Changed );
			this.UOMCombo.TextChanged += new System.EventHandler( this.UOMCombo_Changed );

			resources.ApplyResources( this.UOMLabel, "UOMLabel" );
			this.UOMLabel.Name = "UOMLabel";

			this.panel11.Controls.Add( this.OK );
			this.panel11.Controls.Add( this.Cancel );
			this.panel11.Controls.Add( this.Help );
			resources.ApplyResources( this.panel11, "panel11" );
			this.panel11.Name = "panel11";

			this.panel9.Controls.Add( this.SelectedItemsLabel );
			this.panel9.Controls.Add( this.AddAll );
			this.panel9.Controls.Add( this.AddToList );
			this.panel9.Controls.Add( this.RemoveFromList );
			this.panel9.Controls.Add( this.RemoveAll );
			resources.ApplyResources( this.panel9, "panel9" );
			this.panel9.Name = "panel9";

			this.AllowDrop = true;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.panel1 );
			this.helpProvider1.SetHelpKeyword( this, resources.GetString( "$this.HelpKeyword" ) );
			this.helpProvider1.SetHelpNavigator( this, ( ( System.Windows.Forms.HelpNavigator ) ( resources.GetObject( "$this.HelpNavigator" ) ) ) );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigDialog";
			this.helpProvider1.SetShowHelp( this, ( ( bool ) ( resources.GetObject( "$this.ShowHelp" ) ) ) );
			this.ShowInTaskbar = false;
			this.panel2.ResumeLayout( false );
			this.panel8.ResumeLayout( false );
			this.panel7.ResumeLayout( false );
			this.panel7.PerformLayout();
			this.panel6.ResumeLayout( false );
			this.panel6.PerformLayout();
			this.panel1.ResumeLayout( false );
			this.panel3.ResumeLayout( false );
			this.panel5.ResumeLayout( false );
			this.panel4.ResumeLayout( false );
			this.panel12.ResumeLayout( false );
			this.panel10.ResumeLayout( false );
			this.panel10.PerformLayout();
			this.panel11.ResumeLayout( false );
			this.panel9.ResumeLayout( false );
			this.panel9.PerformLayout();
			this.ResumeLayout( false );
		}
    }
}
