/*
 * Reads the "Coresight URL" attribute from the Configuration database's OSIsoft > PI Coresight
 * element on the default PI system, and reports being configured only when that URL is non-empty.
 */
namespace OSIsoft.PB.PIVisionLink
{
    using System;
    using OSIsoft.AF;
    using System.Windows.Forms;
    using OSIsoft.AF.Asset;

    // This class gets the PI Coresight Configuration from AF server.
    internal class PICoresightConfig
    {
        public PICoresightConfig()
        {
        }

        public bool IsConfigured { get; private set; }

        public string CoresightUrl { get; private set; }

        public void SetConfiguration()
        {
            // Both results are reset first, so a missing path, failed connection or any exception
            // leaves IsConfigured false and the URL empty.
            CoresightUrl = string.Empty;
            IsConfigured = false;
            PISystem piSystem = null;
            try
            {
                piSystem = new PISystems().DefaultPISystem;

                if (null != piSystem)
                {
                    piSystem.Connect();

                    if (piSystem.ConnectionInfo.IsConnected)
                    {
                        CoresightUrl = piSystem.Databases["Configuration"].Elements["OSIsoft"].Elements["PI Coresight"].Attributes["Coresight URL"].GetValue().ToString();

                        // Indicate that we are now configured.
                        IsConfigured = !string.IsNullOrEmpty(CoresightUrl);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The system is disconnected after the read whether or not it succeeded.
                if ((null != piSystem) && (piSystem.ConnectionInfo.IsConnected))
                {
                    piSystem.Disconnect();
                }
            }
        }   
    }
}
