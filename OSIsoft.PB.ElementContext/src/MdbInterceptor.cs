/*
 * Hooks into the host application's events, registers itself as a context handler and as a dataset
 * provider, and rewrites the tag references of opened displays; most interface members are empty.
 * OpenDisplay, DisplayActivate, DisplayDeactivate and Resolve drive a small State machine that
 * decides which displays go into displaysToUpgrade, and OnIdle passes each queued display to
 * UpgradeDisplay. UpgradeDisplay first translates the numbered context named values through
 * TranslateContext, which also sets the currentContext and erdCurrentContext strings. It then
 * walks every symbol and rewrites names that begin with the alias or property keyword through
 * TranslateTagName. Each failure or changed name becomes an UpgradeResult shown through m_Connect,
 * and Dispose removes the names that the two Register methods recorded.
 */
using System;
using System.Collections.Generic;
using OSIsoft.PB.Utilities.Events;
using ConnectionPoint = OSIsoft.PB.Utilities.Events.ConnectionPoint;
using PBObjLib;
using PISDK;
using OSIsoft.PB.Utilities.AFWrappers;
using OSIsoft.PB.MDB2AFPath;
using OSIsoft.AF;
using OSIsoft.PB.Utilities.Controls;
using OSIsoft.PB.ElementContext.Properties;
using System.Runtime.InteropServices;
using PBSymLib;
using SQCSymbol;
using XYPlot;
using OSIsoft.ProcessBook.BatchView;

namespace OSIsoft.PB.ElementContext
{
    public partial class MdbInterceptor : IContextDataResolver, IDataProvider3, EApplication, IDisposable
    {
        /// <summary>
        /// Where the display-open sequence stands: OpenDisplay moves NoActionNeeded to PDI_Opening,
        /// DisplayActivate on an unseen display sets SVG_Opening, and Resolve during SVG_Opening
        /// sets SVG_NeedsUpgrade.
        /// </summary>
        private enum State
        {
            NoActionNeeded,
            PDI_Opening,
            SVG_Opening,
            SVG_NeedsUpgrade
        }

        /// <summary>
        /// Snapshot of one XY tag's settings, taken before TranslateXYPlot empties the tag list so
        /// the settings can be put back on the re-added tag.
        /// </summary>
        private struct XYTagInfo
        {
            public string TagName;
            public bool IsXTag;
            public pbRetrievalMethod RetrievalMethod;
            public int AutorangeMin;
            public int AutorangeMax;
            public double AbsoluteMin;
            public double AbsoluteMax;
            public object StartTime;
            public object EndTime;
            public object TimeInterval;
        }
        /// <summary>
        /// Verbatim string holding the two characters backslash and pipe; TrimStart uses them to
        /// drop leading separators after the context prefix is cut from a path.
        /// </summary>
        private const string separators = @"\|";
        private Application m_Application; // Application object.
        private ConnectionPoint m_cpApplication; // ConnectionPoint for Application Events.
        private string m_MenuText; // Menutext of current provider.
        /// <summary>
        /// Static re-entrancy guard shared by all instances: UpgradeDisplay returns at once while
        /// it is set, and its outer finally clears it.
        /// </summary>
        private static bool inProgress = false;
        private bool m_bIsDisposed = false; // Dispose variable.
        /// <summary>
        /// Current step of the open sequence; DisplayDeactivate resets it to NoActionNeeded from
        /// any step.
        /// </summary>
        private State state = State.NoActionNeeded;
        /// <summary>
        /// Filled by Resolve in PDI_Opening and by OpenDisplay in SVG_NeedsUpgrade, then drained by
        /// OnIdle.
        /// </summary>
        private List<Display> displaysToUpgrade = new List<Display>();
        /// <summary>
        /// Displays already seen through NewDisplay, OpenDisplay or DisplayActivate;
        /// DisplayActivate enters SVG_Opening only for a display not yet in this list.
        /// </summary>
        private List<Display> openDisplays = new List<Display>();
        /// <summary>
        /// Only names whose ContextHandlers.Add call returned true, so Dispose removes only
        /// handlers that were really added.
        /// </summary>
        private List<string> resolverNames = new List<string>();
        /// <summary>
        /// Names added to Datasets, removed again in Dispose.
        /// </summary>
        private List<string> providerNames = new List<string>();
        /// <summary>
        /// pisdk and systems are handed to every Translator.Translate call in the upgrade path.
        /// </summary>
        private PISDK.PISDK pisdk = new PISDKClass();
        private PISystems systems = new PISystems();
        /// <summary>
        /// Writes the translated context named values onto displays in TranslateContext.
        /// </summary>
        private Persistence persistence;

        /// <summary>
        /// Without an application no connection point is made, so no application events reach this
        /// object and nothing is ever queued for upgrade.
        /// </summary>
        public MdbInterceptor(Connect connect, Application application, string menutext)
        {
            m_Application = application;
            m_MenuText = menutext;
            m_Connect = connect;

            if (m_Application != null)
            {
                // Subscribes this object to the application's EApplication events, which deliver
                // the display callbacks that drive the state machine.
                m_cpApplication = new ConnectionPoint(m_Application, this, typeof(EApplication));
            }
            // Built even when application is null, since it depends only on connect.
            persistence = new Persistence(connect);
        }

