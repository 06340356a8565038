namespace ra.ce.common
{
	/// <summary>
	/// Indexes of the buttons' images in frmImage.ImgLst32.
	/// </summary>
	public enum StdBtnImgNo32
	{
		butAdd = 0,
		butSave = 1,
		butDelete = 2,
		butCancel = 3,
		butClose = 4,
		butCopyAttachment = 16,
		butRemove = 18,
		butLedgerPost = 21
	}
}
