using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SvgConverter
{
	public partial class Services
	{
		/// <summary>
		/// Writes key=value into the section (context) of the book's log, the INI file
		/// gIniPath\WorkBookName.ini that ReadLogItem reads. A failure is shown once, as for reading.
		/// </summary>
		private void WriteLogItem(ref string sContext, ref string sKey, ref string sValue)
		{
			ProjectData.ClearProjectError();
			try
			{
				string sFile = string.Concat(Globals.gIniPath, "\\", msWorkBookName, ".ini");
				string sText = sValue ?? "";
				Globals.WritePrivateProfileString(ref sContext, ref sKey, ref sText, ref sFile);
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				if (!mbDlgErr)
				{
					Interaction.MsgBox(Globals.GetResourceString(5016, Information.Err().Description, Globals.gIniPath, msWorkBookName), MsgBoxStyle.Critical, Globals.GetResourceString(1010));
					mbDlgErr = true;
				}
				ProjectData.ClearProjectError();
			}
		}
	}
}
