using System.Collections.Generic;

namespace DaldaLia.Model
{
	/// <summary>
	/// Bookmark titles by 1-based page number.
	/// </summary>
	public class Bookmarks
	{
		private readonly Dictionary<int, List<string>> pages = new Dictionary<int, List<string>>();

		/// <summary>
		/// The bookmarks of the page; empty when it has none.
		/// </summary>
		public List<string> GetBookmarks(int page)
		{
			List<string> items;
			return pages.TryGetValue(page, out items) ? items : new List<string>();
		}

		public void Add(int page, string item)
		{
			if (!pages.ContainsKey(page))
				pages.Add(page, new List<string>());
			pages[page].Add(item);
		}
	}
}
