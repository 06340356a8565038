using System.Collections.Generic;

namespace ra.ce.common
{
	/// <summary>
	/// The columns a frmULookup lists, in order: the data column's name, its caption, width,
	/// format and whether it shows.
	/// </summary>
	public class ULookupColumns
	{
		public List<string> Keys = new List<string>();
		public List<string> Captions = new List<string>();
		public List<int> Widths = new List<int>();
		public List<string> Formats = new List<string>();
		public List<bool> Visibles = new List<bool>();
		public List<string> Tags = new List<string>();

		public void Add(string key, string caption, int width, string format, bool visible, string tag)
		{
			Keys.Add(key);
			Captions.Add(caption);
			Widths.Add(width);
			Formats.Add(format);
			Visibles.Add(visible);
			Tags.Add(tag);
		}

		public int Count { get { return Keys.Count; } }
	}
}
