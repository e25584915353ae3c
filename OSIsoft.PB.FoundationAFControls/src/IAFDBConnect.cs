/*
 * Host contract that keeps the current PI system and AF database through paired get and set
 * methods.
 */
using OSIsoft.AF;

namespace OSIsoft.PB.FoundationAFControls
{
	public interface IAFDBConnect
	{
		void ShowElement(object obj, bool showMsgBox);
		void UpgradeSymbols();
		PISystem GetPISystem();
		void SetPISystem(PISystem sys);
		AFDatabase GetAFDatabase();
		void SetAFDatabase(AFDatabase db);
	}
}
