using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    // Helpers shared by the test classes: reading a private field, and acting on a dialog from a timer.
    static class TestHelpers
    {
        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // Runs the action on the dialog of type T once it shows (inside the dialog's own message loop).
        public static void OnDialog<T>(Action<T> action) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }
    }
}
