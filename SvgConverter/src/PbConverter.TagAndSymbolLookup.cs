/*
 * Resolves PI identifiers and display symbols for the converter. GetTagByPersistStr turns a
 * persisted PI SDK string back into a point path, and GetServerName takes the server part from
 * text of the form "\\server\...". GetSymbol searches a display's top-level symbols by name,
 * ignoring case, and goes into composites through GetSymbolFromComposite. That method recurses
 * until it finds a match or has searched the whole tree. Both return null when no symbol matches.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using OSIsoft.PB.Utilities;
using PBObjLib;
using PISDKCommon;
using VBIDE;
using Collection = Microsoft.VisualBasic.Collection;
using Strings = Microsoft.VisualBasic.Strings;

// Class used to generate svg documet from Procbookview object.

namespace SvgConverter
{
    public partial class PbConverter
    {
        private string GetTagByPersistStr(ref string sPersistStr)
        {
            // Restores the object through a new PI SDK instance and casts it to a point, so the
            // persist string must describe a PI point. The result is that point's full path name.
            var GetTagByPersistStr =
                ((PISDK.PIPoint)((PISDK.IPIGlobalRestorer)new PISDK.PISDK())
                    .Restorer.RestoreObject(sPersistStr, null)).PathName;
            return GetTagByPersistStr;
        }

        /// <summary>
        /// Example: for "\\srv01\sinusoid", the next backslash after position 3 is at position 8,
        /// so Mid(text, 3, 5) returns "srv01". Text that does not start with two backslashes, or
        /// has no later backslash, yields "".
        /// </summary>
        private string GetServerName(ref string sText)
        {
            string ServerName = "";
            int slashPos;
            if (string.Compare(Strings.Left(sText, 2), @"\\", StringComparison.OrdinalIgnoreCase) == 0)
            {
                slashPos = Strings.InStr(3, sText, @"\", CompareMethod.Text);
                if (slashPos > 0) ServerName = Strings.Mid(sText, 3, slashPos - 3);
            }

            return ServerName;
        }

        private PBObjLib.Symbol GetSymbol(ref PBObjLib.Display oDisplay, ref string sSymbolId)
        {
            PBObjLib.Symbol GetSymbol = null;
            // Symbols are tested in display order. The first top-level name match ends the loop;
            // otherwise each composite is searched depth-first before the loop moves on.
            foreach (PBObjLib.Symbol tempLoopVar_PBSymbol in oDisplay.Symbols)
            {
                PBObjLib.Symbol PBSymbol = tempLoopVar_PBSymbol;
                if (string.Compare(PBSymbol.Name, sSymbolId, true) == 0)
                {
                    GetSymbol = PBSymbol;
                    break;
                }
                else
                {
                    if (PBSymbol.Type == (short)pbSYMBOLTYPE.pbSymbolComposite)
                    {
                        PBObjLib.Composite oComposite = (PBObjLib.Composite)PBSymbol;
                        PBObjLib.Symbol pGetSymbol = GetSymbolFromComposite(ref oComposite, ref sSymbolId);
                        PBSymbol = (PBObjLib.Symbol)oComposite;
                        // GetSymbolFromComposite returns either a matching symbol or null. A
                        // failed search of one composite therefore resets the result to null, and
                        // the loop goes on to the next symbol.
                        GetSymbol = pGetSymbol;
                        if (GetSymbol != null)
                        {
                            if (string.Compare(GetSymbol.Name, sSymbolId, true) == 0) break;
                        }
                    }
                }
            }

            return GetSymbol;
        }

        private PBObjLib.Symbol GetSymbolFromComposite(ref PBObjLib.Composite Comp, ref string sSymbolId)
        {
            PBObjLib.Symbol oFound = null;
            // Search this composite...
            foreach (PBObjLib.Symbol tempLoopVar_oSymbol in Comp.GroupedSymbols)
            {
                PBObjLib.Symbol oSymbol = tempLoopVar_oSymbol;
                // The comparison ignores case, so "Value1" and "value1" name the same symbol, and
                // the first match in GroupedSymbols order wins.
                if (string.Compare(oSymbol.Name, sSymbolId, true) == 0)
                {
                    oFound = oSymbol;
                    break;
                }
                else
                {
                    if (oSymbol.Type == (short)pbSYMBOLTYPE.pbSymbolComposite)
                    {
                        // Recursively search a composite symbol for the PB Symbol that the xid specifies
                        PBObjLib.Composite oComposite = (PBObjLib.Composite)oSymbol;
                        PBObjLib.Symbol pGetSymbolFromComposite = GetSymbolFromComposite(ref oComposite, ref sSymbolId);
                        oSymbol = (PBObjLib.Symbol)oComposite;

                        // A null result from a nested composite overwrites any earlier value, so
                        // oFound stays null unless a nested search actually returns a match.
                        oFound = pGetSymbolFromComposite;
                        if (oFound != null)
                        {
                            if (string.Compare(oFound.Name, sSymbolId, true) == 0) break;
                        }
                    }
                }
            }

            return oFound;
        }
    }
}
