namespace ra.ce.common
{
	/// <summary>
	/// Indexes into frmImage.ImgLst32 by button. The print image serves Preview.
	/// </summary>
	public enum StdBtnImg32
	{
		New = 0,
		Save = 1,
		Delete = 2,
		Cancel = 3,
		Exit = 4,
		Preview = 5,
		Insert = 21
	}
}
