using PdfSharp;

namespace DaldaLia.Model
{
	/// <summary>
	/// One row of the merge list: a PDF page range or a picture. StartPage and EndPage are
	/// 1-based and inclusive; PageOrientation decides the page of a picture.
	/// </summary>
	public class MergingSource
	{
		public string Filename { get; set; }
		public PageOrientation PageOrientation { get; set; }
		public int StartPage { get; set; }
		public int EndPage { get; set; }
	}
}
