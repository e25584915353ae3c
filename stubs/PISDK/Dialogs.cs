// Part of the PI data stand-in: the PI SDK's login dialog library and common dialogs.
namespace PISDKDlg
{
    /// <summary>Logs in without a dialog: the server becomes connected.</summary>
    public class Connections
    {
        public PISDK.Server Login2(ref PISDK.Server server, ref string userName, ref string password, ref string connectionString, bool option1, bool option2)
        {
            ((PISDK.ServerClass)server).Connected = true;
            return server;
        }
    }
}
