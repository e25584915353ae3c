using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using OSIsoft.PB.ElementContext.Properties;

using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.AFWrappers;
using PBObjLib;
using PISDK;
using PITimeServer;
using OSIsoft.PB.Utilities.DockWindowSupport;
using OSIsoft.PB.ElementContext;
using Connect = OSIsoft.PB.ElementContext.Connect;
/// <summary>
/// Create a named value with a known format:
/// 
/// "CONTEXT" = \\afserver\element|attribute;\\afserver\element|attribute
/// 
/// </summary>
/// 
namespace OSIsoft.PB.ElementContext
{
    /// <summary>
    /// Implements the [Clarity] Context resolver interface.
    /// </summary>
    /// <PermissionSet>
    ///   <IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" />
    ///   <IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" />
    ///   <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode" />
    /// </PermissionSet>

    public partial class DataResolver : IContextDataResolver, IDisposable
    {
        #region DataResolver attributes
        /// <summary>
        /// Reference to handle to the [Clarity] Application object.
        /// </summary>
        PBObjLib.Application m_Application;

        /// <summary>
        /// Name of data "provider" object.  Used when storing and retrieving 
        /// persisted custom properties.
        /// </summary>
        string m_ResolverName;

        /// <summary>
        /// Menu text for resolver configuration.  Also used to distinguish 
        /// custom properties.
        /// </summary>
        string m_MenuText;

        //holds whether the menu is enabled
        Boolean m_HasConfig;

        //persist object
        Persistence persistence;

        //hold display name for display editor
        public String m_DisplayName;
        #endregion

        #region constructor/destructor
        /// <summary>
        /// Responsible for creating and initializing this interface object.
        /// </summary>
        public DataResolver(Connect connect, PBObjLib.Application application,
            String resolver, String menutext, Boolean hasconfig)
        {

            //save figures
            m_Connect = connect;
            // Context resolver that maps context names on a display to data sources, copies the
            // selection and search settings between displays, and keeps the dock window in step
            // with the active display.
            m_Application = application;
            m_ResolverName = resolver;
            m_MenuText = menutext;
            m_HasConfig = hasconfig;

            //make sure application is not null
            if (m_Application != null)
                m_Application.ContextHandlers.Add(m_ResolverName, "", this);

            //construct a persist object
            persistence = new Persistence(connect);
        }
        #endregion
        #region interface implement

