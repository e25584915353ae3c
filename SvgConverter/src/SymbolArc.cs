/*
 * Converts an arc symbol into an SVG pie-shaped path and rebuilds an arc from the attributes that
 * path carries. CreateSvgNode reads the symbol's box and rotation through oFrame and keeps the
 * centre, radii and both angle endpoints in the instance fields. It then writes the path, applies
 * stroke and fill, and stores the host's own angles, box and endpoint list as PB: attributes
 * through SaveRountrip. Finally it runs the shared SymbolBase step and rotation before appending
 * the element. CreatePBSymbol restores the box and angles from those stored attributes rather than
 * from the path geometry. The other helpers read the same fields, so their results only mean
 * something after CreateSvgNode has filled them for the current symbol.
 */
using PBObjLib;
using MSXML2;
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
    /// <summary>
    /// The Guid and ProgId give the class a fixed COM identity, so COM clients can create it by
    /// that ProgId.
    /// </summary>
    [Guid("713ADD50-C900-4027-811D-6AB10EDCE24A")]
    [ProgId("SvgConverter.SymbolArc")]
    public class SymbolArc : _SymbolBase
    {
        #region Module Variables

        /// <summary>
        /// Common symbol handling reached through the _SymbolBase interface; CreateSvgNode calls it
        /// on the finished path so the shared attributes land on the same element.
        /// </summary>
        private _SymbolBase oSymbolBase;
        /// <summary>
        /// Holds the box, centre and applied rotation from ExtractSvgProperties until
        /// FinishRotation reads them, so one instance converts one symbol at a time.
        /// </summary>
        private Frame oFrame;
        /// <summary>
        /// SVG point of the start angle, rounded to whole units.
        /// </summary>
        private int wFirstX;
        private int wFirstY;
        /// <summary>
        /// SVG point of the end angle, rounded the same way.
        /// </summary>
        private int wSecondX;
        private int wSecondY;
        /// <summary>
        /// Centre of the frame in SVG coordinates.
        /// </summary>
        private int wCX;
        private int wCY;
        /// <summary>
        /// Radii; CreateSvgNode sets them to half the frame's width and height, and the
        /// CalculateVia methods overwrite them from the endpoints.
        /// </summary>
        private double fRX;
        private double fRY;
        private string sDrawLineAttributes;

        #endregion Module Variables

        #region Construction

        public SymbolArc()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }

        #endregion Construction

        #region Methods

        /// <summary>
        /// Removes the first comma-terminated token from sEndPoints in place and returns it; for
        /// example "10,20," returns "10" and leaves "20,". The string must contain a comma, which
        /// matches the "x,y," format written by SaveRountrip.
        /// </summary>
        private string GetNextEndpoint(ref string sEndPoints)
        {
            string GetNextEndpoint;
            short i = (short)Strings.InStr(sEndPoints, ",");

            GetNextEndpoint = Strings.Mid(sEndPoints, 1, (i - 1));
            sEndPoints = Strings.Right(sEndPoints, sEndPoints.Length - i);

            return GetNextEndpoint;
        }

        /// <summary>
        /// Stores the host's start and end angles, box and endpoint list as PB: attributes, so
        /// CreatePBSymbol can restore the arc exactly instead of inferring it from the path. The
        /// angles are read by late binding, that is, by property name on the COM object.
        /// </summary>
        private void SaveRountrip(ref PBObjLib.IDualSymbol oPbSymbolArc, ref MSXML2.IXMLDOMElement oElem)
        {
            // Save Symbol Coordinates

            Globals.goDomServices.AddPbAttributeToElement(oElem, "PB:StartAngle", Conversions.ToString(NewLateBinding.LateGet(oPbSymbolArc, null, "StartAngle", new object[] { }, null, null, null)), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oElem, "PB:EndAngle", Conversions.ToString(NewLateBinding.LateGet(oPbSymbolArc, null, "EndAngle", new object[] { }, null, null, null)), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oElem, "PB:ArcHeight", Conversions.ToString(oPbSymbolArc.Height), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oElem, "PB:ArcWidth", Conversions.ToString(oPbSymbolArc.Width), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oElem, "PB:ArcTop", Conversions.ToString(oPbSymbolArc.Top), "urn:osisoft-com-pb");
            Globals.goDomServices.AddPbAttributeToElement(oElem, "PB:ArcLeft", Conversions.ToString(oPbSymbolArc.Left), "urn:osisoft-com-pb");
            string sEndPoints = null;
            {
                // The endpoint collection is 1-based, so the loop runs from 1 to Count; points
                // (1,2) and (3,4) give "1,2,3,4,". With no points, sEndPoints stays null.
                var withBlock = ((PBSymLib.Arc)oPbSymbolArc).svgEndpoints2;
                short i;
                var loopTo = (short)withBlock.Count;
                for (i = 1; i <= loopTo; i++)
                    sEndPoints += Conversions.ToString(withBlock.Item(i).x) + "," + Conversions.ToString(withBlock.Item(i).y) + ",";
            }
            Globals.goDomServices.AddPbAttributeToElement(oElem, "PB:EndPoints", sEndPoints, "urn:osisoft-com-pb");
        }

        /// <summary>
        /// Derives fRX and fRY for arcs whose endpoints alone do not fix the ellipse: quarter arcs
        /// that start on an axis, and arcs whose endpoints lie nearly level or nearly one above the
        /// other.
        /// </summary>
        private void CalculateViaSpecialCase(ref PBSymLib.Arc oPbSymbolArc)
        {
            // Handle totally closed arc (startangle=endangle=0 and startangle=endangle=360)
            int iAngle = oPbSymbolArc.EndAngle;
            // ApproxEqualAngle takes ref parameters, so every constant is first copied into a
            // local. An end angle within 5 of 0 counts as 360, so a full 0..360 arc still spans
            // the circle.
            int iAngle2 = oPbSymbolArc.EndAngle;
            int iAngle3 = 0;
            if (ApproxEqualAngle(ref iAngle2, ref iAngle3))
                iAngle = 360;

            // Handle special case
            iAngle3 = Math.Abs(oPbSymbolArc.StartAngle - iAngle);
            iAngle2 = 90;
            bool bCond1 = ApproxEqualAngle(ref iAngle3, ref iAngle2);

            iAngle = oPbSymbolArc.StartAngle % 90;
            iAngle2 = 0;
            bool bCond2 = ApproxEqualAngle(ref iAngle, ref iAngle2);

            iAngle = oPbSymbolArc.StartAngle % 90;
            iAngle2 = 90;
            bool bCond3 = ApproxEqualAngle(ref iAngle, ref iAngle2);

            // This branch handles a quarter arc starting near an axis. For example, start 270 with
            // end 2: the end becomes 360, |270-360| is 90 and 270 % 90 is 0. The radii then become
            // the full frame width and height.
            if (bCond1 & (bCond2 | bCond3))
            {
                fRX = oPbSymbolArc.Width;
                fRY = oPbSymbolArc.Height;
                return;
            }

            // Handle special cases where rx or ry is 0
            if (Math.Abs(wSecondY - wFirstY) < oPbSymbolArc.Width * 0.1)
            {
                // This branch is reached when the endpoints are nearly level, with a vertical gap
                // under a tenth of the width. If either angle sits near 0, 180 or 360, the
                // endpoints span the horizontal diameter.
                iAngle = oPbSymbolArc.EndAngle;
                iAngle2 = 180;
                bool bCond4 = ApproxEqualAngle(ref iAngle, ref iAngle2);

                iAngle = oPbSymbolArc.EndAngle;
                iAngle2 = 360;
                bool bCond5 = bCond4 | ApproxEqualAngle(ref iAngle, ref iAngle2);

                iAngle =oPbSymbolArc.StartAngle;
                iAngle2= 180;
                bool bCond6 = bCond5 | ApproxEqualAngle(ref iAngle, ref iAngle2);

                iAngle = oPbSymbolArc.StartAngle;
                iAngle2 = 0;
                if (bCond6 | ApproxEqualAngle(ref iAngle, ref iAngle2))
                {
                    // Half the horizontal gap is the x radius. fRY is the drop from the converted
                    // top edge to the end point when that point lies below it, otherwise the frame
                    // height.
                    fRX = Math.Abs(wFirstX - wSecondX) / 2.0;
                    if (wSecondY > Conversions.ToDouble(oFrame.GetSvgY( oPbSymbolArc.Top)))
                        fRY = wSecondY - Conversions.ToDouble(oFrame.GetSvgY( oPbSymbolArc.Top));
                    else
                        fRY = oPbSymbolArc.Height;
                }
                else
                {
                    // Otherwise the x radius is scaled from the end point's horizontal offset. For
                    // example, with centre x 100, end x 40, start 45 and the end above centre, fRX
                    // = 90*60/45 = 120.
                    fRY = oPbSymbolArc.Height;
                    if (wSecondY < wCY)
                        fRX = (90 * (wCX - wSecondX)) / (double)(90 - oPbSymbolArc.StartAngle);
                    else
                        fRX = (90 * (wCX - wSecondX)) / (double)(270 - oPbSymbolArc.StartAngle);
                }
            }
            else if (Math.Abs(wSecondX - wFirstX) < oPbSymbolArc.Height * 0.1)
            {
                // This is the mirror case for endpoints nearly one above the other, with a
                // horizontal gap under a tenth of the height; the axes tested are 90 and 270.
                iAngle = oPbSymbolArc.EndAngle;
                iAngle2= 90;
                bool bCond7 = ApproxEqualAngle(ref iAngle, ref iAngle2);

                iAngle=oPbSymbolArc.EndAngle;
                iAngle2= 270;
                bool bCond8 = bCond7 | ApproxEqualAngle(ref iAngle, ref iAngle2);

                iAngle = oPbSymbolArc.StartAngle;
                iAngle2 = 90;
                bool bCond9 = bCond8 | ApproxEqualAngle(ref iAngle, ref iAngle2);

                iAngle = oPbSymbolArc.StartAngle;
                iAngle2 = 270;

                if (bCond9 | ApproxEqualAngle(ref iAngle, ref iAngle2))
                {
                    // Half the vertical gap is the y radius. fRX is the distance from the
                    // converted left edge when the end point lies right of it, otherwise the frame
                    // width.
                    fRY = System.Math.Abs(wFirstY - wSecondY) / 2.0;
                    if (wSecondX > Conversions.ToDouble(oFrame.GetSvgX( oPbSymbolArc.Left)))
                        fRX = wSecondX - Conversions.ToDouble(oFrame.GetSvgX( oPbSymbolArc.Left));
                    else
                        fRX = oPbSymbolArc.Width;
                }
                else
                {
                    // Otherwise the y radius is scaled from the end point's vertical offset
                    // against 180 or 360 minus the start angle, depending on which side of the
                    // centre the end point lies.
                    fRX = oPbSymbolArc.Width;
                    if (wSecondX < wCX)
                        fRY = (90 * (wCY - wSecondY)) / (double)(180 - oPbSymbolArc.StartAngle);
                    else
                        fRY = (90 * (wCY - wSecondY)) / (double)(360 - oPbSymbolArc.StartAngle);
                }
            }
        }

        /// <summary>
        /// Each radius is the straight distance from the centre to one endpoint. fRX comes from the
        /// endpoint with the larger x, or from the second one when the x values are equal. For
        /// example, centre (0,0), first (30,0) and second (0,-20) give fRX 30 and fRY 20.
        /// </summary>
        private void CalculateViaPythagorean()
        {
            if (wFirstX > wSecondX)
            {
                fRY = System.Math.Sqrt(Math.Pow((wSecondY - wCY), 2.0) + Math.Pow((wSecondX - wCX), 2.0));
                fRX = System.Math.Sqrt(Math.Pow((wFirstY - wCY), 2.0) + Math.Pow((wFirstX - wCX), 2.0));
            }
            else
            {
                fRY = System.Math.Sqrt(Math.Pow((wFirstY - wCY), 2.0) + Math.Pow((wFirstX - wCX), 2.0));
                fRX = System.Math.Sqrt(Math.Pow((wSecondY - wCY), 2.0) + Math.Pow((wSecondX - wCX), 2.0));
            }
        }

        /// <summary>
        /// True when the two angles differ by 5 or less. There is no wrap-around, so 358 and 2
        /// differ by 356 and are not equal.
        /// </summary>
        private bool ApproxEqualAngle(ref int wValue1, ref int wValue2)
        {
            bool ApproxEqualAngle=default(bool);
            if (System.Math.Abs(wValue1 - wValue2) <= 5)
                ApproxEqualAngle = true;

            return ApproxEqualAngle;
        }
        #endregion Methods

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // A pie: from the centre to the start angle's point, along the ellipse to the end
            // angle's point, and back; the host's own values are kept for the way back.
            oFrame.ExtractSvgProperties(oPbSymbol);
            // The symbol must be a PBSymLib.Arc; any other type throws at this cast.
            var oArc = (PBSymLib.Arc)oPbSymbol;
            wCX = oFrame.CenterPointX;
            wCY = oFrame.CenterPointY;
            fRX = oFrame.Width / 2.0;
            fRY = oFrame.Height / 2.0;
            // The rotation taken off the arc (its start angle) goes back on as a transform.
            double fStart = (oArc.StartAngle - oFrame.AppliedRotation) * Math.PI / 180, fEnd = (oArc.EndAngle - oFrame.AppliedRotation) * Math.PI / 180;
            wFirstX = (int)Math.Round(wCX + fRX * Math.Cos(fStart));
            // The sine is subtracted because SVG y grows downward, so rising angles turn
            // counter-clockwise on screen. For example, with centre (100,100), rx 50 and 90
            // degrees, the point is (100,50).
            wFirstY = (int)Math.Round(wCY - fRY * Math.Sin(fStart));
            wSecondX = (int)Math.Round(wCX + fRX * Math.Cos(fEnd));
            wSecondY = (int)Math.Round(wCY - fRY * Math.Sin(fEnd));
            // C# % keeps the sign, so 360 is added before the second % to bring the sweep into
            // 0..359. For example, start 300 and end 30 give (-270 % 360 + 360) % 360 = 90.
            int iSweep = ((oArc.EndAngle - oArc.StartAngle) % 360 + 360) % 360;
            IXMLDOMElement oElem = oDoc.createElement("path");
            // The path goes from the centre, along a line to the start point, then along the
            // ellipse to the end point, and closes back to the centre. The large-arc flag is 1
            // only for sweeps over 180, and the sweep flag 0 follows the rising angles drawn
            // counter-clockwise.
            oElem.setAttribute("d", "M " + wCX + " " + wCY + " L " + wFirstX + " " + wFirstY + " A " + Globals.svgDecimalNumber(Conversions.ToString(fRX)) + " " + Globals.svgDecimalNumber(Conversions.ToString(fRY)) + " 0 " + (iSweep > 180 ? "1" : "0") + " 0 " + wSecondX + " " + wSecondY + " z");
            SymbolBase.SetStrokeAndFill(oElem, oPbSymbol, true);
            IDualSymbol oDual = oPbSymbol;
            // Ref arguments need a variable of the parameter's exact type, hence the IDualSymbol
            // local.
            SaveRountrip(ref oDual, ref oElem);
            // The shared step runs after the arc's own attributes. Rotation is applied last, and
            // only then is the element attached to its parent.
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            // The host's own place, size and angles, kept by SaveRountrip.
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolArc, oNode);
            var oArc = (PBSymLib.Arc)oSymbol;
            // These attribute names must match the ones SaveRountrip writes, or the arc cannot be
            // rebuilt. The stored endpoint list is not read back here.
            oSymbol.Left = Conversions.ToInteger(SymbolBase.Attribute(oNode, Globals.ATTRIB_PB_ARC_LEFT));
            oSymbol.Top = Conversions.ToInteger(SymbolBase.Attribute(oNode, Globals.ATTRIB_PB_ARC_TOP));
            oSymbol.Width = Conversions.ToInteger(SymbolBase.Attribute(oNode, Globals.ATTRIB_PB_ARC_WIDTH));
            oSymbol.Height = Conversions.ToInteger(SymbolBase.Attribute(oNode, Globals.ATTRIB_PB_ARC_HEIGHT));
            oArc.StartAngle = Conversions.ToInteger(SymbolBase.Attribute(oNode, Globals.ATTRIB_PB_ARC_START_ANGLE));
            oArc.EndAngle = Conversions.ToInteger(SymbolBase.Attribute(oNode, Globals.ATTRIB_PB_ARC_END_ANGLE));
            return oSymbol;
        }
    }
}
