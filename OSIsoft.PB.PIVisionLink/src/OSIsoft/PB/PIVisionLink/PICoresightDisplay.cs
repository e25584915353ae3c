/*
 * Builds an ad hoc display URL from the configured base URL, the display's tags and its time
 * range, then opens it with the system's default handler. The result has the form base +
 * "/#/Displays/AdHoc?DataItems=" + tags + "&StartTime=...&EndTime=...", with the tag list sized so
 * the URL stays under maxUrlLength.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Text;
    using System.Web;
    using PBObjLib; 
    using PITimeServer;
    using Utilities;

    internal class PICoresightDisplay
    {
        private readonly int maxUrlLength = 2000;

        public void LinkToPICoresight(Display display, PBObjLib.Application app, PICoresightConfig piCoresightConfig)
        {
            StringBuilder urlBuilder = new StringBuilder(maxUrlLength)
                .Append(piCoresightConfig.CoresightUrl)
                .Append("/#/Displays/AdHoc?DataItems=");
           
            PBDisplay pbDisplay = new PBDisplay(display, app);
            string encodedTimeRange = CreateTimeRange(pbDisplay.StartTime, pbDisplay.EndTime);
            // The tag list gets the budget left after the prefix and time range. Example: a
            // 60-character prefix and a 40-character time range leave tags under 1900 characters,
            // keeping the URL under 2000.
            string tagList = pbDisplay.CreateTagList(maxUrlLength - urlBuilder.Length - encodedTimeRange.Length);
            if (!String.IsNullOrEmpty(tagList))
            {
                urlBuilder.Append(tagList).Append(encodedTimeRange);
                CreateCoresightAdHocDisplay(urlBuilder.ToString());
            }
            else
            {
                // With no usable tags no link is opened and a message is shown instead.
                MessageBox.Show(Properties.Resources.STR_ERR_NOSUPPORTEDTAGTYPES, Properties.Resources.STR_TOOLBAR_TOOLTIP);
            }
        }

        public void CreateCoresightAdHocDisplay(string sUrl)
        {
            try
            {
                Process.Start(sUrl);
            }
            catch (Exception e)
            {
                // On failure the message shows the error followed by the decoded URL.
                MessageBox.Show(new StringBuilder(e.Message).Append(Environment.NewLine).Append(Environment.NewLine).Append(HttpUtility.UrlDecode(sUrl)).ToString(), Properties.Resources.STR_TOOLBAR_TOOLTIP);
            }
        } 

        private string CreateTimeRange(string startTime, string endTime)
        {
            // If either time is missing the URL carries no time parameters at all.
            if (String.IsNullOrEmpty(startTime) || String.IsNullOrEmpty(endTime))
            {
                return String.Empty;
            }

            return new StringBuilder()
                .Append("&StartTime=").Append(HttpUtility.UrlEncode(startTime))
                .Append("&EndTime=").Append(HttpUtility.UrlEncode(endTime))
                .ToString();
        }
    }
}
