using System.Windows.Forms;

namespace OSIsoft.PB.FoundationAFControls
{
	/// <summary>
	/// The base of the library's controls. It carried the glue that let COM hosts embed them as
	/// ActiveX controls; there is no COM under Mono, so it is a plain UserControl.
	/// </summary>
	public class ActiveXBaseControl : UserControl
	{
	}
}
