/*
 * Supplies the host with data for two column names that report a display's current context. The
 * constructor registers the instance in the application's dataset collection under the provider
 * name, and Dispose removes that registration. IsColumnValid and GetColumnAttributes accept and
 * tag only those two names, matched without regard to case. GetData walks from a data point's
 * symbol up to its owning display and reads the stored context through the Persistence object. It
 * returns one value at the end time, or one bad value built from a system digital state when
 * anything fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

using System.Diagnostics.CodeAnalysis;

using PBObjLib;
using PISDK;
using PITimeServer;
using PISDKCommon;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.ElementContext.Properties;
using System.ComponentModel;
using OSIsoft.PB.ElementContext;
using OSIsoft.PB.Utilities.AFWrappers;

namespace OSIsoft.PB.ElementContext
{
    public class DataProvider : IDataProvider3, IDisposable
    {
        PBObjLib.Application m_Application;
        string m_ProviderName;
        string m_MenuText;
        PISDK.PISDK m_pisdk;
        Persistence persistence;

        public DataProvider(Connect connect, PBObjLib.Application application, string provider, string menutext)
        {
            m_Application = application;
            m_ProviderName = provider;
            m_MenuText = menutext;

            // Used only by CreatePIValue, to reach the system state set on the default server.
            m_pisdk = new PISDK.PISDK();
            if (m_Application != null)
            {
                // Registers this instance so the host routes data points of this dataset here;
                // skipped when no application is given.
                m_Application.Datasets.Add(m_ProviderName, this, false, 5000, false, 3);
            }

            //load a persistence object
            persistence = new Persistence(connect);
        }
        public void GetColumnAttributes(ref PBNamedValues Attributes, DataPoint DataPoint)
        {
            // Make sure we have valid Attributes
            if (Attributes == null)
                return;

            // Make sure we have a valid data point
            if (DataPoint == null)
                return;

            //detect use of current context data provider
            if (String.Compare(DataPoint.ColumnName, NonTranslatableResources.CURRENTCONTEXT_INTERNAL, true, CultureInfo.InvariantCulture) == 0
             || String.Compare(DataPoint.ColumnName, NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL, true, CultureInfo.InvariantCulture) == 0)
            {
                // Updates an existing type attribute in place so the collection never holds it
                // twice; adds it only when absent.
                PBNamedValue NamedValue = Attributes.Item(NonTranslatableResources.PIVALUE_TYPE);
                if (NamedValue != null)
                    NamedValue.Value = NonTranslatableResources.PIVALUE_CURRENTCONTEXT_TYPE;
                else
                    Attributes.Add(NonTranslatableResources.PIVALUE_TYPE, NonTranslatableResources.PIVALUE_CURRENTCONTEXT_TYPE);
            }
        }
        /// <summary>
        /// Builds a writable collection holding one value stamped at UTCEndTime. Good data is
        /// stored as a plain string. Bad data is looked up by name in the system state set, then
        /// replaced by the set's invalid-data state if no state has that name. If the set is
        /// missing or a COM error occurs, an empty string is stored instead.
        /// </summary>
        private PIValues CreatePIValue(string data, int UTCEndTime, bool isgood)
        {
            var values = new PIValues();
            var time = new PITime();
            var dummy = new NamedValues();
            // Must be cleared before Add, or the collection would not accept the value.
            values.ReadOnly = false;
            time.UTCSeconds = UTCEndTime;
            if (isgood)
                values.Add(time, data, dummy);
            else
            {
                PISDK.DigitalState ds = null;
                try
                {
                    PISDK.StateSet ss = m_pisdk.Servers.DefaultServer.StateSets[NonTranslatableResources.SYSTEMSTATESET];
                    if(ss != null)
                    {
                        // Looks up the state whose name equals the text; a null result falls
                        // through to the invalid-data state.
                        ds = ss[data];
                        if(ds == null)
                        {
                            ds = ss[NonTranslatableResources.SYSTEMSTATESET_INVALIDDATA];
                        }
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }

                if(ds != null)
                {
                    values.Add(time, ds, dummy);
                }
                else
                {
                    values.Add(time, "", dummy);
                }
            }
            return values;
        }
        /// <summary>
        /// Ignores the requested range and count; on success it replaces values with exactly one
        /// value at UTCEndTime, built from the display's stored context.
        /// </summary>
        public void GetData(ref PIValues values, PBObjLib.DataPoint DataPoint, int UTCStartTime, int UTCEndTime, int MaxValues)
        {
            try
            {
                // Make sure we have a valid data point
                if (DataPoint != null)
                {
                    //if symbol and type requested
                    if (String.Compare(DataPoint.ColumnName, NonTranslatableResources.CURRENTCONTEXT_INTERNAL, true, CultureInfo.InvariantCulture) == 0
                     || String.Compare(DataPoint.ColumnName, NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL, true, CultureInfo.InvariantCulture) == 0)
                    {
                        //get the display
                        PBObjLib.Symbol sym = DataPoint.Symbol;
                        PBObjLib.Display disp = null;
                        // Climbs through parent symbols until a parent is a Display; if the chain
                        // ends without one, disp stays null and the bad-value path below is taken.
                        while (sym != null && sym.Parent != null)
                        {
                            disp = sym.Parent as PBObjLib.Display;
                            if (disp != null) //found it
                                break;
                            // Casts a non-display parent to Symbol, so any other parent type
                            // throws and is caught below.
                            sym = (PBObjLib.Symbol)sym.Parent;
                        }

                        //found display
                        if (disp != null)
                        {
                            //get the list of paths
                            String data = persistence.GetNamedValue(disp, NonTranslatableResources.NV_CONTEXT);

                            // A display with no stored context still returns a value, marked bad,
                            // rather than an empty result.
                            if (String.IsNullOrEmpty(data))
                            {
                                //if there is no data then put something because its not right to leave it blank
                                values = CreatePIValue(Resources.IDS_NODATA, UTCEndTime, false);
                                return;
                            }
                            else if (String.Compare(DataPoint.ColumnName, NonTranslatableResources.CURRENTCONTEXT_INTERNAL, true, CultureInfo.InvariantCulture) == 0)
                            {
                                //get the first element in the list
                                string objectQuery;
                                AFObjectWrapper target;
                                // Index 0 selects the first stored context entry. If it resolves
                                // to an object, that object's string form is reported; otherwise
                                // the query text returned in objectQuery is used.
                                if (persistence.GetObjectForContext(disp, 0, out target, out objectQuery))
                                    data = target.ToString();
                                else
                                    data = objectQuery; //some other query

                                values = CreatePIValue(data, UTCEndTime, true);
                                return;
                            }
                            else if (String.Compare(DataPoint.ColumnName, NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL, true, CultureInfo.InvariantCulture) == 0)
                            {
                                //get the first element in the list
                                string objectQuery;     //not used
                                AFObjectWrapper target;
                                // If the first entry resolves, its full path replaces the stored
                                // string; otherwise the raw context string from persistence is
                                // reported unchanged.
                                if (persistence.GetObjectForContext(disp, 0, out target, out objectQuery))
                                {
                                    //get full path
                                    data = target.GetPath();
                                }
                                //if not found just use context value
                                values = CreatePIValue(data, UTCEndTime, true);
                                return;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {

            }

            // Reached when the data point is null, the column matches neither name, no display is
            // found, or any step above throws. The separate try keeps a failure while building the
            // bad value from reaching the host; values then stays as passed in.
            try
            {
                //go to bad values
                values = CreatePIValue(Resources.IDS_NODATA, UTCEndTime, false);
            }
            catch (System.Exception)
            {

            }
        }
        public string GetMenuItem()
        {
            return m_MenuText;
        }
        public void GetProviderTime(DataPoint DataPoint, ref IClockSource ClockSource)
        {

        }
        public Boolean HasColumnConfiguration()
        {
            return true;
        }
        public Boolean HasPlaceholderConfiguration()
        {
            return false;
        }
        public void Initialize(Dataset Dataset)
        {

        }
        /// <summary>
        /// The comparison ignores case and uses invariant culture, so a column name differing only
        /// in case is still accepted.
        /// </summary>
        public Boolean IsColumnValid(DataPoint DataPoint)
        {
            // Make sure we have a valid data point
            if (DataPoint == null)
            {
                // Return that we can not support an invalid point
                return false;
            }

            // We have to use invariant culture compare rather than
            // compare ordinal because a bug in TextBox.Text means the string returned can be
            // a culture-dependent comparison of I>=i or i>=I.  See work item pb/14117 for details.
            if (String.Compare(DataPoint.ColumnName, NonTranslatableResources.CURRENTCONTEXT_INTERNAL, true, CultureInfo.InvariantCulture) == 0)
            {
                // We are valid
                return true;
            }
            else if (String.Compare(DataPoint.ColumnName, NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL, true, CultureInfo.InvariantCulture) == 0)
                return true;
            else
            {
                // We are not valid
                return false;
            }
        }
        public void Refresh()
        {
        }
        public bool ShowColumnConfiguration(ref PBObjLib.Columns Columns, PBObjLib.DataPoint DataPoint)
        {
            return false;
        }
        public void ShowConfiguration()
        {
        }
        public void ShowPlaceholderConfiguration(PBObjLib.DataPoint DataPoint)
        {

        }
        public void Terminate()
        {

        }
        public bool HasConfiguration()
        {
            return false;
        }
        
        /// <summary>
        /// Removes the registration only if an item with the provider name still exists. COM errors
        /// are swallowed so disposal completes even when the host's collection is no longer
        /// reachable.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (m_Application.Datasets.Item(m_ProviderName) != null)
                        m_Application.Datasets.Remove(m_ProviderName);
                }
                catch (System.Runtime.InteropServices.COMException)
                {

                }
            }
        }
        public void Dispose()
        {
            // Dispose of the object
            Dispose(true);
            // Dispose(true) has already released the registration, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }
    }    
}