        /// <summary>
        /// On the finalizer path Dispose(false) skips disposing the connection point but still
        /// removes the registered handler and provider names.
        /// </summary>
        ~MdbInterceptor()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal for readability and maintainability.
            Dispose(false);
        }

        /// <summary>
        /// Returns false without registering when there is no application.
        /// </summary>
        public bool RegisterAsResolver(string name)
        {
            bool retVal = false;
            if (m_Application != null)
            {
                // The name is recorded only when Add reports success.
                retVal = ((IDualContextHandlers)((IDualApplication)m_Application).ContextHandlers).Add(name, "", this);
                if (retVal)
                {
                    resolverNames.Add(name);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Unlike RegisterAsResolver, the name is recorded without checking the outcome of Add.
        /// </summary>
        public void RegisterAsProvider(string name)
        {
            if (m_Application != null)
            {
                ((IDualDatasets)((IDualApplication)m_Application).Datasets).Add(name, this, false, 5000, false, 3);
                providerNames.Add(name);
            }
        }

        /// <summary>
        /// Returns true with the name unchanged for any name that is neither alias/property nor
        /// context.currentcontext. Returns false only when Translator.Translate fails, and then
        /// error holds its message.
        /// </summary>
        private bool TranslateTagName(string oldTagName, string currentContext, string erdCurrentContext, Display display, out string retval, out string error)
        {
            error = "";
            retval = oldTagName;
            // Split on '.', so the first segment is the keyword being tested; the compare ignores
            // case.
            string[] aryVal = oldTagName.Split('.');
            if (string.Compare(aryVal[0], NonTranslatableResources.MRD_ALIAS, true, System.Globalization.CultureInfo.InvariantCulture) == 0 ||
                string.Compare(aryVal[0], NonTranslatableResources.MRD_PROPERTY, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                // Everything after the first dot is appended to currentContext. For example, with
                // a four-character first segment and a 12-character name, Substring(5, 7) takes
                // the last seven characters. A named value of the resulting name is then removed
                // from the display.
                string tt = currentContext + oldTagName.Substring(aryVal[0].Length + 1, oldTagName.Length - aryVal[0].Length - 1);
                ((IDualNamedValues)((IDualDisplay)display).NamedValues).Remove(tt);
                string path, err;
                // Translates the context-relative name into a full path using the PISDK objects.
                if (Translator.Translate(pisdk, systems, tt, out path, out err))
                {
                    // Cuts erdCurrentContext off the front of the translated path and prefixes
                    // CONTEXT_PREFIX. For example, a 10-character context and a 25-character path
                    // keep characters 10 to 24, then strip leading backslash or pipe. A path
                    // shorter than erdCurrentContext makes Substring throw, which the per-symbol
                    // catch in UpgradeDisplay absorbs.
                    retval = NonTranslatableResources.CONTEXT_PREFIX + "." + path.Substring(erdCurrentContext.Length, path.Length - erdCurrentContext.Length).TrimStart(separators.ToCharArray());
                    return true;
                }
                else
                {
                    // The caller records this error in its UpgradeResult and keeps the original
                    // tag name.
                    error = err;
                    return false;
                }
            }
            else if (string.Compare(aryVal[0], NonTranslatableResources.MRD_CONTEXT, true, System.Globalization.CultureInfo.InvariantCulture) == 0 &&
                aryVal.GetUpperBound(0) > 0 && string.Compare(aryVal[1], NonTranslatableResources.MRD_CURRENTCONTEXT, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
            {
                // context.currentcontext maps to a fixed internal name with no translation call;
                // its second segment is compared with the current culture rather than the
                // invariant one.
                retval = NonTranslatableResources.CONTEXT_PREFIX + "." + NonTranslatableResources.FULLCURRENTCONTEXT_INTERNAL;
                return true;
            }
            // Unmatched names report success unchanged, so callers see equal old and new names and
            // add no result.
            return true;
        }

        /// <summary>
        /// Runs on one display from OnIdle: translate context named values, then symbols, then show
        /// the collected results. A failure before any context result exists ends it without
        /// showing anything.
        /// </summary>
        private void UpgradeDisplay(Display display)
        {
            // A nested call made while an upgrade is running returns without doing anything.
            if (inProgress)
            {
                return;
            }
            inProgress = true;
            bool isError = false;
            List<UpgradeResult> upgradeResults = new List<UpgradeResult>();
            try
            {
                // Shows a wait cursor until the using block ends, including when an exception
                // leaves it.
                using (new WaitCursor())
                {
                    upgradeResults.RemoveAll(ur => true);

                    // i is the context index: 0 uses the base named-value names, 1 and up append
                    // the number.
                    int i = 0;
                    string currentContext = "";
                    string erdCurrentContext = "";
                    // Called once per display, before any context is translated.
                    Translator.ResetServerInfo();
                    // Stops when TranslateContext returns false, meaning no old context named
                    // value exists at index i.
                    while (true)
                    {
                        UpgradeResult result = null;
                        try
                        {
                            if (!TranslateContext(i, display, ref currentContext, ref erdCurrentContext, out result))
                            {
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception after the result was created marks that context as
                            // failed and the loop goes on to the next index.
                            if (result != null)
                            {
                                result.SetFailed(result.OrigTagName, ex.Message);
                            }
                            else
                            {
                                // An exception before any result exists ends the upgrade; the
                                // outer finally then skips the dock window and the results.
                                isError = true;
                                return;
                            }
                        }
                        finally
                        {
                            if (result != null)
                            {
                                // Only failures and actual changes are reported; names are
                                // compared ordinally with case.
                                if (result.IsError || string.Compare(result.OrigTagName, result.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
                                {
                                    upgradeResults.Add(result);
                                }
                                // Advancing only when a result exists is safe, because each path
                                // that leaves result null also leaves the loop.
                                i++;
                            }
                        }
                    }
                    //Now resolve tags
                    foreach (Symbol symbol in ((IDualDisplay)display).Symbols)
                    {
                        // Each top-level symbol gets its own try, so one symbol throwing does not
                        // stop the rest.
                        try
                        {
                            TranslateSymbol(display, currentContext, erdCurrentContext, symbol, ref upgradeResults);
                        }
                        catch (Exception)
                        {
                            //continue even on an error
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Cleared even after an early return, so later displays can still be upgraded.
                inProgress = false;
                if (!isError)
                {
                    // Clearing Modified after the rewrites means the display is not flagged as
                    // changed by the upgrade itself.
                    m_Connect.ShowDockWindow(display, true, true);
                    display.Modified = false;
                    m_Connect.ShowUpgradeResults(display, upgradeResults);
                }
            }
        }
        /// <summary>
        /// Every symbol, including composites and unlisted types, first has its multi-state tag
        /// translated; then its type code chooses the handler.
        /// </summary>
        private void TranslateSymbol(Display display, string currentContext, string erdCurrentContext, Symbol symbol, ref List<UpgradeResult> upgradeResults)
        {
            TranslateMultiState(display, currentContext, erdCurrentContext, symbol, ref upgradeResults);
            
            switch (symbol.Type)
            {
                case 7: //Value
                    TranslateValueSymbol(display, currentContext, erdCurrentContext, symbol, ref upgradeResults);
                    break;
                case 12: //Bar Graph
                    TranslateBarSymbol(display, currentContext, erdCurrentContext, symbol, ref upgradeResults);
                    break;
                case 24: //SQC
                    TranslateSQCSymbol(display, currentContext, erdCurrentContext, symbol, ref upgradeResults);
                    break;
                case 10: //Trend
                    TranslateTrend(display, currentContext, erdCurrentContext, symbol, ref upgradeResults);
                    break;
                case 29: //X-Y Plot
                    TranslateXYPlot(display, currentContext, erdCurrentContext, symbol, ref upgradeResults);
                    break;
                case 21: //Batch View Group
                    TranslateBatchSymbol(display, currentContext, erdCurrentContext, symbol, ref upgradeResults);
                    break;
                case 0:
                    // Composite members go through this same method, so nested groups of any depth
                    // are handled and each member also gets its multi-state pass.
                    Composite composite = symbol as Composite;
                    if (composite != null)
                    {
                        foreach(Symbol sym in ((IDualComposite)composite).GroupedSymbols)
                        {
                            TranslateSymbol(display, currentContext, erdCurrentContext, sym, ref upgradeResults);
                        }
                    }
                    break;
                default: //includes legends and free text
                    break;
            }
        }

        /// <summary>
        /// Handles context number i; it returns false and leaves result null when the old named
        /// value for i is absent. The first missing index ends the scan, so values at 0 and 2 with
        /// none at 1 stop after 0.
        /// </summary>
        private bool TranslateContext(int i, Display display, ref string currentContext, ref string erdCurrentContext, out UpgradeResult result)
        {
            result = null;
            string mrd_context = NonTranslatableResources.NV_MRD_CONTEXT;
            string mrd_persiststring = NonTranslatableResources.NV_MRD_PERSISTSTRING;
            string curr_context = NonTranslatableResources.NV_CONTEXT;
            string af_curr_context_pid = NonTranslatableResources.NV_CONTEXT + "." + NonTranslatableResources.NV_PERSIST_SUFFIX;
            // Index 2, for example, reads NV_MRD_CONTEXT + "2" and writes NV_CONTEXT + "2" with
            // its persist name NV_CONTEXT + "2." + NV_PERSIST_SUFFIX.
            if (i > 0)
            {
                mrd_context += i;
                mrd_persiststring += i;
                curr_context += i;
                af_curr_context_pid = NonTranslatableResources.NV_CONTEXT + i + "." + NonTranslatableResources.NV_PERSIST_SUFFIX;
            }
            // The result's label is the text after the last dot of curr_context, or the whole name
            // when there is no dot, because -1 + 1 is 0.
            int dotIndex = curr_context.LastIndexOf('.');

            PBNamedValue mrd_oldValue = ((IDualNamedValues)((IDualDisplay)display).NamedValues).Item(mrd_context);

            string path = "";
            result = new UpgradeResult(curr_context.Substring(dotIndex + 1));
            // Only context 0 supplies currentContext, the prefix TranslateTagName puts in front of
            // alias and property names.
            if (i == 0 && mrd_oldValue != null)
            {
                currentContext = ((IDualNamedValue)mrd_oldValue).Value.ToString();
            }
            if (mrd_oldValue != null)
            {
                string old = ((IDualNamedValue)mrd_oldValue).Value.ToString();
                if (i > 0)
                {
                    // For contexts above 0, MRD_MODULEPREFIX following a pipe or a backslash is
                    // replaced by a single backslash before translation.
                    old = old.Replace("|" + NonTranslatableResources.MRD_MODULEPREFIX, @"\");
                    old = old.Replace(@"\" + NonTranslatableResources.MRD_MODULEPREFIX, @"\");
                }
                string error;
                if (Translator.Translate(pisdk, systems, old, out path, out error))
                {
                    result.SetSuccess(old, path);
                    if (i == 0)
                    {
                        // The translated path of context 0 is what TranslateTagName strips from
                        // the front of each translated tag path.
                        erdCurrentContext = path;
                    }
                    ((IDualNamedValues)((IDualDisplay)display).NamedValues).Remove(mrd_context);
                    // The old named value is removed and the translated path is stored under the
                    // new name, only when translation succeeded.
                    persistence.AddUpdateNamedValue(display, curr_context, path, false);
                }
                else
                {
                    result.SetFailed(old, error);
                }
            }
            PBNamedValue mrd_oldPersistString = null;
            AFObjectWrapper wrapper = null;
            // The object lookup is done only when translation produced a path.
            if (!String.IsNullOrEmpty(path))
            {
                wrapper = AFObjectWrapperFactory.FindObject(path);
            }
            if (wrapper != null)
            {
                // For contexts above 0 the old persist-string named value is removed; for context
                // 0 it is left in place.
                if (i != 0)
                {
                    ((IDualNamedValues)((IDualDisplay)display).NamedValues).Remove(mrd_persiststring);
                }
                // Stores the found object's Persist string under the context's persist name.
                persistence.AddUpdateNamedValue(display, af_curr_context_pid, wrapper.Persist, false);
            }

            if (mrd_oldValue == null && mrd_oldPersistString == null)
            {
                result = null;
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// A symbol that throws a COMException from GetMultiState is treated as having no
        /// multi-state.
        /// </summary>
        private void TranslateMultiState(Display display, string currentContext, string erdCurrentContext, Symbol symbol, ref List<UpgradeResult> upgradeResults)
        {
            MultiState multistate = null;
            try
            {
                multistate = symbol.GetMultiState();
            }
            catch (COMException)
            {
            }
            if (multistate != null)
            {
                UpgradeResult msResult = new UpgradeResult(string.Format(Resources.IDS_MULTISTATENAME, symbol.Name));
                string path;
                string error;
                if (TranslateTagName(multistate.GetPtTagName(), currentContext, erdCurrentContext, display, out path, out error))
                {
                    msResult.SetSuccess(multistate.GetPtTagName(), path);
                    // The point tag name is written back only on success; a failure leaves the
                    // original name on the symbol.
                    multistate.SetPtTagName(path);
                }
                else
                {
                    msResult.SetFailed(multistate.GetPtTagName(), error);
                }
                if (msResult.IsError || string.Compare(msResult.OrigTagName, msResult.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    upgradeResults.Add(msResult);
                }
            }

        }

        /// <summary>
        /// The tag name is read with GetTagName(1); a COMException from SetTagName is ignored, and
        /// the result still stays recorded as success.
        /// </summary>
        private void TranslateValueSymbol(Display display, string currentContext, string erdCurrentContext, Symbol symbol, ref List<UpgradeResult> upgradeResults)
        {
            Value value = symbol as Value;
            UpgradeResult valueResult = new UpgradeResult(value.Name);
            string path;
            string error;
            if (TranslateTagName(symbol.GetTagName(1), currentContext, erdCurrentContext, display, out path, out error))
            {
                valueResult.SetSuccess(symbol.GetTagName(1), path);
                try
                {
                    value.SetTagName(path);
                }
                catch (COMException)
                {
                }
            }
            else
            {
                valueResult.SetFailed(symbol.GetTagName(1), error);
            }
            if (valueResult.IsError || string.Compare(valueResult.OrigTagName, valueResult.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
            {
                upgradeResults.Add(valueResult);
            }
        }
        /// <summary>
        /// Same steps as TranslateValueSymbol, applied to the Bar interface.
        /// </summary>
        private void TranslateBarSymbol(Display display, string currentContext, string erdCurrentContext, Symbol symbol, ref List<UpgradeResult> upgradeResults)
        {
            Bar bar = symbol as Bar;
            UpgradeResult barResult = new UpgradeResult(bar.Name);
            string path;
            string error;
            if (TranslateTagName(symbol.GetTagName(1), currentContext, erdCurrentContext, display, out path, out error))
            {
                barResult.SetSuccess(symbol.GetTagName(1), path);
                try
                {
                    bar.SetTagName(path);
                }
                catch (COMException)
                {
                }
            }
            else
            {
                barResult.SetFailed(symbol.GetTagName(1), error);
            }
            if (barResult.IsError || string.Compare(barResult.OrigTagName, barResult.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
            {
                upgradeResults.Add(barResult);
            }
        }

        /// <summary>
        /// All edits go into the sqcDef object and reach the symbol only through SetDefinition at
        /// the end: chart tag, then five limits, then the plot start time.
        /// </summary>
        private void TranslateSQCSymbol(Display display, string currentContext, string erdCurrentContext, Symbol symbol, ref List<UpgradeResult> upgradeResults)
        {
            SQCSymbol.SQCSymbol sqc = symbol as SQCSymbol.SQCSymbol;
            SQCSymbolDefinition sqcDef = sqc.GetDefinition();
            UpgradeResult result = new UpgradeResult(sqc.Name);
            string path;
            string error;
            if (TranslateTagName(sqcDef.ChartTag, currentContext, erdCurrentContext, display, out path, out error))
            {
                result.SetSuccess(sqcDef.ChartTag, path);
                try
                {
                    sqcDef.ChartTag = path;
                }
                catch (COMException)
                {
                }
            }
            else
            {
                result.SetFailed(sqcDef.ChartTag, error);
            }
            if (result.IsError || string.Compare(result.OrigTagName, result.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
            {
                upgradeResults.Add(result);
            }
            //now limits
            TranslateSQCLimit(sqc, sqcDef, LimitEnum.sqcUCL, currentContext, erdCurrentContext, display, ref upgradeResults);
            TranslateSQCLimit(sqc, sqcDef, LimitEnum.sqcLCL, currentContext, erdCurrentContext, display, ref upgradeResults);
            TranslateSQCLimit(sqc, sqcDef, LimitEnum.sqcUSL, currentContext, erdCurrentContext, display, ref upgradeResults);
            TranslateSQCLimit(sqc, sqcDef, LimitEnum.sqcLSL, currentContext, erdCurrentContext, display, ref upgradeResults);
            TranslateSQCLimit(sqc, sqcDef, LimitEnum.sqcCL, currentContext, erdCurrentContext, display, ref upgradeResults);

            //now start time
            int startType = -1;
            object timePlotRange;
            object cShowHistory;
            // startType comes back filled in; the time-range object holds a tag name only when the
            // start type is tag.
            sqcDef.GetPlotTime(ref startType, out timePlotRange, out cShowHistory);
            // Only a tag-driven start time holds a tag name to translate.
            if (startType == (int)StartTypeEnum.tag)
            {
                UpgradeResult sResult = new UpgradeResult(string.Format(Resources.IDS_SQCELEMENTNAME, sqc.Name, ((StartTypeEnum)startType).ToString()));
                if (TranslateTagName(timePlotRange as string, currentContext, erdCurrentContext, display, out path, out error))
                {
                    sResult.SetSuccess(timePlotRange as string, path);
                    try
                    {
                        sqcDef.SetPlotTime(StartTypeEnum.tag, path, null);
                    }
                    catch (COMException)
                    {
                    }
                }
                else
                {
                    sResult.SetFailed(timePlotRange as string, error);
                }
                if (sResult.IsError || string.Compare(sResult.OrigTagName, sResult.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    upgradeResults.Add(sResult);
                }
            }

            //Set SQC definition
            try
            {
                // Writes every edit made above back to the symbol in one call.
                sqc.SetDefinition(sqcDef);
            }
            catch (COMException)
            {
            }
        }
        /// <summary>
        /// Trace numbers are 1-based, so a trend with three traces reads GetTagName(1) through
        /// GetTagName(3), and the labels use the same numbers.
        /// </summary>
        private void TranslateTrend(Display display, string currentContext, string erdCurrentContext, Symbol symbol, ref List<UpgradeResult> upgradeResults)
        {
            //Start with Tags
            Trend trend = symbol as Trend;
            for (int i = 0; i < trend.TraceCount; i++)
            {
                UpgradeResult result = new UpgradeResult(string.Format(Resources.IDS_TRENDTRACENAME, trend.Name, (i + 1).ToString()));
                string path;
                string error;
                if (TranslateTagName(trend.GetTagName(i+1), currentContext, erdCurrentContext, display, out path, out error))
                {
                    result.SetSuccess(trend.GetTagName(i + 1), path);
                    try
                    {
                        trend.SetTagName(i+1, path);
                    }
                    catch (COMException)
                    {
                    }
                }
                else
                {
                    result.SetFailed(trend.GetTagName(i + 1), error);
                }
                if (result.IsError || string.Compare(result.OrigTagName, result.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    upgradeResults.Add(result);
                }
            }
        }

        /// <summary>
        /// Every XY tag is removed and re-added with its translated name, or its original name on
        /// failure, keeping the original order. The saved settings are then reapplied, and
        /// SetDefinition writes the whole definition back.
        /// </summary>
        private void TranslateXYPlot(Display display, string currentContext, string erdCurrentContext, Symbol symbol, ref List<UpgradeResult> upgradeResults)
        {
            XYPlot.XYPlot xyPlot = symbol as XYPlot.XYPlot;
            XYDefinition xyDef = xyPlot.GetDefinition();
            List<XYTagInfo> tagInfos = new List<XYTagInfo>();
            foreach (XYTag xyTag in ((IDualXYDefinition)xyDef).Tags)
            {
                XYTagInfo tagInfo = new XYTagInfo();
                tagInfo.TagName = ((IDualXYTag)xyTag).TagName;
                tagInfo.IsXTag = ((IDualXYTag)xyTag).IsXTag;
                tagInfo.RetrievalMethod = ((IDualXYTag)xyTag).RetrievalMethod;
                // Autorange values pass through double and are truncated to int, so 2.7 becomes 2.
                tagInfo.AutorangeMin = (int)Convert.ToDouble(((IDualXYTag)xyTag).AutorangeMin);
                tagInfo.AutorangeMax = (int)Convert.ToDouble(((IDualXYTag)xyTag).AutorangeMax);
                tagInfo.AbsoluteMin = Convert.ToDouble(((IDualXYTag)xyTag).AbsoluteMin);
                tagInfo.AbsoluteMax = Convert.ToDouble(((IDualXYTag)xyTag).AbsoluteMax);
                tagInfo.StartTime = ((IDualXYTag)xyTag).StartTime;
                tagInfo.EndTime = ((IDualXYTag)xyTag).EndTime;
                tagInfo.TimeInterval = ((IDualXYTag)xyTag).TimeInterval;
                tagInfos.Add(tagInfo);
            }
            ((IDualXYTags)((IDualXYDefinition)xyDef).Tags).RemoveAll();
            // j is the 1-based trace number used in the result label.
            int j = 0;
            foreach (XYTagInfo tagInfo in tagInfos)
            {
                j++;
                UpgradeResult result = new UpgradeResult(string.Format(Resources.IDS_XYPLOTTRACENAME, xyPlot.Name, j.ToString()));
                string path;
                string error;
                XYTag tag = null;
                if (TranslateTagName(tagInfo.TagName, currentContext, erdCurrentContext, display, out path, out error))
                {
                    result.SetSuccess(tagInfo.TagName, path);
                    try
                    {
                        tag = ((IDualXYTags)((IDualXYDefinition)xyDef).Tags).Add(path, tagInfo.IsXTag);
                    }
                    catch (COMException)
                    {
                    }
                    
                }
                else
                {
                    // On failure the tag is re-added under its original name so the plot keeps the
                    // trace.
                    result.SetFailed(tagInfo.TagName, error);
                    try
                    {
                        tag = ((IDualXYTags)((IDualXYDefinition)xyDef).Tags).Add(tagInfo.TagName, tagInfo.IsXTag);
                    }
                    catch {}
                }
                // Each setting is reapplied in its own try, so a COMException from one does not
                // skip the others.
                try
                {
                    tag.SetRetrievalMethod(tagInfo.RetrievalMethod);
                }
                catch (COMException)
                {
                }
                try
                {
                    tag.SetScaleConfiguration(false, tagInfo.AutorangeMin, tagInfo.AbsoluteMin, tagInfo.AutorangeMax, tagInfo.AbsoluteMax);
                }
                catch (COMException)
                {
                }
                try
                {
                    tag.SetTimeRange(false, tagInfo.StartTime, tagInfo.EndTime, tagInfo.TimeInterval);
                }
                catch (COMException)
                {
                }
                if (result.IsError || string.Compare(result.OrigTagName, result.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    upgradeResults.Add(result);
                }
            }
            xyPlot.SetDefinition(xyDef);
        }
        /// <summary>
        /// Each batch trend is handled separately: its definition is read, its tags are renamed in
        /// place, and the definition is written back. Exceptions from setting tag.Name are not
        /// caught here, so they reach the per-symbol catch in UpgradeDisplay.
        /// </summary>
        private void TranslateBatchSymbol(Display display, string currentContext, string erdCurrentContext, Symbol symbol, ref List<UpgradeResult> upgradeResults)
        {
            BatchGroup batch = symbol as BatchGroup;
            foreach(BatchTrend trend in batch.Trends)
            {
                BatchTrendDef batchDef = trend.GetDefinition() as BatchTrendDef;
                // j restarts at 1 for each trend, so the labels number traces within their own
                // trend.
                int j = 0;
                foreach (Tag tag in batchDef.Tags)
                {
                    j++;
                    UpgradeResult result = new UpgradeResult(string.Format(Resources.IDS_BATCHTRACENAME, batch.Name, trend.Name, j.ToString()));
                    string path;
                    string error;
                    if (TranslateTagName(tag.Name, currentContext, erdCurrentContext, display, out path, out error))
                    {
                        result.SetSuccess(tag.Name, path);
                        tag.Name = path;
                    }
                    else
                    {
                        result.SetFailed(tag.Name, error);
                    }
                    if (result.IsError || string.Compare(result.OrigTagName, result.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
                    {
                        upgradeResults.Add(result);
                    }
                }
                trend.SetDefinition(batchDef);
            }
        }
        /// <summary>
        /// Only limits whose type code equals -10101007 are translated; the limit value is then
        /// read as the tag name, and the same type is passed back when the limit is set.
        /// </summary>
        private void TranslateSQCLimit(SQCSymbol.SQCSymbol SQC, SQCSymbolDefinition SQCDef, LimitEnum limitEnum, string currentContext, string erdCurrentContext, Display display, ref List<UpgradeResult> upgradeResults)
        {
            int limitType;
            object limit;
            SQCDef.GetLimit(limitEnum, out limitType, out limit);

            if (limitType == -10101007)
            {
                UpgradeResult result = new UpgradeResult(string.Format(Resources.IDS_SQCELEMENTNAME, SQC.Name, limitEnum.ToString()));
                string path;
                string error;
                if (TranslateTagName(limit as string, currentContext, erdCurrentContext, display, out path, out error))
                {
                    result.SetSuccess(limit as string, path);
                    try
                    {
                        SQCDef.SetLimit(limitEnum, (LimitTypeEnum)limitType, path);
                    }
                    catch (COMException)
                    {
                    }
                }
                else
                {
                    result.SetFailed(limit as string, error);
                }
                if (result.IsError || string.Compare(result.OrigTagName, result.NewTagName, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    upgradeResults.Add(result);
                }
            }
        }

        /// <summary>
        /// Empty, as are the other context handler and provider members below that only return.
        /// </summary>
        public void CustomDataCopy(Display FromDisplay, Display ToDisplay)
        {
            //nothing needed
        }

        public void CustomDataRemove(Display Display)
        {
            //nothing needed
        }

        public void GetContextData(Display Display, PBNamedValues NamedValues)
        {
            return;
        }

        public bool HasConfiguration()
        {
            return false;
        }

        public void Initialize(ContextHandler ThisContextHandler)
        {
            return;
        }

        public string MenuItem()
        {
            return m_MenuText;
        }

        public bool NameValid(Display Display, string ContextName)
        {
            return true;
        }

        /// <summary>
        /// Never resolves anything and returns an empty string in every state. It serves as a hook
        /// in the open sequence: in PDI_Opening it queues the display, and in SVG_Opening it marks
        /// that an upgrade is needed.
        /// </summary>
        public string Resolve(Display Display, string ContextName, double StartTime, double EndTime)
        {
            switch (state)
            {
                case State.PDI_Opening:
                    //due to context bug, Resolve may be called before before DisplayActivate,
                    //Event even though Display is generally not stored when Resolve is called,
                    //it should be stored in OpenDisplay in the context of PDI_Opening
                    displaysToUpgrade.Add(Display);
                    // Resetting here means a second Resolve in the same sequence does not queue
                    // the display twice.
                    state = State.NoActionNeeded;
                    break;
                case State.SVG_Opening:
                    //same as above. but this is SVG where OpenDisplay is not called
                    //this is only needed in case the display was active when loading the doc
                    state = State.SVG_NeedsUpgrade;
                    break;
            }
            return "";
        }

        public void SetContextData(Display Display, PBNamedValues NamedValues)
        {
            return;
        }

        public bool ShowConfiguration(ref Columns Columns)
        {
            return false;
        }

        public void Terminate()
        {
            return;
        }

        public string get_CurrentContext(Display Display)
        {
            return "";
        }

        /// <summary>
        /// Translates the given context name and forwards the resulting path to m_Connect.Resolver;
        /// if translation fails, nothing is set.
        /// </summary>
        public void set_CurrentContext(Display Display, string retval)
        {
            string path, error;

            if (Translator.Translate(retval, out path, out error))
            {
                m_Connect.Resolver.set_CurrentContext(Display, path);
            }


        }

        public void GetColumnAttributes(ref PBNamedValues Attributes, DataPoint DataPoint)
        {
            return;
        }

        public void GetData(ref PIValues values, DataPoint DataPoint, int UTCStartTime, int UTCEndTime, int MaxValues)
        {
            return;
        }

        public string GetMenuItem()
        {
            return m_MenuText;
        }

        public void GetProviderTime(DataPoint DataPoint, ref PITimeServer.IClockSource ClockSource)
        {
            return;
        }

        public bool HasColumnConfiguration()
        {
            return false;
        }

        public bool HasPlaceholderConfiguration()
        {
            return false;
        }

        public void Initialize(Dataset Dataset)
        {
            return;
        }

        public bool IsColumnValid(DataPoint DataPoint)
        {
            return true;
        }

        public void Refresh()
        {
            return;
        }

        public bool ShowColumnConfiguration(ref Columns Columns, DataPoint DataPoint)
        {
            return false;
        }

        public void ShowConfiguration()
        {
            return;
        }

        public void ShowPlaceholderConfiguration(DataPoint DataPoint)
        {
            return;
        }

        public void AfterModeChange(bool bRunMode)
        {
            return;
        }

        public void BeforeConnection(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref object MyDataset)
        {
            return;
        }

        public void BeforeConvert(ConvertOption pOption, Display aDisplay)
        {
            return;
        }

        public void BeforeModeChange(ref bool bCancel)
        {
            return;
        }

        public void BeforeNodeMap(ref string node, ref string Tag, ref bool bDefault)
        {
            return;
        }

        public void ConnectionFailed(string Server, ref string UserName, ref string Password, ref string ConnectionString, ref pbConnectEnum Retry, ref object MyDataset)
        {
            return;
        }

        /// <summary>
        /// Moves the open sequence forward. Activation of an unseen display starts SVG_Opening, and
        /// an activation in SVG_Opening or SVG_NeedsUpgrade ends the sequence without queuing an
        /// upgrade. A display seen before causes no change.
        /// </summary>
        public void DisplayActivate(Display aDisplay)
        {
            switch (state)
            {
                case State.SVG_Opening:
                    
                    //This event should be fired after the load of the display is complete, so reset the current state
                    state = State.NoActionNeeded;
                    break;
                case State.SVG_NeedsUpgrade:
                    //we have no way of knowing if we need to steal the action back and resolve again with Visio after the display is active.
                    state = State.NoActionNeeded;
                    break;
                case State.NoActionNeeded:
                    if(!openDisplays.Contains(aDisplay))
                    {
                        openDisplays.Add(aDisplay);
                        // The next Resolve will then move to SVG_NeedsUpgrade, and a following
                        // OpenDisplay will queue the display.
                        state = State.SVG_Opening;
                    }
                    break;
            }
        }

        public void DisplayDeactivate(Display aDisplay)
        {
            // Any pending open sequence is abandoned when a display loses focus.
            state = State.NoActionNeeded;
        }

        public void NewDisplay(Display aNewDisplay)
        {
            // Recorded so that activating a newly created display does not start SVG_Opening.
            openDisplays.Add(aNewDisplay);
        }

        public void NewProcbook(ProcBook aNewProcbook)
        {
            return;
        }

        /// <summary>
        /// Upgrades run here rather than inside Resolve or OpenDisplay; the queue is cleared only
        /// after every queued display has been processed.
        /// </summary>
        public void OnIdle()
        {
            foreach (Display display in displaysToUpgrade)
            {
                UpgradeDisplay(display);
            }
            displaysToUpgrade.RemoveAll(a => true);
        }

        /// <summary>
        /// Records the display and moves the state. NoActionNeeded starts PDI_Opening so the next
        /// Resolve queues the display, and SVG_NeedsUpgrade queues the display at once. SVG_Opening
        /// returns to NoActionNeeded.
        /// </summary>
        public void OpenDisplay(Display aDisplay)
        {
            openDisplays.Add(aDisplay);
            switch (state)
            {
                case State.PDI_Opening:
                    break;
                case State.NoActionNeeded:
                    state = State.PDI_Opening;
                    break;
                case State.SVG_Opening:
                    state = State.NoActionNeeded;
                    break;
                case State.SVG_NeedsUpgrade:
                    displaysToUpgrade.Add(aDisplay);
                    state = State.NoActionNeeded;
                    break;
            }
        }

        public void OpenProcbook(ProcBook aProcbook)
        {
            return;
        }

        public void ProcbookActivate(ProcBook aProcbook)
        {
            return;
        }

        public void ProcbookDeactivate(ProcBook aProcbook)
        {
            return;
        }

        public void TabWindowToolTipText(ref string ToolTip, PBTabWindow TabWindow, int TabIndex)
        {
            return;
        }

        public void TerminateDisplay(Display aDisplay)
        {
            return;
        }

        /// <summary>
        /// Disposes through Dispose(true) and stops the finalizer from running Dispose(false)
        /// later.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources.
            Dispose(true);

            // Keep the GC from disposing twice
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Utility to release memory
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call does any work; m_bIsDisposed makes later calls do nothing.
            if (!m_bIsDisposed)
            {
                if (disposing)
                {
                    // Explicit non-legacy way to dispose managed objects:
                    //    Call Dispose() on typical objects.
                    if (m_cpApplication != null)
                    {
                        // The connection point is released only on the explicit Dispose path,
                        // which ends the event subscription.
                        m_cpApplication.Dispose();
                        m_cpApplication = null;
                    }
                }
                // Context handlers are unregistered only when m_Connect reports that
                // IsMRDInstalled is false. The name lists fill only when m_Application was
                // non-null, so the casts have an application to use.
                if (!m_Connect.IsMRDInstalled)
                {
                    foreach (string name in resolverNames)
                    {
                        ((IDualContextHandlers)((IDualApplication)m_Application).ContextHandlers).Remove(name);
                    }
                }
                // Provider names are removed in every case.
                foreach (string name in providerNames)
                {
                    ((IDualDatasets)((IDualApplication)m_Application).Datasets).Remove(name);
                }
            }
            m_bIsDisposed = true; // Flag: Dispose has been called
        }
    }
}
