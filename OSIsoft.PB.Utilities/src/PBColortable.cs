/*
 * Supplies a themed look for Windows Forms tool strips and menus. ProcessBookColorTable fills a
 * nine-entry color array from the native RWGetO2K3Color export once, at construction, and its
 * ProfessionalColorTable overrides return either entries of that array or fixed colors.
 * ToolStripProcessBookRenderer is built on a new instance of that table and reads it through the
 * inherited ColorTable property. It paints vertical gradients behind tool strips, horizontal
 * gradients in image margins, and its own gradient-and-border background for ToolStripButton
 * items, and leaves other items and drop-down menus to the base renderer. Around split buttons it
 * sets the table's DrawingSplit flag, so the pressed menu-item colors switch to theme colors only
 * for that drawing call.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.Utilities
{
    // ColorTable stuff
    internal class ProcessBookColorTable : ProfessionalColorTable
    {
        #region Theme Colors

        /// <summary>
        /// These are indices into themeColors and also the color IDs passed to RWGetO2K3Color.
        /// LoadColorsFromPB passes its loop counter as the ID, so entry i holds the color for ID i,
        /// and these constants must stay within 0..8 to match the array length.
        /// </summary>
        private const int RW_O2K3_THEMEGRADIENT1 = 0;
        private const int RW_O2K3_THEMEGRADIENT2 = 1;
        private const int RW_O2K3_THEMEBACKGROUND = 2;
        private const int RW_O2K3_THEMETBHOT = 3;
        private const int RW_O2K3_THEMETBHOTDARK = 4;
        private const int RW_O2K3_THEMEMENUHOT = 5;
        private const int RW_O2K3_THEMEEDGEFILL = 6;
        private const int RW_O2K3_THEMEEDGEDARK = 7;
        private const int RW_O2K3_PB_THEMETBHOTGRADIENT = 8;

        [DllImport("RWUXThemeSU.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int RWGetO2K3Color(int colorID);

        // if we're drawing a split button, then we don't want to use the
        // button colors for menu items
        public bool DrawingSplit { get; set; }

        /// <summary>
        /// There is one slot per constant above. A slot that LoadColorsFromPB does not fill stays
        /// default(Color), which is Color.Empty, and the overrides that read it return that value.
        /// </summary>
        private Color[] themeColors = new Color[9];

        #endregion

        /// <summary>
        /// Colors are read only here, so a table keeps the values it got at construction for as
        /// long as it lives.
        /// </summary>
        public ProcessBookColorTable()
        {
            LoadColorsFromPB();
        }

        // COLOR THEME CODE

        private bool LoadColorsFromPB()
        {
            bool loaded = false;
            try
            {
                // The loop walks every slot in order. A failure on any call, such as the DLL
                // failing to load, jumps to the empty catch, so slots from that index onward keep
                // Color.Empty while earlier slots keep their loaded colors.
                for (int i = 0; i < themeColors.Length; i++)
                {
                    int c = RWGetO2K3Color(i);
                    // FromWin32 reads the value as a COLORREF with red in the low byte, so
                    // 0x000000FF becomes pure red and 0 becomes black.
                    themeColors[i] = ColorTranslator.FromWin32(c);

                    // A zero value is still stored (as black) but does not count toward loaded, so
                    // false means every ID returned zero or the first call failed.
                    if (c != 0)
                        loaded = true;
                }
            }
            catch
            {
            }
            return loaded;
        }
        #region Function Overrides

        public override Color ButtonCheckedGradientBegin
        {
            // Checked buttons run from the second gradient entry to the dark hot entry.
            // CommonButtonBackgroundRendering reads this pair for MyButtonStyle.Checked.
            get { return themeColors[RW_O2K3_THEMEGRADIENT2]; }
        }
        public override Color ButtonCheckedGradientEnd
        {
            get { return themeColors[RW_O2K3_THEMETBHOTDARK]; }
        }
        public override Color ButtonCheckedGradientMiddle
        {
            get { return Color.Red; }
        }
        public override Color ButtonCheckedHighlight
        {
            get { return Color.Black; }
        }
        public override Color ButtonCheckedHighlightBorder
        {
            get { return Color.Black; }
        }
        public override Color ButtonPressedBorder
        {
            get { return Color.Black; }
        }
        public override Color ButtonPressedGradientBegin
        {
            // Pressed buttons fade from the PB hot gradient entry to the hot entry. The same begin
            // color is used for selected menu items and for pressed menu items inside split
            // buttons.
            get { return themeColors[RW_O2K3_PB_THEMETBHOTGRADIENT]; }
        }
        public override Color ButtonPressedGradientEnd
        {
            get { return themeColors[RW_O2K3_THEMETBHOT]; }
        }
        public override Color ButtonPressedGradientMiddle
        {
            get { return Color.Red; }
        }
        public override Color ButtonPressedHighlight
        {
            get { return Color.Red; }
        }
        public override Color ButtonPressedHighlightBorder
        {
            get { return Color.Black; }
        }
        public override Color ButtonSelectedBorder
        {
            get { return Color.Black; }
        }
        public override Color ButtonSelectedGradientBegin
        {
            get { return themeColors[RW_O2K3_THEMEGRADIENT2]; }
        }
        public override Color ButtonSelectedGradientEnd
        {
            get { return themeColors[RW_O2K3_THEMETBHOT]; }
        }
        public override Color ButtonSelectedGradientMiddle
        {
            get { return Color.Red; }
        }
        public override Color ButtonSelectedHighlight
        {
            get { return Color.Red; }
        }
        public override Color ButtonSelectedHighlightBorder
        {
            get { return Color.Black;  }
        }
        public override Color CheckBackground
        {
            get { return Color.Red; }
        }
        public override Color CheckPressedBackground
        {
            get { return Color.Red; }
        }
        public override Color CheckSelectedBackground
        {
            get { return Color.Red; }
        }
        public override Color GripDark
        {
            get { return themeColors[RW_O2K3_THEMEEDGEDARK]; }
        }
        public override Color GripLight
        {
            get { return themeColors[RW_O2K3_THEMEEDGEFILL]; }
        }
        public override Color ImageMarginGradientBegin
        {
            get { return themeColors[RW_O2K3_THEMEGRADIENT2]; }
        }
        public override Color ImageMarginGradientEnd
        {
            // OnRenderImageMargin paints from Begin at the left to End at the right, so the margin
            // goes from the second gradient entry to the first.
            get { return themeColors[RW_O2K3_THEMEGRADIENT1]; }
        }
        public override Color ImageMarginGradientMiddle
        {
            get { return Color.Red; }
        }
        public override Color ImageMarginRevealedGradientBegin
        {
            get { return Color.Red; }
        }
        public override Color ImageMarginRevealedGradientEnd
        {
            get { return Color.Red; }
        }
        public override Color ImageMarginRevealedGradientMiddle
        {
            get { return Color.Red; }
        }
        public override Color MenuBorder
        {
            get { return Color.Black; }
        }
        public override Color MenuItemBorder
        {
            get { return themeColors[RW_O2K3_THEMETBHOT]; }
        }
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                // this is also used for menu items on button menus, when the button is pressed,
                // which is very ugly
                if (!DrawingSplit)
                    return SystemColors.ButtonFace;

                // This line is reached only while OnRenderSplitButtonBackground has DrawingSplit
                // set. At any other time, pressed menu items get the plain system button face.
                return themeColors[RW_O2K3_PB_THEMETBHOTGRADIENT];
            }
        }
        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                // this is also used for menu items on button menus, when the button is pressed,
                // which is very ugly
                if (!DrawingSplit)
                    return SystemColors.ButtonFace;

                return themeColors[RW_O2K3_THEMETBHOT];
            }
        }
        public override Color MenuItemPressedGradientMiddle
        {
            get { return Color.Red; }
        }
        public override Color MenuItemSelected
        {
            // The same menu-hot entry is also the end of the selected gradient below, so hovered
            // menu items end on one color in both the flat and the gradient paths.
            get { return themeColors[RW_O2K3_THEMEMENUHOT]; }
        }
        public override Color MenuItemSelectedGradientBegin
        {
            get { return themeColors[RW_O2K3_PB_THEMETBHOTGRADIENT]; }
        }
        public override Color MenuItemSelectedGradientEnd
        {
            get { return themeColors[RW_O2K3_THEMEMENUHOT]; }
        }
        public override Color MenuStripGradientBegin
        {
            get { return Color.Red; }
        }
        public override Color MenuStripGradientEnd
        {
            get { return Color.Red; }
        }
        public override Color OverflowButtonGradientBegin
        {
            get { return themeColors[RW_O2K3_THEMEGRADIENT2]; }
        }
        public override Color OverflowButtonGradientEnd
        {
            get { return themeColors[RW_O2K3_THEMEGRADIENT1]; }
        }
        public override Color OverflowButtonGradientMiddle
        {
            get { return themeColors[RW_O2K3_THEMEGRADIENT2]; }
        }
        public override Color RaftingContainerGradientBegin
        {
            get { return Color.Red; }
        }
        public override Color RaftingContainerGradientEnd
        {
            get { return Color.Red; }
        }
        public override Color SeparatorDark
        {
            // The dark separator line uses the first gradient entry, which is the same color as
            // ToolStripBorder and the tool strip gradient end.
            get { return themeColors[RW_O2K3_THEMEGRADIENT1]; }
        }
        public override Color SeparatorLight
        {
            get { return Color.White; }
        }
        public override Color StatusStripGradientBegin
        {
            get { return Color.Red; }
        }
        public override Color StatusStripGradientEnd
        {
            get { return Color.Red; }
        }
        public override Color ToolStripBorder
        {
            get { return themeColors[RW_O2K3_THEMEGRADIENT1]; }
        }
        public override Color ToolStripContentPanelGradientBegin
        {
            get { return Color.Red; }
        }
        public override Color ToolStripContentPanelGradientEnd
        {
            get { return Color.Red; }
        }
        public override Color ToolStripDropDownBackground
        {
            get { return Color.White; }
        }
        public override Color ToolStripGradientBegin
        {
            // OnRenderToolStripBackground below builds its brush from Begin and End only.
            get { return themeColors[RW_O2K3_THEMEGRADIENT2]; }
        }
        public override Color ToolStripGradientEnd
        {
            get { return themeColors[RW_O2K3_THEMEGRADIENT1]; }
        }
        public override Color ToolStripGradientMiddle
        {
            get { return themeColors[RW_O2K3_THEMEGRADIENT2]; }
        }
        public override Color ToolStripPanelGradientBegin
        {
            get { return Color.Red; }
        }
        public override Color ToolStripPanelGradientEnd
        {
            get { return Color.Red; }
        }

        #endregion
    }

    // end color table

    // STRENDER
    public class ToolStripProcessBookRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// OnRenderButtonBackground chooses one of these states. With None,
        /// CommonButtonBackgroundRendering returns without drawing.
        /// </summary>
        protected enum MyButtonStyle { Hover, Pressed, Checked, None };

        /// <summary>
        /// The base stores this table and exposes it as ColorTable. OnRenderSplitButtonBackground
        /// casts it back to ProcessBookColorTable to reach DrawingSplit.
        /// </summary>
        public ToolStripProcessBookRenderer()
            : base(new ProcessBookColorTable())        
        {
        }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // This is an exact type test. A ToolStripDropDownMenu gets the base background, while
            // any other strip, including a subclass of ToolStripDropDownMenu, gets the gradient
            // below.
            if (e.ToolStrip.GetType() == typeof(ToolStripDropDownMenu))
            {
                base.OnRenderToolStripBackground(e);
                return;
            }

            // The gradient spans the whole strip from its origin, but only AffectedBounds is
            // filled, so a partial repaint gets the same colors as a full one. For example,
            // repainting rows 10..20 of a 30-pixel strip uses the colors from one third to two
            // thirds of the way down.
            LinearGradientBrush b = new LinearGradientBrush(new Rectangle(Point.Empty, e.ToolStrip.Size),
                ColorTable.ToolStripGradientBegin,
                ColorTable.ToolStripGradientEnd,
                LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(b, e.AffectedBounds);
        }
        /// <summary>
        /// Fills backArea with a top-to-bottom gradient and then outlines it, taking the colors
        /// from the ColorTable group for the style. Checked uses ButtonSelectedBorder for its
        /// outline.
        /// </summary>
        protected virtual void CommonButtonBackgroundRendering(Rectangle backArea, System.Drawing.Graphics graphics,
            MyButtonStyle style)
        {
            Color c1, c2, c3;
            switch (style)
            {
                case MyButtonStyle.None:
                    return;
                case MyButtonStyle.Hover:
                    c1 = ColorTable.ButtonSelectedGradientBegin;
                    c2 = ColorTable.ButtonSelectedGradientEnd;
                    c3 = ColorTable.ButtonSelectedBorder;
                    break;
                case MyButtonStyle.Pressed:
                    c1 = ColorTable.ButtonPressedGradientBegin;
                    c2 = ColorTable.ButtonPressedGradientEnd;
                    c3 = ColorTable.ButtonPressedBorder;
                    break;
                case MyButtonStyle.Checked:
                    c1 = ColorTable.ButtonCheckedGradientBegin;
                    c2 = ColorTable.ButtonCheckedGradientEnd;
                    c3 = ColorTable.ButtonSelectedBorder;
                    break;
                default:
                    return;
            }

            LinearGradientBrush b = null;                
            b = new LinearGradientBrush(backArea, c1, c2, LinearGradientMode.Vertical);

            graphics.FillRectangle(b, backArea);
            // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the right
            // and bottom edges inside the area. For a 24x22 button the outline runs from (0,0) to
            // (23,21).
            Rectangle newRect = new Rectangle(backArea.X, backArea.Y, backArea.Width - 1, backArea.Height - 1);
            graphics.DrawRectangle(new Pen(c3), newRect);
        }
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Only ToolStripButton items are styled here, and any other item type is passed to the
            // base renderer.
            ToolStripButton btn = e.Item as ToolStripButton;
            if (btn == null)
            {
                // if this is not a button, pass it off to the base
                base.OnRenderButtonBackground(e);
                return;
            }

            MyButtonStyle style;
            // The checks run in priority order: selected but not pressed is Hover, any press is
            // Pressed, and Checked applies only when neither holds. So a checked button under the
            // mouse shows the hover colors.
            if (btn.Selected && !btn.Pressed)
                style = MyButtonStyle.Hover;
            else if (btn.Pressed)
                style = MyButtonStyle.Pressed;
            else if (btn.Checked)
                style = MyButtonStyle.Checked;
            else
                style = MyButtonStyle.None;

            // The item's Graphics is positioned at the item, so a rectangle at 0,0 with the
            // button's size covers the whole button.
            Rectangle newRect = new Rectangle(0, 0, btn.Width, btn.Height);            
            CommonButtonBackgroundRendering(newRect, e.Graphics, style);
        }
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            LinearGradientBrush b = null;            
            // Horizontal mode runs the gradient from left to right across the margin's
            // AffectedBounds.
            b = new LinearGradientBrush(e.AffectedBounds, ColorTable.ImageMarginGradientBegin,
                        ColorTable.ImageMarginGradientEnd, LinearGradientMode.Horizontal);

            e.Graphics.FillRectangle(b, e.AffectedBounds);        

        }
        /// <summary>
        /// DrawingSplit is true only while the base call runs. The table's MenuItemPressed colors
        /// switch to theme colors while the base draws the split button and switch back right
        /// after.
        /// </summary>
        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            (ColorTable as ProcessBookColorTable).DrawingSplit = true;
            base.OnRenderSplitButtonBackground(e);
            (ColorTable as ProcessBookColorTable).DrawingSplit = false;
        }
    } 
}
