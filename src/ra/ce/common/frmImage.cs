using System.Drawing;
using System.Windows.Forms;

namespace ra.ce.common
{
	/// <summary>
	/// Owner of the shared button image lists. The original art is missing: each image is a
	/// blank placeholder of the right size, at the index the screens use.
	/// ImgLst32: 0 New, 1 Save, 2 Delete, 3 Cancel, 4 Exit, 5 Print, 13 Lookup, 16 Add row,
	/// 18 Remove row, 21 Insert. ImgLst16: 0 Lookup, 2 Up, 3 Down.
	/// ImgLstHorizont: 0 Print, 1 Search, 2 Refresh.
	/// </summary>
	public class frmImage : Form
	{
		public static ImageList ImgLst32 = Blank(22, new Size(32, 32));
		public static ImageList ImgLst16 = Blank(4, new Size(16, 16));
		public static ImageList ImgLstHorizont = Blank(3, new Size(16, 16));

		private static ImageList Blank(int count, Size size)
		{
			ImageList list = new ImageList();
			list.ImageSize = size;
			for (int i = 0; i < count; i++) list.Images.Add(new Bitmap(size.Width, size.Height));
			return list;
		}
	}
}
