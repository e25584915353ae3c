/*
 * Draws a grey italic hint over the text box while it is empty. The hint is drawn after each
 * normal paint, uses the WaterMark text, and uses an italic copy of the control's font made when
 * the control is created.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;

namespace OSIsoft.PB.Utilities.Controls
{
	/// 
	/// Text box that shows a watermark text while it is empty.
	/// 
	public class WMTextBox : TextBox
	{
        private const int WM_PAINT = 0x000F;

        private string waterMark = null ;
        private Font waterMarkFont = null;

		public WMTextBox()
        {  }

		#region public methods

        #region Properties

        [Category("Appearance"),
        Description("Text that will be displayed when the text box is empty."),
        DefaultValue("")]
        public string WaterMark
        {
            get
            {
                return waterMark;
            }
            set
            {
                waterMark = value ;
            }
        }

        #endregion

		#endregion

        /// <summary>
        /// The italic font is built only here, so a later change to Font is not reflected in the
        /// hint.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (this.Font != null)
            {
                waterMarkFont = new Font(this.Font, FontStyle.Italic);
            }
            this.Refresh();
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // The base paint runs first and the hint is drawn on top. Drawing is skipped when
            // there is text, no hint, or no font yet.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT &&
                !string.IsNullOrEmpty(WaterMark) &&
                this.Text.Length == 0 &&
                waterMarkFont != null)
            {
                    TextRenderer.DrawText(System.Drawing.Graphics.FromHwnd(this.Handle), WaterMark, waterMarkFont, this.ClientRectangle, SystemColors.GrayText, this.BackColor, TextFormatFlags.Default);
            }
        }
	}
}
