using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Snippets.Font;

namespace DaldaLia.Tests
{
	/// <summary>
	/// Makes the input files of the tests in a folder of their own.
	/// </summary>
	public class TestFiles : IDisposable
	{
		static TestFiles()
		{
			// As Program.Main does: PDFsharp finds no font by itself outside Windows.
			GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
		}

		public readonly string Folder = Path.Combine(Path.GetTempPath(), "daldalia-" + Guid.NewGuid().ToString("N"));

		public TestFiles()
		{
			Directory.CreateDirectory(Folder);
		}

		public string PathOf(string name)
		{
			return Path.Combine(Folder, name);
		}

		/// <summary>
		/// A PDF whose page i (1-based) is widths[i-1] points wide and 800 high, with its number as text.
		/// </summary>
		public string Pdf(string name, params int[] widths)
		{
			var doc = new PdfDocument();
			for (var i = 0; i < widths.Length; i++)
			{
				var page = doc.AddPage();
				page.Width = XUnit.FromPoint(widths[i]);
				page.Height = XUnit.FromPoint(800);
				using (var gfx = XGraphics.FromPdfPage(page))
					gfx.DrawString("Page " + (i + 1), new XFont("Arial", 12), XBrushes.Black, 20, 40);
			}
			var path = PathOf(name);
			doc.Save(path);
			return path;
		}

		public string Picture(string name, ImageFormat format, int width = 40, int height = 30)
		{
			var path = PathOf(name);
			using (var bitmap = new Bitmap(width, height))
			{
				using (var gr = Graphics.FromImage(bitmap))
					gr.Clear(Color.SteelBlue);
				bitmap.Save(path, format);
			}
			return path;
		}

		public static PdfDocument Read(string path)
		{
			return PdfReader.Open(path, PdfDocumentOpenMode.Import);
		}

		/// <summary>
		/// The text of each page, read back with pdftotext from poppler-utils.
		/// </summary>
		public static string[] PageTexts(string path)
		{
			// each page ends with a form feed
			var pages = Poppler("pdftotext", "-layout \"" + path + "\" -").Split('\f');
			return pages.Take(pages.Length - 1).ToArray();
		}

		/// <summary>
		/// The page number of each image that pdfimages from poppler-utils lists.
		/// </summary>
		public static int[] ImagePages(string path)
		{
			var lines = Poppler("pdfimages", "-list \"" + path + "\"").Split('\n');
			return lines.Skip(2).Where(l => l.Trim().Length > 0).Select(l => int.Parse(l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0])).ToArray();
		}

		private static string Poppler(string tool, string arguments)
		{
			var info = new ProcessStartInfo(tool, arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true
			};
			using (var process = Process.Start(info))
			{
				var output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}

		public virtual void Dispose()
		{
			Directory.Delete(Folder, true);
		}
	}
}
