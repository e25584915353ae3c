/*
 * Converts a ProcessBook polyline to an SVG path of straight segments and back, and holds helpers
 * for ProcessBook arcs. Export joins the frame's points into an M/L path string; import reads the
 * path's points into the frame and places a polyline on them. DrawPbArc works only on what the
 * shared oFrame already holds, so the frame must be filled from the path first. From the move,
 * start and arc points and the arc radii, it chooses a start angle, end angle and box.
 * ProcessPbArc instead restores an arc directly from PB attributes saved on a node.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using PBObjLib;
using PBSymLib;

namespace SvgConverter
{
    /// <summary>
    /// COM-visible converter; its Guid and ProgId must stay stable for registered clients.
    /// </summary>
    [Guid("AE1051DA-529A-4988-8E28-E2E718A6A703")]
    [ProgId("SvgConverter.SymbolPath")]
    public class SymbolPath : _SymbolBase
    {
        private _SymbolBase oSymbolBase;

        /// <summary>
        /// One Frame serves every call on this converter, so DrawPbArc reads whatever points the
        /// most recent CreateCoordinateArray left in it.
        /// </summary>
        private Frame oFrame;

        public SymbolPath()
        {
            oSymbolBase = new SymbolBase();
            oFrame = new Frame();
        }

        /// <summary>
        /// Fits a ProcessBook arc (start and end angle plus a bounding box) to the frame points
        /// around wIndex, where an "A" command marks the arc point.
        /// </summary>
        public void DrawPbArc(ref Arc oPbSymbolArc, ref short wIndex)
        {
            // int.MinValue means "no start point"; ApproximatelyEqual never matches it, and the
            // fallback branch below tests for it.
            int StartX = int.MinValue;
            int StartY = int.MinValue;
            // The move coordinates default to 0 rather than the marker, so they still take part in
            // the tests when the next command is neither A nor L.
            int MoveX = default;
            int MoveY = default;
            int ArcX;
            int ArcY;
            short ArcIndex = default;
            // When the next command is "A", wIndex is the move point and a following "L" supplies
            // the start; when it is "L", wIndex is the start, wIndex+1 the move and wIndex+2 the
            // arc.
            if (Operators.CompareString(oFrame.get_GetEndpointCmd(checked((short)(wIndex + 1))), "A", false) == 0)
            {
                // With A next, the arc point is wIndex+1 and the start is not known until the
                // following command is checked.
                MoveX = oFrame[wIndex];
                MoveY = oFrame.get_GetEndpointY(wIndex);
                ArcIndex = checked((short)(wIndex + 1));
                // The count check keeps the lookup of wIndex+2 within the frame's points. If it
                // fails, or the command there is not L, the start keeps the marker and the tests
                // below end in the no-start branch.
                if (checked(wIndex + 2) <= oFrame.GetEndpointCount && Operators.CompareString(oFrame.get_GetEndpointCmd(checked((short)(wIndex + 2))), "L", false) == 0)
                {
                    StartX = oFrame[checked((short)(wIndex + 2))];
                    StartY = oFrame.get_GetEndpointY(checked((short)(wIndex + 2)));
                }
            }
            else if (Operators.CompareString(oFrame.get_GetEndpointCmd(checked((short)(wIndex + 1))), "L", false) == 0)
            {
                StartX = oFrame[wIndex];
                StartY = oFrame.get_GetEndpointY(wIndex);
                MoveX = oFrame[checked((short)(wIndex + 1))];
                MoveY = oFrame.get_GetEndpointY(checked((short)(wIndex + 1)));
                ArcIndex = checked((short)(wIndex + 2));
            }
            // If the next command is neither A nor L, ArcIndex stays 0 and point 0 is read as the
            // arc point.
            ArcX = oFrame.get_GetArcPointX(ArcIndex);
            ArcY = oFrame.get_GetArcPointY(ArcIndex);
            double num;
            // The first fast path accepts a quarter circle when both offsets lie within 15% of the
            // radii; with RY 40, dy may run from 34 to 46.
            double tolerance = oFrame.get_GetArcRY(ArcIndex) * 0.15000000596046448;
            // The non-short-circuit & checks both bounds, so the vertical offset must fall
            // strictly inside RY plus or minus the tolerance.
            if (checked(Math.Abs(ArcY - MoveY) - oFrame.get_GetArcRY(ArcIndex) < tolerance & Math.Abs(ArcY - MoveY) - oFrame.get_GetArcRY(ArcIndex) > -tolerance))
            {
                tolerance = oFrame.get_GetArcRX(ArcIndex) * 0.15000000596046448;
                // The horizontal offset is tested against RX the same way; only when both tests
                // pass is the arc treated as a quarter ellipse.
                if (checked(Math.Abs(ArcX - MoveX) - oFrame.get_GetArcRX(ArcIndex) < tolerance & Math.Abs(ArcX - MoveX) - oFrame.get_GetArcRX(ArcIndex) > -tolerance))
                {
                    // The quadrant follows from the position of the move point relative to the arc
                    // point, and each quadrant maps to a 90-degree span. Equal X or Y values match
                    // no quadrant, so only the size is set.
                    if (MoveX > ArcX & MoveY < ArcY)
                    {
                        ((IDualArc)oPbSymbolArc).StartAngle = 0;
                        ((IDualArc)oPbSymbolArc).EndAngle = 90;
                        ((IDualArc)oPbSymbolArc).Left = checked(ArcX - 6);
                        ((IDualArc)oPbSymbolArc).Top = ArcY;
                    }
                    else if (MoveX > ArcX & MoveY > ArcY)
                    {
                        ((IDualArc)oPbSymbolArc).StartAngle = 90;
                        ((IDualArc)oPbSymbolArc).EndAngle = 180;
                        ((IDualArc)oPbSymbolArc).Left = ArcX;
                        ((IDualArc)oPbSymbolArc).Top = MoveY;
                    }
                    else if (MoveX < ArcX & MoveY > ArcY)
                    {
                        ((IDualArc)oPbSymbolArc).StartAngle = 180;
                        ((IDualArc)oPbSymbolArc).EndAngle = 270;
                        ((IDualArc)oPbSymbolArc).Left = MoveX;
                        ((IDualArc)oPbSymbolArc).Top = MoveY;
                    }
                    else if (MoveX < ArcX & MoveY < ArcY)
                    {
                        ((IDualArc)oPbSymbolArc).StartAngle = 270;
                        ((IDualArc)oPbSymbolArc).EndAngle = 360;
                        ((IDualArc)oPbSymbolArc).Left = checked(MoveX - 6);
                        ((IDualArc)oPbSymbolArc).Top = ArcY;
                    }
                    ((IDualArc)oPbSymbolArc).Width = oFrame.get_GetArcRX(ArcIndex);
                    ((IDualArc)oPbSymbolArc).Height = oFrame.get_GetArcRY(ArcIndex);
                    // A quarter arc takes the radii themselves as Width and Height and skips every
                    // later case.
                    return;
                }
            }
            // The midpoints are used to recognise a start point that lies halfway between the move
            // and arc points.
            int MidY = checked((int)Math.Round((MoveY + ArcY) / 2.0));
            int MidX = checked((int)Math.Round((MoveX + ArcX) / 2.0));
            // Vertical half-ellipse: all three X values lie within 20 units of each other, so the
            // arc spans 180 degrees about a vertical chord.
            if (ApproximatelyEqual(ref MoveX, ref ArcX) & ApproximatelyEqual(ref MoveX, ref StartX))
            {
                // When the move point has the larger Y, the arc is the left half, from 90 to 270,
                // with the box starting RX left of the chord. Otherwise it is the right half,
                // running 270 to 90 through 0, with the box at the chord. Height is the chord
                // length: move Y 200 and arc Y 120 give 80.
                if (MoveY > ArcY)
                {
                    ((IDualArc)oPbSymbolArc).StartAngle = 90;
                    ((IDualArc)oPbSymbolArc).EndAngle = 270;
                    ((IDualArc)oPbSymbolArc).Left = checked(MoveX - oFrame.get_GetArcRX(ArcIndex));
                    ((IDualArc)oPbSymbolArc).Top = MoveY;
                }
                else
                {
                    ((IDualArc)oPbSymbolArc).StartAngle = 270;
                    ((IDualArc)oPbSymbolArc).EndAngle = 90;
                    ((IDualArc)oPbSymbolArc).Left = MoveX;
                    ((IDualArc)oPbSymbolArc).Top = ArcY;
                }
                ((IDualArc)oPbSymbolArc).Width = oFrame.get_GetArcRX(ArcIndex);
                ((IDualArc)oPbSymbolArc).Height = Math.Abs(checked(MoveY - ArcY));
                return;
            }
            else if (ApproximatelyEqual(ref MoveY, ref ArcY) & ApproximatelyEqual(ref MoveY, ref StartY))
            {
                // When the move point is left of the arc point, the arc runs 180 to 0 with Top at
                // the chord; otherwise it runs 0 to 180 with Top RY above the chord. Width is the
                // horizontal chord length.
                if (MoveX < ArcX)
                {
                    ((IDualArc)oPbSymbolArc).StartAngle = 180;
                    ((IDualArc)oPbSymbolArc).EndAngle = 0;
                    ((IDualArc)oPbSymbolArc).Left = MoveX;
                    ((IDualArc)oPbSymbolArc).Top = MoveY;
                }
                else
                {
                    ((IDualArc)oPbSymbolArc).StartAngle = 0;
                    ((IDualArc)oPbSymbolArc).EndAngle = 180;
                    ((IDualArc)oPbSymbolArc).Left = ArcX;
                    ((IDualArc)oPbSymbolArc).Top = checked(MoveY + oFrame.get_GetArcRY(ArcIndex));
                }
                ((IDualArc)oPbSymbolArc).Width = Math.Abs(checked(MoveX - ArcX));
                ((IDualArc)oPbSymbolArc).Height = oFrame.get_GetArcRY(ArcIndex);
                return;
            }
            else if (ApproximatelyEqual(ref MoveX, ref ArcX) & ApproximatelyEqual(ref MidY, ref StartY))
            {
                // The start point sits at chord height, so atan(dx/dy) gives the angular offset;
                // 57.2957... converts radians to degrees. If dy is 0 the result is pi/2, giving an
                // offset of 90 degrees.
                num = Math.Atan(checked((double)Math.Abs(MoveX - StartX) / (double)Math.Abs(MoveY - StartY)));
                // For example, a start 20 left of the move point and 40 from it in Y gives
                // atan(0.5), about 26.6 degrees, so the arc runs from about 297 to 63 degrees. Top
                // is the larger of the move and arc Y.
                if (MoveX > StartX)
                {
                    ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(270.0 + num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(90.0 - num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).Left = StartX;
                    ((IDualArc)oPbSymbolArc).Top = Conversions.ToInteger(Interaction.IIf(MoveY > ArcY, MoveY, ArcY));
                }
                else
                {
                    ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(90.0 + num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(270.0 - num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).Left = checked(StartX - oFrame.get_GetArcRX(ArcIndex));
                    ((IDualArc)oPbSymbolArc).Top = Conversions.ToInteger(Interaction.IIf(MoveY > ArcY, MoveY, ArcY));
                }
                ((IDualArc)oPbSymbolArc).Width = oFrame.get_GetArcRX(ArcIndex);
                ((IDualArc)oPbSymbolArc).Height = Math.Abs(checked(MoveY - ArcY));
                return;
            }
            else if (ApproximatelyEqual(ref MoveY, ref ArcY) & ApproximatelyEqual(ref MidX, ref StartX))
            {
                // This mirrors the vertical case with X and Y swapped, so the offset is
                // atan(dy/dx). If dx is 0 and dy is not, the division gives infinity and the
                // offset is 90 degrees.
                num = Math.Atan(checked((double)Math.Abs(MoveY - StartY) / (double)Math.Abs(MoveX - StartX)));
                // When the start has a lower Y than the move point, the arc runs from 0 plus the
                // offset to 180 minus it, with Top RY above the start. Otherwise it runs from 180
                // plus the offset to 360 minus it, with Top at the start. In both cases Left is
                // the smaller of the move and arc X.
                if (MoveY > StartY)
                {
                    ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(0.0 + num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(180.0 - num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).Left = Conversions.ToInteger(Interaction.IIf(MoveX < ArcX, MoveX, ArcX));
                    ((IDualArc)oPbSymbolArc).Top = checked(StartY + oFrame.get_GetArcRY(ArcIndex));
                }
                else
                {
                    ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(180.0 + num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(360.0 - num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).Left = Conversions.ToInteger(Interaction.IIf(MoveX < ArcX, MoveX, ArcX));
                    ((IDualArc)oPbSymbolArc).Top = StartY;
                }
                ((IDualArc)oPbSymbolArc).Width = Math.Abs(checked(MoveX - ArcX));
                ((IDualArc)oPbSymbolArc).Height = oFrame.get_GetArcRY(ArcIndex);
                return;
            }
            else if (StartY == int.MinValue | StartX == int.MinValue)
            {
                // Comparing the absolute offsets decides whether the chord is treated as
                // horizontal or vertical; a tie counts as vertical.
                if (checked(Math.Abs(ArcX - MoveX) > Math.Abs(ArcY - MoveY)))
                {
                    ((IDualArc)oPbSymbolArc).Width = Math.Abs(checked(ArcX - MoveX));
                    // Width was set to the chord just above, and the estimates below read it back
                    // from the arc. A move point right of the arc point centres the arc on 90
                    // degrees (a chord of 60 with RY 30 gives about 52 to 128); otherwise it is
                    // centred on 270.
                    if (MoveX > ArcX)
                    {
                        // First estimate of the half-angle from the half chord and RY, then a
                        // refinement using RY plus the sagitta "sub". For example, a chord of 60
                        // with RY 30 gives 45 degrees, then sub is about 8.8, then about 37
                        // degrees.
                        num = Math.Atan(((IDualArc)oPbSymbolArc).Width / 2.0 / oFrame.get_GetArcRY(ArcIndex));
                        var sub = (1.0 - Math.Cos(num)) * oFrame.get_GetArcRY(ArcIndex);
                        num = Math.Atan(((IDualArc)oPbSymbolArc).Width / 2.0 / (oFrame.get_GetArcRY(ArcIndex) + sub));
                        ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(90.0 - num * 57.295779578552292)));
                        ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(90.0 + num * 57.295779578552292)));
                        ((IDualArc)oPbSymbolArc).Left = ArcX;
                        // Top is the larger of the two Y values plus the sagitta.
                        if (MoveY > ArcY)
                        {
                            ((IDualArc)oPbSymbolArc).Top = checked((int)Math.Round(MoveY + sub));
                        }
                        else
                        {
                            ((IDualArc)oPbSymbolArc).Top = checked((int)Math.Round(ArcY + sub));
                        }
                        ((IDualArc)oPbSymbolArc).Width = Math.Abs(checked(ArcX - MoveX));
                        ((IDualArc)oPbSymbolArc).Height = oFrame.get_GetArcRY(ArcIndex);
                    }
                    else
                    {
                        // This is the same two-step estimate centred on 270 degrees, so a chord of
                        // 60 with RY 30 gives about 232 to 308.
                        num = Math.Atan(((IDualArc)oPbSymbolArc).Width / 2.0 / oFrame.get_GetArcRY(ArcIndex));
                        var sub = (1.0 - Math.Cos(num)) * oFrame.get_GetArcRY(ArcIndex);
                        // As in the sibling branch, this second atan adds sub to the radius.
                        num = Math.Atan(((IDualArc)oPbSymbolArc).Width / 2.0 / (oFrame.get_GetArcRY(ArcIndex) + sub));
                        ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(270.0 - num * 57.295779578552292)));
                        ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(270.0 + num * 57.295779578552292)));
                        ((IDualArc)oPbSymbolArc).Left = MoveX;
                        // Top is the larger of the two Y values plus RY minus the sagitta.
                        if (MoveY > ArcY)
                        {
                            ((IDualArc)oPbSymbolArc).Top = checked((int)Math.Round(checked(MoveY + oFrame.get_GetArcRY(ArcIndex)) - sub));
                        }
                        else
                        {
                            ((IDualArc)oPbSymbolArc).Top = checked((int)Math.Round(checked(ArcY + oFrame.get_GetArcRY(ArcIndex)) - sub));
                        }
                        ((IDualArc)oPbSymbolArc).Width = Math.Abs(checked(ArcX - MoveX));
                        ((IDualArc)oPbSymbolArc).Height = oFrame.get_GetArcRY(ArcIndex);
                    }
                }
                else if (MoveY > ArcY)
                {
                    // Height is set from the vertical chord before it is read here.
                    ((IDualArc)oPbSymbolArc).Height = Math.Abs(checked(ArcY - MoveY));
                    // For a vertical chord with the move point at the larger Y, the two-step
                    // estimate uses RX and the arc is centred on 180 degrees. A chord of 60 with
                    // RX 30 gives about 142 to 218.
                    num = Math.Atan(((IDualArc)oPbSymbolArc).Height / 2.0 / oFrame.get_GetArcRX(ArcIndex));
                    var sub = (1.0 - Math.Cos(num)) * oFrame.get_GetArcRX(ArcIndex);
                    num = Math.Atan(((IDualArc)oPbSymbolArc).Height / 2.0 / (oFrame.get_GetArcRX(ArcIndex) + sub));
                    ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(180.0 - num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(180.0 + num * 57.295779578552292)));
                    // Left is the smaller of the two X values minus the sagitta.
                    if (MoveX < ArcX)
                    {
                        ((IDualArc)oPbSymbolArc).Left = checked((int)Math.Round(ArcX - sub));
                    }
                    else
                    {
                        ((IDualArc)oPbSymbolArc).Left = checked((int)Math.Round(MoveX - sub));
                    }
                    ((IDualArc)oPbSymbolArc).Top = MoveY;
                    ((IDualArc)oPbSymbolArc).Width = oFrame.get_GetArcRX(ArcIndex);
                    ((IDualArc)oPbSymbolArc).Height = Math.Abs(checked(ArcY - MoveY));
                }
                else
                {
                    ((IDualArc)oPbSymbolArc).Height = Math.Abs(checked(ArcY - MoveY));
                    // Otherwise the arc is centred on 0 degrees, so StartAngle comes out negative:
                    // a chord of 60 with RX 30 gives -38 to 38.
                    num = Math.Atan(((IDualArc)oPbSymbolArc).Height / 2.0 / oFrame.get_GetArcRX(ArcIndex));
                    var sub = (1.0 - Math.Cos(num)) * oFrame.get_GetArcRX(ArcIndex);
                    num = Math.Atan(((IDualArc)oPbSymbolArc).Height / 2.0 / (oFrame.get_GetArcRX(ArcIndex) + sub));
                    ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(0.0 - num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(0.0 + num * 57.295779578552292)));
                    // Left is the smaller of the two X values minus RX plus the sagitta.
                    if (MoveX < ArcX)
                    {
                        ((IDualArc)oPbSymbolArc).Left = checked((int)Math.Round(checked(ArcX - oFrame.get_GetArcRX(ArcIndex)) + sub));
                    }
                    else
                    {
                        ((IDualArc)oPbSymbolArc).Left = checked((int)Math.Round(checked(MoveX - oFrame.get_GetArcRX(ArcIndex)) + sub));
                    }
                    ((IDualArc)oPbSymbolArc).Top = ArcY;
                    ((IDualArc)oPbSymbolArc).Width = oFrame.get_GetArcRX(ArcIndex);
                    ((IDualArc)oPbSymbolArc).Height = Math.Abs(checked(ArcY - MoveY));
                }
                // Every no-start case returns here, so the Width and Height set at the end of the
                // method never overwrite its values.
                return;
            }
            else if ((MoveX > StartX & StartX > ArcX) | (MoveX < StartX & StartX < ArcX))
            {
                // When the start has a lower Y than the move point, the arc is centred on 90
                // degrees with Top RY above the start; otherwise it is centred on 270 with Top at
                // the start. Each angle is atan of that end point's X offset over its Y offset
                // from the start.
                if (MoveY > StartY)
                {
                    // For example, a move offset of (30, 30) gives 45 degrees, so StartAngle is
                    // 45; an arc offset of (10, 30) gives about 18.4, so EndAngle is about 108.
                    num = Math.Atan(checked((double)Math.Abs(MoveX - StartX) / (double)Math.Abs(MoveY - StartY)));
                    ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(90.0 - num * 57.295779578552292)));
                    num = Math.Atan(checked((double)Math.Abs(ArcX - StartX) / (double)Math.Abs(ArcY - StartY)));
                    ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(90.0 + num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).Left = Conversions.ToInteger(Interaction.IIf(MoveX < ArcX, MoveX, ArcX));
                    ((IDualArc)oPbSymbolArc).Top = checked(StartY + oFrame.get_GetArcRY(ArcIndex));
                }
                else
                {
                    num = Math.Atan(checked((double)Math.Abs(MoveX - StartX) / (double)Math.Abs(MoveY - StartY)));
                    ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(270.0 - num * 57.295779578552292)));
                    num = Math.Atan(checked((double)Math.Abs(ArcX - StartX) / (double)Math.Abs(ArcY - StartY)));
                    ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(270.0 + num * 57.295779578552292)));
                    ((IDualArc)oPbSymbolArc).Left = Conversions.ToInteger(Interaction.IIf(MoveX < ArcX, MoveX, ArcX));
                    ((IDualArc)oPbSymbolArc).Top = StartY;
                }
                ((IDualArc)oPbSymbolArc).Width = Math.Abs(checked(MoveX - ArcX));
                ((IDualArc)oPbSymbolArc).Height = oFrame.get_GetArcRY(ArcIndex);
                return;
            }
            else if (MoveX < StartX)
            {
                // For example, a move point 40 left of the start and 40 from it in Y gives 45
                // degrees, so StartAngle is 135.
                num = Math.Atan(checked((double)Math.Abs(MoveY - StartY) / (double)Math.Abs(MoveX - StartX)));
                ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(180.0 - num * 57.295779578552292)));
                num = Math.Atan(checked((double)Math.Abs(ArcY - StartY) / (double)Math.Abs(ArcX - StartX)));
                ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(checked(180.0 + num * 57.295779578552292)));
                ((IDualArc)oPbSymbolArc).Left = checked(StartX - oFrame.get_GetArcRX(ArcIndex));
                ((IDualArc)oPbSymbolArc).Top = Conversions.ToInteger(Interaction.IIf(MoveY > ArcY, MoveY, ArcY));
            }
            else
            {
                // Otherwise the arc is centred on 0 degrees, from 360 minus the move offset to the
                // arc offset, with the box starting at the start X. These last two cases share the
                // Width of RX and the chord Height set below.
                num = Math.Atan(checked((double)Math.Abs(MoveY - StartY) / (double)Math.Abs(MoveX - StartX)));
                ((IDualArc)oPbSymbolArc).StartAngle = checked((short)Math.Round(checked(360.0 - num * 57.295779578552292)));
                num = Math.Atan(checked((double)Math.Abs(ArcY - StartY) / (double)Math.Abs(ArcX - StartX)));
                ((IDualArc)oPbSymbolArc).EndAngle = checked((short)Math.Round(num * 57.295779578552292));
                ((IDualArc)oPbSymbolArc).Left = StartX;
                ((IDualArc)oPbSymbolArc).Top = Conversions.ToInteger(Interaction.IIf(MoveY > ArcY, MoveY, ArcY));
            }
            ((IDualArc)oPbSymbolArc).Width = oFrame.get_GetArcRX(ArcIndex);
            ((IDualArc)oPbSymbolArc).Height = Math.Abs(checked(ArcY - MoveY));
        }

        /// <summary>
        /// Restores the arc settings saved on an SVG node. Returns true only when all six PB
        /// attributes are present; the attributes are read in a fixed order and reading stops at
        /// the first missing one, so earlier values may already be set.
        /// </summary>
        private bool ProcessPbArc(ref IXMLDOMNode oNode, ref Arc oPbSymbolArc)
        {
            bool functionReturnValue = default;
            // One attribute variable is reused for each lookup in turn, whatever its name says.
            var strStartAngle = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:StartAngle");
            if (strStartAngle != null)
            {
                ((IDualArc)oPbSymbolArc).StartAngle = Conversions.ToShort(strStartAngle.nodeValue);
                strStartAngle = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:EndAngle");
                if (strStartAngle != null)
                {
                    ((IDualArc)oPbSymbolArc).EndAngle = Conversions.ToShort(strStartAngle.nodeValue);
                    strStartAngle = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:ArcHeight");
                    if (strStartAngle != null)
                    {
                        ((IDualArc)oPbSymbolArc).Height = Conversions.ToInteger(strStartAngle.nodeValue);
                        strStartAngle = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:ArcWidth");
                        if (strStartAngle != null)
                        {
                            ((IDualArc)oPbSymbolArc).Width = Conversions.ToInteger(strStartAngle.nodeValue);
                            strStartAngle = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:ArcTop");
                            if (strStartAngle != null)
                            {
                                ((IDualArc)oPbSymbolArc).Top = Conversions.ToInteger(strStartAngle.nodeValue);
                                strStartAngle = (IXMLDOMAttribute)oNode.attributes.getNamedItem("PB:ArcLeft");
                                if (strStartAngle != null)
                                {
                                    ((IDualArc)oPbSymbolArc).Left = Conversions.ToInteger(strStartAngle.nodeValue);
                                    functionReturnValue = true;
                                }
                            }
                        }
                    }
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Values count as equal within 20 units; the int.MinValue "no point" marker never compares
        /// equal, even to itself.
        /// </summary>
        private bool ApproximatelyEqual(ref int wValue1, ref int wValue2)
        {
            bool functionReturnValue = default;
            // The marker test comes first so that && skips the checked subtraction, which would
            // overflow with int.MinValue on either side. For example, 100 and 120 count as equal,
            // while 100 and 121 do not.
            if (!(wValue1 == int.MinValue | wValue2 == int.MinValue) && Math.Abs(checked(wValue1 - wValue2)) <= 20)
            {
                functionReturnValue = true;
            }
            return functionReturnValue;
        }

        void _SymbolBase.CreateSvgNode(ref DOMDocument30 oDoc, ref IXMLDOMElement oPElem, ref Symbol oPbSymbol)
        {
            // A path through the symbol's points.
            oFrame.ExtractSvgProperties(oPbSymbol);
            IXMLDOMElement oElem = oDoc.createElement("path");
            // Every space in the SvgPoints text becomes " L ", so point pairs such as "10,20
            // 30,40" turn into "M 10,20 L 30,40".
            oElem.setAttribute("d", "M " + Strings.Replace(SymbolBase.SvgPoints(oFrame, ((PBSymLib.Polyline)oPbSymbol).Endpoints), " ", " L "));
            SymbolBase.SetStrokeAndFill(oElem, oPbSymbol, false);
            // The shared SymbolBase step receives the path element itself, not a wrapping group.
            oSymbolBase.CreateSvgNode(ref oDoc, ref oElem, ref oPbSymbol);
            SymbolBase.FinishRotation(oFrame, oElem);
            oPElem.appendChild(oElem);
        }

        Symbol _SymbolBase.CreatePBSymbol(ref IXMLDOMNode oNode, ref Symbols collSymbols)
        {
            // The path's points (its commands' end points) make a polyline.
            Symbol oSymbol = SymbolBase.NewSymbol(collSymbols, pbSYMBOLTYPE.pbSymbolPolyline, oNode);
            // Only the points the frame reads from the node become polyline endpoints; no Arc
            // symbol is built here.
            oFrame.CreateCoordinateArray(oNode);
            SymbolBase.PlaceOnPoints(oSymbol, ((PBSymLib.Polyline)oSymbol).Endpoints, oFrame);
            return oSymbol;
        }
    }
}
