/*
 * Converts button symbols between the drawing object model and SVG, in both directions. On export,
 * CreateSvgNode fills the shared Frame from the symbol and builds a g group holding the frame and
 * a caption text. It always records the button action, then adds a link attribute when isURI_URN
 * finds a URL or UNC path, or else a relative-path attribute built by AddRelativePathAttribute. On
 * import, CreatePBSymbol reads the frame, caption and action back into a new button symbol. The
 * one Frame instance is reused, so each call overwrites the coordinates left by the previous one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;
using PBSymLib;

namespace SvgConverter
{
    [Guid("7F99EE0A-7EFB-4E01-8FF2-3799B8BD18DC")]
    [ProgId("SvgConverter.SymbolButton")]
    public class SymbolButton : _SymbolBase
    {
        /// <summary>
        /// Called last on the finished group in CreateSvgNode, after the button-specific children
        /// and attributes are in place.
        /// </summary>
        private _SymbolBase oSymbolBase;

        /// <summary>
        /// Refilled at the start of every CreateSvgNode or CreatePBSymbol call before it is read.
        /// </summary>
        private Frame oFrame;

        public SymbolButton()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }

        private bool isURI_URN(ref string sText)
        {
            VBScript_RegExp_55.RegExp regExp = new VBScript_RegExp_55.RegExp();
            regExp.IgnoreCase = true;
            regExp.Global = true;
            regExp.Pattern = "\\\\\\\\|(http|ftp|https)://";
            bool result = default(bool);
            VBScript_RegExp_55.MatchCollection matchCollection = (VBScript_RegExp_55.MatchCollection)regExp.Execute(sText);
            global::System.Collections.IEnumerator enumerator = (global::System.Collections.IEnumerator)(matchCollection).GetEnumerator();
            try
            {
                // Any single match is enough; the match object itself is never used.
                while (enumerator.MoveNext())
                {
                    VBScript_RegExp_55.Match match = (VBScript_RegExp_55.Match)enumerator.Current;
                    result = true;
                }
            }
            finally
            {
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Derives the path of the linked display relative to the symbol, with its extension turned
        /// into .svg, and stores it as a PB attribute on the group.
        /// </summary>
        private void AddRelativePathAttribute(ref ButtonDefinition oButtonDef, ref IXMLDOMElement oElem)
        {
            string buttonDefRelativePath;
            short num;
            string buttonDefAction = ((IDualButtonDefinition)oButtonDef).Action;
            // Surrounding double quotes are dropped so the later searches and file-name extraction
            // see the bare path.
            if ((Operators.CompareString(Strings.Mid(buttonDefAction, 1, 1), "\"", false) == 0) & (Operators.CompareString(Strings.Right(buttonDefAction, 1), "\"", false) == 0))
            {
                buttonDefAction = Strings.Mid(buttonDefAction, 2, checked(Strings.Len(buttonDefAction) - 2));
            }
            // Tested on the unquoted-or-not original Action; without .PIW! the stored RelativePath
            // is used unchanged.
            if (checked((short)Strings.InStr(((IDualButtonDefinition)oButtonDef).Action, ".PIW!", CompareMethod.Binary)) <= 0)
            {
                buttonDefRelativePath = ((IDualButtonDefinition)oButtonDef).RelativePath;
            }
            else
            {
                // For C:\d\a.PIW!b, num is 5 and .PIW! starts at 7, so the removed text is
                // Mid(action, 6, 7-5+4) = a.PIW!; without a backslash it starts at position 1
                // instead.
                num = checked((short)Strings.InStrRev(buttonDefAction, "\\", -1, CompareMethod.Binary));
                string buttonDefExt;
                if (num > 0)
                {
                    buttonDefExt = Strings.Mid(buttonDefAction, num + 1, checked(Strings.InStr(buttonDefAction, ".PIW!", CompareMethod.Binary) - num) + Strings.Len("PIW!"));
                }
                else
                {
                    buttonDefExt = Strings.Mid(buttonDefAction, 1, checked(Strings.InStr(buttonDefAction, ".PIW!", CompareMethod.Binary) + Strings.Len("PIW!")));
                }
                // Keeps RelativePath up to and including its last backslash, then appends the file
                // name minus that text, plus .pdi.
                buttonDefRelativePath = Strings.Left(((IDualButtonDefinition)oButtonDef).RelativePath, Strings.InStrRev(((IDualButtonDefinition)oButtonDef).RelativePath, "\\", -1, CompareMethod.Binary)) + Strings.Replace(Globals.GetFileNameFromPath(buttonDefAction), buttonDefExt, "", 1, -1, CompareMethod.Binary) + ".pdi";
            }
            // The whole path is lowercased here, not only the extension, before .pdi becomes .svg.
            if (Strings.InStr(1, Strings.LCase(buttonDefRelativePath), ".pdi") != 0)
            {
                buttonDefRelativePath = Strings.Replace(Strings.LCase(buttonDefRelativePath), ".pdi", ".svg", 1, -1, CompareMethod.Binary);
            }
            Globals.goDomServices.AddPbAttributeToElement(oElem, "PB:ButtonRelativePath", buttonDefRelativePath, "urn:osisoft-com-pb");
        }

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // A frame with the caption; the action and the link, made relative and pointing at .svg.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("g");
            SymbolBase.AddFrame(oDoc, oElem, oFrame, oPbSymbol, true);
            ButtonDefinition oButtonDef = ((PBSymLib.Button)oPbSymbol).ButtonDefinition;
            IXMLDOMElement oText = oDoc.createElement("text");
            oText.setAttribute("x", oFrame.Left + 4);
            // The baseline sits below the frame top by the font size times the centring factor
            // times 4/3, rounded to whole units.
            oText.setAttribute("y", oFrame.Top + (int)Math.Round(oPbSymbol.Font.Size * Globals.VCENTER_FONTS_N_RECTANGLE * 4 / 3));
            SymbolBase.SetFont(oText, oPbSymbol);
            oText.text = ((PBSymLib.Button)oPbSymbol).Contents;
            oElem.appendChild(oText);
            string sAction = ((IDualButtonDefinition)oButtonDef).Action;
            Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_BUTTON_ACTION, sAction, Globals.URI_PROCESS_BOOK);
            // Only one of the two attributes is written: a link for URL or UNC actions, a relative
            // path for everything else.
            if (isURI_URN(ref sAction))
                Globals.goDomServices.AddPbAttributeToElement(oElem, Globals.ATTRIB_PB_BUTTON_LINK, sAction, Globals.URI_PROCESS_BOOK);
            else
                AddRelativePathAttribute(ref oButtonDef, ref oElem);
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            // Rotation is applied after all children and attributes exist, so it covers the
            // complete group.
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolButton, oNode);
            // A rect child, when present, supplies the coordinates; otherwise the node itself is
            // used.
            IXMLDOMNode oFrameNode = oNode.selectSingleNode("rect") ?? oNode;
            oFrame.CreateCoordinateArray(oFrameNode);
            SymbolBase.PlaceOnBox(oSymbol, oFrame);
            IXMLDOMNode oText = oNode.selectSingleNode("text");
            if (oText != null)
            {
                // Font and caption are set only when a text child exists; otherwise the new button
                // keeps its defaults.
                SymbolBase.GetFont(oText, oSymbol);
                ((PBSymLib.Button)oSymbol).Contents = oText.text;
            }
            string sAction = SymbolBase.Attribute(oNode, Globals.ATTRIB_PB_BUTTON_ACTION);
            // Without the action attribute the button definition's action is left as created.
            if (sAction != null)
                ((IDualButtonDefinition)((PBSymLib.Button)oSymbol).ButtonDefinition).Action = sAction;
            return oSymbol;
        }
    }
}
