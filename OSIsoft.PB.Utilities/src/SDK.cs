/*
 * Logs in to a PI server through PISDKDlg connections, passing a collective preference read from
 * the application's INI files under the server's name.
 */
namespace OSIsoft.PB.Utilities
{
    #region SDK CLASS
    public class SDK
    {
        #region Public Static Methods

        public static PISDK.Server DefaultLogin(ref PBObjLib.Application pApp, ref PISDK.Server aServer)
        {
            PISDKDlg.Connections cn = new PISDKDlg.Connections();

            string s2 = "";

            string s3 = "";

            string[] m = INI.GetINIFiles(pApp);
            string s4= INI.ReadINIFiles("COLLECTIVE PREFERENCE", aServer.Name, "ANY", m);
            bool b2 = false;
            bool b3 = false;
            // Because aServer is passed by ref, Login2 may reassign the caller's server variable.
            return cn.Login2(ref aServer, ref s3, ref s2, ref s4, b2, b3);
        }
        #endregion
    }
    #endregion
}
