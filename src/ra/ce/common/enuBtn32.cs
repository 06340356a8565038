namespace ra.ce.common
{
	/// <summary>
	/// Indexes into frmImage.ImgLst32 by button.
	/// </summary>
	public enum enuBtn32
	{
		btnNew = 0,
		btnSave = 1,
		btnDelete = 2,
		btnExit = 4
	}
}
