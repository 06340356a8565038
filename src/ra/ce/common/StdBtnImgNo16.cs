namespace ra.ce.common
{
	/// <summary>
	/// Indexes of the small buttons' images in frmImage.ImgLst16.
	/// </summary>
	public enum StdBtnImgNo16
	{
		butSearch = 0
	}
}
