namespace ra.ce.common
{
	/// <summary>
	/// Captions of the mode label (lblMode) of the maintenance screens.
	/// </summary>
	public class StdLblMode
	{
		public const string New = "NEW";
		public const string Edit = "EDIT";
		public const string Saved = "SAVED";
		public const string Deleted = "DELETED";
		public const string Inserted = "INSERTED";
	}
}
