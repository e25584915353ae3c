using System.Drawing;
using System.Windows.Forms;

namespace SvgConverter
{
    /// <summary>Gives the controls of a form the character set of the resource strings.</summary>
    internal class clsResourceStrings
    {
        /// <summary>
        /// The strings come from the .resx table as Unicode, so each control keeps its font family
        /// and size and takes the default character set; child controls are done too.
        /// </summary>
        public void SetCharsetInForm(ref object controls)
        {
            foreach (Control control in (Control.ControlCollection)controls)
            {
                control.Font = new Font(control.Font.FontFamily, control.Font.Size, control.Font.Style, control.Font.Unit, 1);
                object children = control.Controls;
                SetCharsetInForm(ref children);
            }
        }
    }
}
