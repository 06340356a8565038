namespace ra.ce.common
{
	/// <summary>
	/// Indexes into frmImage.ImgLstHorizont by button.
	/// </summary>
	public enum enuBtnHorizont
	{
		Search = 1
	}
}
