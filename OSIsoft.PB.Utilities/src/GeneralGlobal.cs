/*
 * Holds a process-wide FullName flag and small WinForms helpers: a time-action enum, sizing a
 * toolstrip combo's drop-down to fit its widest item, and stripping one pair of surrounding
 * quotes.
 */
using System;

namespace OSIsoft.PB.Utilities
{
    public static class Global
    {
        public static bool FullName = true;
    }

    public static class General
    {
		public enum TimeAction
		{
			None=0,
			UTCTimeRange,
			StringTimeRange,
			Scroll,
			Set,
			ScrollBy
		}
       
        public static void SetComboDropDownWidth(object sender)
        {
			System.Drawing.Graphics graphics = null;
			System.Drawing.Font font = null;
			try
            {
                var combo = (System.Windows.Forms.ToolStripComboBox)sender;
                int width = combo.Width;
				graphics = combo.ComboBox.CreateGraphics();
				font = combo.Font;
				font = new System.Drawing.Font(font.Name, font.Size);
				// The scrollbar width is added only when the list holds more items than
				// MaxDropDownItems, because only then does a scrollbar sit beside the text.
				int vertScrollBarWidth = combo.Items.Count > combo.MaxDropDownItems ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0;
                int newWidth;
                foreach (string s in combo.Items)
                {
                    if (s == null)
                        continue;
                    // Width starts at the combo's own width, so the drop-down never gets narrower
                    // than the combo; each trimmed item is measured and the largest result wins.
                    newWidth = (int)graphics.MeasureString(s.Trim(), font).Width + vertScrollBarWidth;
                    if (width < newWidth) width = newWidth;
                }
                combo.DropDownWidth = width;
            }
			catch (System.ArgumentException) 
			{ 
			}
			catch (Exception) 
			{ 
			}
            
			finally
			{
				graphics.Dispose();
				font.Dispose();
			}
        }

        // remove the leading and trailing quotation marks
        public static string RemoveQuote(string sText)
        {
            if (!string.IsNullOrEmpty(sText))
            {
                // At most one character is removed from each end: "abc" in quotes becomes abc, and
                // a lone quote becomes an empty string; null and empty input come back unchanged.
                if (sText.StartsWith("\""))
                    sText = sText.Substring(1);
                if (sText.EndsWith("\""))
                    sText = sText.Substring(0, sText.Length - 1);
            }
            return sText;
        }
    }
}