        //PB asked that we do custom copy among displays for this object
        public void CustomDataCopy(Display FromDisplay, Display ToDisplay)
        {
            // Any failure during the copy is reported to the user rather than propagated to the
            // host.
            try
            {
                // Only displays that pass DisplayIsERD carry context settings to copy; others are
                // left untouched.
                if (persistence.DisplayIsERD(FromDisplay))
                {
                    //get the fromdisplay search params and store it into the todisplay
                    WrappedElementSearchDialog WrappedElementSearch = new WrappedElementSearchDialog();
                    persistence.LoadSearchParams(FromDisplay, WrappedElementSearch);
                    persistence.SaveSearchParams(ToDisplay, WrappedElementSearch);
                    
                    string viewstate = persistence.GetNamedValue(FromDisplay, NonTranslatableResources.NV_DOCKWINDOWVISIBLE);
                    // The visibility flag is copied only when set, while the filter is always
                    // written, even when empty.
                    if (!String.IsNullOrEmpty(viewstate))
                        persistence.AddUpdateNamedValue(ToDisplay, NonTranslatableResources.NV_DOCKWINDOWVISIBLE, viewstate, false);
                    string filter = persistence.GetNamedValue(FromDisplay, NonTranslatableResources.NV_AFVIEWCONTROL_FILTER);
                    persistence.AddUpdateNamedValue(ToDisplay, NonTranslatableResources.NV_AFVIEWCONTROL_FILTER, filter, false);

                    //copy the selection
                    AFObjectWrapper wrappedObj;
                    string strObjectQuery;
                    // Entry 0 is written through UpdateSelection so the target gets a proper
                    // current selection; entries from 1 upward are copied as raw named values.
                    if (persistence.GetObjectForContext(FromDisplay, 0, out wrappedObj, out strObjectQuery))
                        persistence.UpdateSelection(ToDisplay, wrappedObj);

                    int nCount = 1;
                    // Copies entries 1, 2, 3 and so on until the first index that does not
                    // resolve, so a gap ends the copy. Each entry stores its path under the
                    // context name plus index, e.g. the context name followed by 2, and its
                    // persist string under that name followed by a dot and the persist suffix.
                    while (persistence.GetObjectForContext(FromDisplay, nCount, out wrappedObj, out strObjectQuery))
                    {
                        persistence.AddUpdateNamedValue(ToDisplay, NonTranslatableResources.NV_CONTEXT + nCount, wrappedObj.GetPath(), true);
                        persistence.AddUpdateNamedValue(ToDisplay, NonTranslatableResources.NV_CONTEXT + nCount + "." + NonTranslatableResources.NV_PERSIST_SUFFIX,
                                                        wrappedObj.Persist, true);
                        nCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void CustomDataRemove(Display Display)
        {

        }

        public void GetContextData(Display Display, PBNamedValues NamedValues)
        {
            //forward to persistence
            persistence.GetContextData(Display, NamedValues);
        }
        public Boolean HasConfiguration()
        {
            return m_HasConfig;
        }
        public void Initialize(ContextHandler ThisContextHandler)
        {
            // Initialize the interface
            if (ThisContextHandler != null)
            {
                // Return the description of the data this object resolves
                ThisContextHandler.Description = Resources.IDS_HANDLER_DESC;
            }
        }
        public String MenuItem()
        {
            return m_MenuText;
        }
        public Boolean NameValid(Display Display, String ContextName)
        {
            return true;
        }
        /// <summary>
        /// Returns an empty string for a null name, no display, no current selection, an unresolved
        /// query, or any exception; callers treat empty as no context.
        /// </summary>
        public String Resolve(Display Display, String ContextName, Double StartTime, Double EndTime)
        {
            try
            {
                //must have a context name
                if (ContextName == null)
                    return "";

                //holds the displayname for use by display editor
                //which can put a descriptive name instead of E.{1}
                m_DisplayName = "E." + (Global.FullName ? ContextName : ContextName.Substring(ContextName.LastIndexOf('|') + 1));

                //use display passed in or the active one
                Display disp = Display;
                if (disp == null)
                    disp = m_Connect.ActiveDisplay;
                if (disp == null)
                    return "";

                //check if the query is for the full name then go return from context
                if (String.Compare(ContextName, NonTranslatableResources.CURRENTCONTEXT_INTERNAL, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    // The current-context names map to the context dataset columns served by
                    // DataProvider, regardless of the selection.
                    return NonTranslatableResources.CONTEXTDATASET + "." + NonTranslatableResources.CURRENTCONTEXT_INTERNAL;
                }
                else if (String.Compare(ContextName, NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    return NonTranslatableResources.CONTEXTDATASET + "." + NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL;
                }

                //else get the list of recent searches just for information functions
                AFObjectWrapper wrappedObj;
                string strObjectQuery;
                persistence.GetObjectForContext(disp, 0, out wrappedObj, out strObjectQuery);
                if (wrappedObj != null)
                {
                    //get any extra information gathered
                    string[] members = ContextName.Split(';');
                    // A name "query;suffix" is split so the query part is resolved and the suffix
                    // is appended back after the path.
                    string objectquery = members[0];
                    //if there is something further then it must be the datasetname;instancename
                    //so make sure its split
                    string type = members.GetUpperBound(0) > 0 ? members[1] : "";


                    
                    // The query is resolved relative to the current selection, so relative paths
                    // depend on which element is selected.
                    AFObjectWrapper dummy = AFObjectWrapperFactory.FindObject(objectquery, wrappedObj);
                    if(dummy != null)
                    {
                        //if passed a relative path, PB expects us to resolve the relative (ref:WI 237370)
                        if (members.GetUpperBound(0) == 0)
                        {
                            var path = dummy.ConfigString;
                            //if PI Server specified or not a path (i.e. does not contain a / or start with //)
                            if (path.IndexOf(";") == -1 && path.StartsWith("\\\\"))
                            {
                                //move to PI Server index
                                var n = path.IndexOf('\\', 2);
                                if (n >= 0)
                                {
                                    n = path.IndexOf('\\', n + 1);
                                    if (n == -1)
                                    {
                                        //if this is a PI Pointthen pass it the path/name
                                        var pt = dummy.RawPIPoint as PISDK.PIPoint;
                                        if (pt != null)
                                        {
                                            return pt.PathName;
                                        }
                                    }
                                }
                            }
                        }
                        //return af2 data source
                        String ret = NonTranslatableResources.AF2DATASET_PREFIX + "." + dummy.GetPath();
                        //add query append if present
                        if (!String.IsNullOrEmpty(type))
                            ret = ret + ";" + type;
                        return ret;
                    }
                }

                return ""; //no context         
            }
            catch (Exception)
            {
                return "";    //context resolution error
            }
        }

        /// <summary>
        /// Persistence handles the data first; when it reports false, the stored context is pushed
        /// to the view, but only for the active display or a view-only session, because this call
        /// also arrives for other displays at load time.
        /// </summary>
        public void SetContextData(Display Display, PBNamedValues NamedValues)
        {
            //no display return
            if (Display == null)
                return;

            //save the active one
            Display activeDisplay = m_Connect.ActiveDisplay;

            //let the resolver do the rest explicitly
            if (!persistence.SetContextData(Display, NamedValues))
            {
                //only do this if it is the current display as this is called for data providers as well as this resolver
                //at load time too..
                if (Display == activeDisplay || m_Connect.IsACView)
                {
                    String p = persistence.GetNamedValue(Display, NonTranslatableResources.NV_CONTEXT);
                    m_Connect.SetSelection(Display, p);
                }
            }

            //if its not the active one then skip
            if (Display == activeDisplay || m_Connect.IsACView)
            {
                //check if an element dialog
                AddInDockWindowConnect.DockWindowInfo info = m_Connect.GetInfoForDisplay(Display, false);
                // Refreshes the dock window bound to this display, if one exists, without creating
                // one.
                if (info != null && info.userControl != null)
                {
                    (info.userControl as DockWindowControl).ActivateDisplay(Display, false);
                }
            }
        }

        public Boolean ShowConfiguration(ref Columns Columns)
        {
            return m_Connect.ShowConfiguration(ref Columns);
        }

        public void Terminate()
        {
        }

        //returns the current context for the display
        public string get_CurrentContext(Display Display)
        {
            string active = persistence.GetNamedValue(Display, NonTranslatableResources.NV_CONTEXT);
            return active;
        }
        //returns the current context for the display
        public void set_CurrentContext(Display Display, string context)
        {
            // An unresolved context is ignored and the stored selection is left unchanged.
            AFObjectWrapper wrappedObj;
            wrappedObj = AFObjectWrapperFactory.FindObject(context);
            if (wrappedObj != null)
            {
                persistence.UpdateSelection(Display, wrappedObj);

                try
                {
                    // The view is synchronized only for the active display; COM errors from the
                    // view are ignored since the selection is already stored.
                    if (Display == m_Connect.ActiveDisplay || m_Connect.IsACView)
                    {
                        //synchronize the current view
                        m_Connect.SetSelection(Display, context);
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {

                }
            }
        }

        #endregion

        #region Garbage collection

        // Dispose of the object
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Every exception is ignored so disposal cannot fail during host shutdown.
                    m_Application.ContextHandlers.Remove(m_ResolverName);
                }
                catch (System.Exception)
                {

                }
            }
        }
        public void Dispose()
        {
            // Dispose of the object
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
