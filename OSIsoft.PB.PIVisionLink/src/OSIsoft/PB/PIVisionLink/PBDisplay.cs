/*
 * Gathers the inputs for a link from one display: a start and end time fixed at construction, and
 * a tag list built on demand. CreateTagList walks the selected symbols, or every symbol when
 * nothing is selected, flattening groups through Cast. It wraps each symbol in a typed PBSymbol
 * and collects its PI or AF names, URL-encoded, de-duplicated and joined with semicolons within a
 * length budget. Missing times are filled from the "Trend Definition" section of the application's
 * INI files.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using System.Web;
    using PITimeServer;
    using PBObjLib;

    internal class PBDisplay
    {
        private Display pbDisplay;
        private Application app;
        private string startTime;
        private string endTime;

        private const string TREND_DEFINITION = "Trend Definition";
        private const string START_TIME = "Start Time";
        private const string DEFAULT_START_TIME = "*-8h";
        private const string DEFAULT_END_TIME = "*";
        private const string END_TIME = "End Time";

        public PBDisplay(Display pbDisplay, Application app)
        {
            this.pbDisplay = pbDisplay;
            this.app = app;
            this.InitializeDisplayTimes();
        }

        /// <summary>
        /// Yields symbols depth-first: a group's members, recursively, come before the group
        /// itself, and the group is still yielded after all of its members.
        /// </summary>
        private static IEnumerable<T> Cast<T>(IEnumerator iEnum) where T : Symbol
        {
            while (iEnum.MoveNext())
            {
                Symbol curSym = iEnum.Current as Symbol;

                // if we have a group of symbols, recursively 
                // call into the function to get the tags.
                if (curSym.Type == (int)pbSYMBOLTYPE.pbSymbolComposite)
                {
                    Composite group = curSym as Composite;
                    if (group != null)
                    {
                        foreach (T childSymbol in Cast<T>(group.GroupedSymbols.GetEnumerator()))
                        {
                            Symbol symbol = (Symbol) childSymbol;
                            yield return (T)(object)symbol;
                        }
                    }
                }

                yield return (T)iEnum.Current;
            }
        }

        public string CreateTagList(int maxLength)
        {
            StringBuilder tagList = new StringBuilder(maxLength);

            IEnumerable<Symbol> symbols = null;

            // The selection takes priority; with no selection and no symbols, symbols stays null
            // and an empty string is returned.
            if (pbDisplay.SelectedSymbols.Count > 0)
            {
                symbols = Cast<Symbol>(pbDisplay.SelectedSymbols.GetEnumerator());
            }
            else if (pbDisplay.Symbols.Count > 0)
            {
                symbols = Cast<Symbol>(pbDisplay.Symbols.GetEnumerator());
            }

            if (symbols != null)
            {
                // Keys are upper-cased names, so tags differing only in case count once and the
                // first spelling seen is the one emitted.
                SortedDictionary<string,string> uniqueTags = new SortedDictionary<string,string>();
                foreach (Symbol childSymbol in symbols)
                {
                    PBSymbol symbol = null;
                    try
                    {
                        // Symbols that ToTypedSymbol maps to null contribute no tags.
                        symbol = PBSymbol.ToTypedSymbol(childSymbol);
                        if (symbol != null)
                        {
                            foreach (string tagName in symbol.PIorAFTagNames())
                            {
                                if (!uniqueTags.ContainsKey(tagName.ToUpperInvariant()))
                                {
                                    string encodedTag = HttpUtility.UrlEncode(tagName);
                                    // The separator is counted even for the first tag, and the
                                    // total must stay below maxLength. Example: with maxLength
                                    // 100, a 90-character list and a 9-character encoded tag, 1 +
                                    // 9 + 90 = 100 is not below 100, so the tag is skipped, yet a
                                    // shorter later tag may still fit.
                                    if (";".Length + encodedTag.Length + tagList.Length < maxLength)
                                    {
                                        uniqueTags.Add(tagName.ToUpperInvariant(), tagName);
                                        if (tagList.Length > 0)
                                        {
                                            tagList.Append(";");
                                        }
                                        tagList.Append(encodedTag);
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        // Move to the next symbol typed symbol we are trying to cast to
                        // some symbols can throw this error if the cats engine is not configured.
                    }
                    finally
                    {
                        // Disposal follows the inner foreach because PIorAFTagNames is lazy and
                        // reads the wrapped COM object while it is enumerated.
                        if (symbol != null)
                        {
                            symbol.Dispose();
                        }
                    }
                }
            }

            return tagList.ToString();
        }

        private static bool IsTimeDynamic(string time)
        {
            return !String.IsNullOrEmpty(time) && time.Contains("*");
        }

        /// <summary>
        /// Cases: both times empty gives both INI defaults; start empty and end containing "*"
        /// keeps the end with the default start; start empty and a fixed end evaluates the default
        /// start against that end; start set and end empty replaces both with defaults; both set
        /// keeps them.
        /// </summary>
        private void InitializeDisplayTimes()
        {
            this.startTime = pbDisplay.StartTime;
            this.endTime = pbDisplay.EndTime;

            if (String.IsNullOrEmpty(this.startTime))
            {
                if (String.IsNullOrEmpty(this.endTime))
                {
                    this.startTime = DefaultStartTime;
                    this.endTime = DefaultEndTime;
                    return;
                }

                if (IsTimeDynamic(this.endTime))
                {
                    this.startTime = DefaultStartTime;
                    return;
                }

                // With a fixed end time, a relative default start such as "*-8h" is resolved with
                // the end as its reference, giving eight hours before the end rather than before
                // now, stored as text.
                PITimeServer.DynamicTime referenceTime = new PITimeServer.DynamicTimeClass();
                referenceTime.InputString = this.endTime;

                PITimeServer.DynamicTime dt = new PITimeServer.DynamicTimeClass();
                // The time is treated as locale independent only when the application uses the PI
                // time format.
                dt.LocaleIndependent = (app.TimeFormat == pbTimeFormat.pbPITimeFormat);
                dt.ReferenceTime = referenceTime as PITimeServer.PITime;
                dt.InputString = this.DefaultStartTime;
                this.startTime = dt.OutputString;

                OSIsoft.PB.Utilities.Interop.ReleaseCOM(referenceTime);
                OSIsoft.PB.Utilities.Interop.ReleaseCOM(dt);
                return;
            }

            if (String.IsNullOrEmpty(this.endTime))
            {
                this.startTime = DefaultStartTime;
                this.endTime = DefaultEndTime;
            }
        }

        public string StartTime
        {
            get
            {
                return this.startTime;
            }
        }

        public string EndTime
        {
            get
            {
                return this.endTime;
            }
        }

        /// <summary>
        /// Read from the INI files on every access, with "*-8h" passed as the default value.
        /// </summary>
        private string DefaultStartTime
        {
            get
            {
                return Utilities.INI.ReadINIFiles(TREND_DEFINITION, START_TIME, DEFAULT_START_TIME, Utilities.INI.GetINIFiles(this.app));
            }
        }

        private string DefaultEndTime
        {
            get
            {
                return Utilities.INI.ReadINIFiles(TREND_DEFINITION, END_TIME, "*", Utilities.INI.GetINIFiles(this.app));
            }
        }
    }
}
