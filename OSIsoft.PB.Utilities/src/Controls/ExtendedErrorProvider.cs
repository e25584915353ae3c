using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace OSIsoft.PB.Utilities.Controls
{
    /// <summary>
    /// An ErrorProvider whose icon shows the level of the message: information, warning or error.
    /// </summary>
    public class ExtendedErrorProvider : ErrorProvider
    {
        /// <summary>
        /// The level of a message; None goes with an empty message, which hides the icon.
        /// </summary>
        public enum ErrorLevel
        {
            None,
            Information,
            Warning,
            Error,
            SEVERE,
            Info = Information
        }

        /// <param name="blink">Whether the icon blinks when a different message is set.</param>
        public ExtendedErrorProvider(bool blink)
        {
            BlinkStyle = blink ? ErrorBlinkStyle.BlinkIfDifferentError : ErrorBlinkStyle.NeverBlink;
        }

        /// <param name="container">The container the provider is added to.</param>
        /// <param name="blink">Whether the icon blinks when a different message is set.</param>
        public ExtendedErrorProvider(IContainer container, bool blink)
            : base(container)
        {
            BlinkStyle = blink ? ErrorBlinkStyle.BlinkIfDifferentError : ErrorBlinkStyle.NeverBlink;
        }

        /// <summary>
        /// Sets the message for the control and the icon for its level.
        /// </summary>
        public void SetError(Control control, string value, ErrorLevel level)
        {
            switch (level)
            {
                case ErrorLevel.Information:
                    Icon = Resources.INFO;
                    break;
                case ErrorLevel.Warning:
                    Icon = Resources.warning;
                    break;
                case ErrorLevel.Error:
                case ErrorLevel.SEVERE:
                    Icon = Resources.error;
                    break;
            }
            SetError(control, value);
            // Under Mono the icon is a window among the control's siblings, behind the control: bring it to the front.
            if (control.Parent != null)
            {
                foreach (Control icon in control.Parent.Controls.Cast<Control>().Where(c => c.GetType().DeclaringType == typeof(ErrorProvider)).ToArray())
                {
                    icon.BringToFront();
                }
            }
        }
    }
}
