/*
 * Calls the static PDFMerger methods directly on PDFs and pictures made by TestFiles. It checks
 * the output with PDFsharp for page widths and bookmarks, and with the poppler tools for page
 * texts and image placement. Widths are rounded points, and every test PDF page is 800 high, so a
 * width alone tells a page and its orientation. The password tests cover how PDFMerger remembers
 * passwords. A password saved by SavePassword or entered in EnterPasswordDialog is reused, while a
 * cancelled prompt leaves the file unreadable to the caller.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaLia.Model;
using DaldaLia.Resources;
using DaldaLia.UI;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DaldaLia.Tests
{
	public class PDFMergerTests : TestFiles
	{
		/// <summary>
		/// Progress callback that drops every report, for methods that require one.
		/// </summary>
		private static readonly Form1.ShowProgressDelegate noProgress = (text, steps) => { };
		private static readonly Font font = new Font("Arial", 10);

		private static double[] Widths(string path)
		{
			return Read(path).Pages.Cast<PdfPage>().Select(p => System.Math.Round(p.Width.Point)).ToArray();
		}

		[Fact]
		public void SplitPDF_IntoSinglePages_NamesThemWithThreeDigits()
		{
			var source = Pdf("in.pdf", 201, 202, 203);

			var files = PDFMerger.SplitPDF(source, Folder, "base", noProgress);

			// Single pages are numbered from 001; the second file holds page 2, 202 wide.
			Assert.Equal(new[] { "base001.pdf", "base002.pdf", "base003.pdf" }, files.Select(Path.GetFileName));
			Assert.Equal(new double[] { 202 }, Widths(files[1]));
			Assert.Throws<FileNotFoundException>(() => PDFMerger.SplitPDF(PathOf("missing.pdf"), Folder, "base", noProgress));
		}

		[Fact]
		public void SplitPDF_IntoGroups_SkipsPagesPastTheEnd()
		{
			var source = Pdf("in.pdf", 201, 202, 203);

			// Each inner list names the 1-based pages of one output file, numbered without
			// padding.
			var files = PDFMerger.SplitPDF(source, Folder, "base", new List<List<int>> { new List<int> { 1, 2 }, new List<int> { 3, 9 } }, noProgress);

			Assert.Equal(new[] { "base1.pdf", "base2.pdf" }, files.Select(Path.GetFileName));
			Assert.Equal(new double[] { 201, 202 }, Widths(files[0]));
			// Page 9 lies past the three pages and is left out, so the second file holds page 3
			// alone.
			Assert.Equal(new double[] { 203 }, Widths(files[1]));
			Assert.Throws<FileNotFoundException>(() => PDFMerger.SplitPDF(PathOf("missing.pdf"), Folder, "base", new List<List<int>> { new List<int> { 1 } }, noProgress));
		}

		[Fact]
		public void MergePDFs_PageRangeAndPictures_InOrder()
		{
			var sources = new List<MergingSource>
			{
				new MergingSource { Filename = Picture("a.png", ImageFormat.Png), PageOrientation = PageOrientation.Landscape },
				new MergingSource { Filename = Pdf("in.pdf", 201, 202, 203, 204), StartPage = 2, EndPage = 3 },
				new MergingSource { Filename = Picture("b.jpg", ImageFormat.Jpeg), PageOrientation = PageOrientation.Portrait }
			};
			var dest = PathOf("out.pdf");

			PDFMerger.MergePDFs(sources, dest, false, true, font, 80, noProgress);

			// The Landscape picture gives an A4 page 842 wide and the Portrait picture one 595
			// wide. Pages 2 to 3 of the PDF keep their widths of 202 and 203.
			Assert.Equal(new double[] { 842, 202, 203, 595 }, Widths(dest));
			// the bookmark of a PDF stands at its first merged page
			var doc = Read(dest);
			Assert.Equal("in", doc.Outlines.Single().Title);
			// The picture page before it shifts the PDF's bookmark to page index 1; the pictures
			// get no bookmark.
			Assert.Same(doc.Pages[1], doc.Outlines.Single().DestinationPage);
		}

		[Fact]
		public void MergePDFs_NumbersEveryPage_BesideTheWatermark()
		{
			var sources = new List<MergingSource>
			{
				new MergingSource { Filename = Pdf("in.pdf", 595, 595), StartPage = 1, EndPage = 2 },
				new MergingSource { Filename = Picture("a.png", ImageFormat.Png) }
			};
			var dest = PathOf("out.pdf");

			// The extra last argument is the watermark picture.
			PDFMerger.MergePDFs(sources, dest, true, false, font, 80, noProgress, Picture("mark.png", ImageFormat.Png));

			var texts = PageTexts(dest);
			Assert.Equal(3, texts.Length);
			// Every page, the picture page included, is numbered "Seite n" from 1.
			for (var i = 0; i < 3; i++)
				Assert.Contains("Seite " + (i + 1), texts[i]);
			// one watermark on each PDF page; the picture page holds the picture and the watermark
			Assert.Equal(new[] { 1, 2, 3, 3 }, ImagePages(dest));
		}

		[Fact]
		public void MergePDFs_PlacesGifAndTiff()
		{
			var sources = new List<MergingSource>
			{
				new MergingSource { Filename = Picture("a.gif", ImageFormat.Gif) },
				new MergingSource { Filename = Picture("b.tif", ImageFormat.Tiff) }
			};
			var dest = PathOf("out.pdf");

			PDFMerger.MergePDFs(sources, dest, false, false, font, 80, noProgress);

			// Each picture is placed once, on a page of its own.
			Assert.Equal(new[] { 1, 2 }, ImagePages(dest));
		}

		[Fact]
		public void MergePDFUsingSharpPDF_AppendsAllPages()
		{
			var dest = PathOf("out.pdf");

			Assert.True(PDFMerger.MergePDFUsingSharpPDF(new List<string> { Pdf("a.pdf", 201, 202), Pdf("b.pdf", 203) }, dest));

			Assert.Equal(new double[] { 201, 202, 203 }, Widths(dest));
		}

		[Fact]
		public void GetPageCountAndOrientation()
		{
			var landscape = Pdf("landscape.pdf", 900, 900);
			var noPdf = PathOf("no.pdf");
			File.WriteAllText(noPdf, "no PDF");

			// Pages 900 wide and 800 high read as Landscape; a file that is no PDF yields -1.
			Assert.Equal(2, PDFMerger.GetPageCount(landscape));
			Assert.Equal(PageOrientation.Landscape, PDFMerger.GetPageOrientation(landscape));
			Assert.Equal(PageOrientation.Portrait, PDFMerger.GetPageOrientation(Pdf("portrait.pdf", 500)));
			Assert.Equal(-1, PDFMerger.GetPageCount(noPdf));
		}

		private string Protected(string name)
		{
			var output = new PdfDocument();
			// Pages of an unprotected three-page PDF, 900 wide, are copied into a new document
			// that is saved with a user password.
			foreach (PdfPage page in Read(Pdf("plain-" + name, 900, 900, 900)).Pages)
				output.AddPage(page);
			output.SecuritySettings.UserPassword = "secret";
			var path = PathOf(name);
			output.Save(path);
			return path;
		}

		[Fact]
		public void StoredPassword_OpensProtectedPdfWithoutDialog()
		{
			var protectedPdf = Protected("protected.pdf");

			// IsPasswordProtected is false until a password for the file is known, and true once
			// SavePassword has stored one.
			Assert.False(PDFMerger.IsPasswordProtected(protectedPdf));
			PDFMerger.SavePassword(protectedPdf, "secret");

			// With the stored password no dialog opens, and reading, orientation and splitting all
			// succeed.
			Assert.Equal(3, PDFMerger.GetPageCount(protectedPdf));
			Assert.Equal(PageOrientation.Landscape, PDFMerger.GetPageOrientation(protectedPdf));
			Assert.Equal(3, PDFMerger.SplitPDF(protectedPdf, Folder, "part", noProgress).Count);
			Assert.True(PDFMerger.IsPasswordProtected(protectedPdf));
		}

		[Fact]
		public void PasswordDialog_IsAskedOnce_CancelRefusesTheFile()
		{
			var protectedPdf = Protected("protected.pdf");
			var cancelled = Protected("cancelled.pdf");
			var asked = new List<string>();
			// The timer fires while PDFMerger waits in the modal password dialog. It fills in
			// "secret" and presses OK, or Cancel when the label names cancelled.pdf.
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (var dialog in Application.OpenForms.OfType<EnterPasswordDialog>().ToList())
					{
						var label = MessageBoxes.Find<Label>(dialog, "labelFile").Text;
						asked.Add(label);
						MessageBoxes.Find<TextBox>(dialog, "textBoxPassword").Text = "secret";
						MessageBoxes.Find<Button>(dialog, label.Contains("cancelled") ? "buttonCancel" : "buttonOK").PerformClick();
					}
				};
				timer.Start();

				// The first read of protected.pdf asks once and keeps the password, so
				// GetPageOrientation opens no dialog.
				Assert.Equal(3, PDFMerger.GetPageCount(protectedPdf));
				Assert.Equal(PageOrientation.Landscape, PDFMerger.GetPageOrientation(protectedPdf));
				// A cancelled prompt makes GetPageCount answer -1 rather than throw.
				Assert.Equal(-1, PDFMerger.GetPageCount(cancelled));
				// a cancelled prompt during a merge or split goes on to the caller
				Assert.Throws<PdfReaderException>(() => PDFMerger.MergePDFs(new List<MergingSource> { new MergingSource { Filename = cancelled, StartPage = 1, EndPage = 1 } }, PathOf("out.pdf"), false, false, font, 80, noProgress));
				Assert.Throws<PdfReaderException>(() => PDFMerger.SplitPDF(cancelled, Folder, "part", noProgress));
			}

			var cancelledAsked = string.Format(Strings2.fileIsPasswordProtected, "cancelled.pdf");
			// protected.pdf is asked for once. cancelled.pdf is asked for three times, because a
			// cancel stores nothing and each of the three calls prompts again.
			Assert.Equal(new[] { string.Format(Strings2.fileIsPasswordProtected, "protected.pdf"), cancelledAsked, cancelledAsked, cancelledAsked }, asked);
			Assert.True(PDFMerger.IsPasswordProtected(protectedPdf));
			// Only the file whose prompt was answered with OK counts as protected afterwards.
			Assert.False(PDFMerger.IsPasswordProtected(cancelled));
		}

		[Fact]
		public void TwoOnOne_PutsTwoPagesOnALandscapeSheet()
		{
			var dest = PathOf("out.pdf");
			var bookmarks = new Bookmarks();
			bookmarks.Add(3, "three");

			// The bookmarks are passed by ref and renumbered to the imposed sheets.
			PDFMerger.TwoOnOne(Pdf("in.pdf", 595, 595, 595), dest, false, font, noProgress, ref bookmarks);

			var sheets = Read(dest).Pages.Cast<PdfPage>().ToList();
			Assert.Equal(2, sheets.Count);
			Assert.All(sheets, sheet => Assert.True(sheet.Width > sheet.Height));
			// Three pages give two landscape sheets, and the bookmark on page 3 moves to sheet 2.
			Assert.Equal(new[] { "three" }, bookmarks.GetBookmarks(2));
		}

		[Fact]
		public void NMOnOne_PutsFourPagesOnASheet()
		{
			var dest = PathOf("out.pdf");
			var bookmarks = new Bookmarks();
			bookmarks.Add(5, "five");

			// A 2 by 2 grid takes four pages per sheet, so five pages give two sheets and page 5's
			// bookmark lands on sheet 2.
			PDFMerger.NMOnOne(2, 2, Pdf("in.pdf", 595, 595, 595, 595, 595), dest, false, font, noProgress, ref bookmarks);

			Assert.Equal(2, Read(dest).PageCount);
			Assert.Equal(new[] { "five" }, bookmarks.GetBookmarks(2));
		}

		[Fact]
		public void GetDrawingBox_KeepsAspectRatioInsideTheCell()
		{
			var wide = PDFMerger.GetDrawingBox(new Rectangle(100, 50, 200, 200), 400, 200);
			var tall = PDFMerger.GetDrawingBox(new Rectangle(100, 50, 200, 200), 100, 200);

			// The content keeps its aspect ratio at scale min(200/w, 200/h) and is centred in the
			// cell. 400 by 200 scales by 0.5 to 200 by 100, set at y 50 + 50 = 100. 100 by 200
			// keeps its size, set at x 100 + 50 = 150.
			Assert.Equal(new Rectangle(100, 100, 200, 100), wide);
			Assert.Equal(new Rectangle(150, 50, 100, 200), tall);
		}
	}
}
