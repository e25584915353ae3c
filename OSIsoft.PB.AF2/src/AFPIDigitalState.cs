/*
 * Immutable digital state for PISDK callers: the constructor stores a code and a name, and Code
 * and Name return them unchanged.
 */
namespace OSIsoft.PB.AF2
{
	/// <summary>
	/// AFDataSet's digital state.
	/// </summary>	
	public class AFPIDigitalState : PISDK.DigitalState
	{
		#region Fields

		private int code;
		private string name;
		#endregion

		#region Constructors

		public AFPIDigitalState(int _code, string _name)
		{
			code = _code;
			name = _name;
		}
		#endregion

		#region Public Properties

		public int Code
		{
			get
			{
				return code;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}
		#endregion
	}
}
