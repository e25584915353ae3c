namespace OSIsoft.PB.AF2
{
	/// <summary>
	/// What the dataset's static helpers need from the add-in: the PI systems that column names are
	/// checked against.
	/// </summary>
	public interface IAFConnect
	{
		OSIsoft.AF.PISystems PISystems { get; }
	}
}
