namespace ra.ce.common
{
	/// <summary>
	/// Indexes into frmImage.ImgLstHorizont by button. The search image serves Filter, the print image Printer.
	/// </summary>
	public enum StdBtnImgHor
	{
		Printer = 0,
		Filter = 1
	}
}
