/*
 * Splits, merges and re-lays out PDF files with PDFsharp, and turns image files into pages along
 * the way. SplitPDF, MergePDFs and the page-count and orientation lookups first open a PDF without
 * a password. When the exception text mentions a password, they record the file in passwordFile
 * and open it again with PasswordProvider. PasswordProvider answers from the static passwords
 * cache or asks the user, and a typed password passes through currentPassword into the cache via
 * SavePassword. Progress goes to the caller's delegate, one step per page and two per sheet in
 * TwoOnOne.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DaldaLia.Model;
using DaldaLia.Resources;
using DaldaLia.UI;
using DaldaLia.Util;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DaldaLia
{
	public class PDFMerger
	{
		#region Properties
		/// <summary>
		/// The filename PasswordProvider answers for. Each open that may prompt sets it right
		/// before the prompted call, because the provider reads it instead of taking a parameter.
		/// </summary>
		private static string passwordFile = null;
		/// <summary>
		/// The last password typed into the dialog. Only the dialog sets it, so after a cached
		/// answer it still holds an older value, which SavePassword then ignores because that
		/// file's key already exists.
		/// </summary>
		private static string currentPassword = null;
		/// <summary>
		/// Passwords keyed by filename exactly as passed in. It is created on the first
		/// SavePassword, and the first password stored for a file is kept.
		/// </summary>
		public static Dictionary<string, string> passwords;
		#endregion

		#region Split
		/// <summary>
		/// Writes each source page to its own one-page PDF in destPath and returns the paths in
		/// page order. Names are the basename without extension plus a three-digit page number:
		/// "out.pdf" and page 7 give "out007.pdf", and page 1000 gives "out1000.pdf".
		/// </summary>
		public static List<string> SplitPDF(string sourceFilename, string destPath,
		                                    string destBasename, Form1.ShowProgressDelegate showProgress)
		{
			PdfDocument inputDoc = null;

			try
			{
				// Import mode is what lets the pages be added to another PdfDocument below.
				inputDoc = CompatiblePdfReader.Open(sourceFilename, PdfDocumentOpenMode.Import);
			}
			catch (Exception ex)
			{
				// Only exceptions whose message contains "password" get a second open with the
				// prompt; any other failure, or a cancelled prompt, goes on to the caller.
				if (ex.Message.Contains("password"))
				{
					passwordFile = sourceFilename;
					inputDoc = CompatiblePdfReader.Open(sourceFilename, PdfDocumentOpenMode.Import, PasswordProvider);
					if (inputDoc != null)
						SavePassword(sourceFilename, currentPassword);
				}
				if (inputDoc == null)
					throw;
			}

			var pdfFiles = new List<string>();
			for (var i = 1; i <= inputDoc.PageCount; i++)
			{
				// One progress step per page written.
				showProgress("SplitPDF", 1);
				var page = inputDoc.Pages[i - 1];
				var newDoc = new PdfDocument();
				newDoc.Info.Creator = "Rallavex PDF Split and Merge";
				newDoc.AddPage(page);
				var fn = Path.GetFileNameWithoutExtension(destBasename) + String.Format("{0:000}", i);
				var ext = ".pdf";
				var newFilename = Path.Combine(destPath, fn + ext);
				newDoc.Save(newFilename);
				pdfFiles.Add(newFilename);
			}
			return pdfFiles;
		}

		/// <summary>
		/// Builds one output file per inner list, in list order, from 1-based page numbers. For
		/// example, [[1,3],[2]] with basename "out" gives out1.pdf holding pages 1 and 3, then
		/// out2.pdf holding page 2. The counter is not zero-padded, so out10 follows out9.
		/// </summary>
		public static List<string> SplitPDF(string sourceFilename, string destPath,
		                                    string destBasename, List<List<int>> pages, Form1.ShowProgressDelegate showProgress)
		{
			PdfDocument inputDoc = null;

			try
			{
				inputDoc = CompatiblePdfReader.Open(sourceFilename, PdfDocumentOpenMode.Import);
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("password"))
				{
					passwordFile = sourceFilename;
					inputDoc = CompatiblePdfReader.Open(sourceFilename, PdfDocumentOpenMode.Import, PasswordProvider);
					if (inputDoc != null)
						SavePassword(sourceFilename, currentPassword);
				}
				if (inputDoc == null)
					throw;
			}
			var pdfFiles = new List<string>();
			var ct = 1;
			foreach (var subset in pages)
			{
				var newDoc = new PdfDocument();
				newDoc.Info.Creator = "Rallavex PDF Split and Merge";
				foreach (var p in subset)
				{
					// Progress counts every requested page, including numbers skipped below.
					showProgress("SplitPDF", 1);
					// Numbers past the page count are left out without notice.
					if (p <= inputDoc.Pages.Count)
					{
						var page = inputDoc.Pages[p - 1];
						newDoc.AddPage(page);
					}
				}
				var fn = Path.GetFileNameWithoutExtension(destBasename) + ct.ToString();
				var ext = ".pdf";
				var newFilename = Path.Combine(destPath, fn + ext);
				newDoc.Save(newFilename);
				pdfFiles.Add(newFilename);
				ct++;
			}
			return pdfFiles;
		}

		/// <summary>
		/// Appends every source to one new document in list order. Image files become one page
		/// each, PDFs contribute pages StartPage through EndPage (1-based, inclusive), and other
		/// extensions are passed over. Page numbers, when requested, run continuously across all
		/// sources starting at 1.
		/// </summary>
		public static void MergePDFs(List<MergingSource> sources, string destFilename,
		                             bool addNumbering, bool addBookmarks, Font numberingFont, byte jpgQuality,
		                             Form1.ShowProgressDelegate showProgress, string watermarkImage = null)
		{
			var tempFile = string.Empty;
			var tempFiles = new List<string>();
			System.Drawing.Image jpgImage = null;
			var destDoc = new PdfDocument();
			destDoc.Info.Creator = "Rallavex PDF Split and Merge";
			destDoc.PageLayout = PdfPageLayout.SinglePage;
			var options = new XPdfFontOptions(PdfFontEmbedding.Automatic);
			var font = new XFont(numberingFont.FontFamily.Name, numberingFont.Size, (XFontStyleEx)numberingFont.Style, options);
			var format = new XStringFormat();
			format.Alignment = XStringAlignment.Center;
			format.LineAlignment = XLineAlignment.Far;
			var pageNumber = 1;
			foreach (var source in sources)
			{
				var ext = Path.GetExtension(source.Filename);
				// The comparisons ignore case, so ".JPG" also counts as an image.
				if (ext.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
				    ext.Equals(".bmp", StringComparison.InvariantCultureIgnoreCase) ||
				    ext.Equals(".gif", StringComparison.InvariantCultureIgnoreCase) ||
				    ext.Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase) ||
				    ext.Equals(".tif", StringComparison.InvariantCultureIgnoreCase) ||
				    ext.Equals(".tiff", StringComparison.InvariantCultureIgnoreCase) ||
				    ext.Equals(".png", StringComparison.InvariantCultureIgnoreCase))
				{
					showProgress("Processing '" + source.Filename + "'", 1);
					var destPage = destDoc.AddPage();
					destPage.Orientation = source.PageOrientation;
					// The page size follows the orientation set just above, so a landscape source
					// gets the wider page.
					var pw = (double) destPage.Width;
					var ph = (double) destPage.Height;
					var ratio = pw/ph;
					XImage lastImage;
					if (ext.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
					    ext.Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase) ||
					    ext.Equals(".gif", StringComparison.InvariantCultureIgnoreCase) ||
					    ext.Equals(".tif", StringComparison.InvariantCultureIgnoreCase) ||
					    ext.Equals(".tiff", StringComparison.InvariantCultureIgnoreCase))
					{
						var imgSrc = System.Drawing.Image.FromFile(source.Filename);
						var imgDest = new Bitmap(imgSrc.Width, imgSrc.Height, PixelFormat.Format24bppRgb);
						// The JPEG (or GIF or TIFF, which PDFsharp cannot read) is redrawn into a
						// 24-bit bitmap and re-encoded as JPEG at jpgQuality into a temp file so
						// the PDF embeds that quality; the temp files are deleted only after the
						// document is saved.
						tempFile = Path.GetTempFileName();
						tempFiles.Add(tempFile);
						var gr = Graphics.FromImage(imgDest);
						gr.DrawImage(imgSrc, new Rectangle(0, 0, imgSrc.Width, imgSrc.Height));
						gr.Dispose();
						imgSrc.Dispose();
						var myEncoderParameter = new EncoderParameter(Encoder.Quality, (long) jpgQuality);
						// Picks the installed encoder whose MIME type is exactly "image/jpeg".
						var myImageCodecInfo = GetEncoderInfo("image/jpeg");
						var myEncoderParameters = new EncoderParameters(1);
						myEncoderParameters.Param[0] = myEncoderParameter;
						imgDest.Save(tempFile, myImageCodecInfo, myEncoderParameters);
						imgDest.Dispose();
						// Only the latest re-encoded image stays open. The previous one is
						// released here and the last one after saving, because Image.FromFile
						// keeps its file locked until it is disposed.
						if (jpgImage != null)
							jpgImage.Dispose();
						jpgImage = System.Drawing.Image.FromFile(tempFile);
						lastImage = XImage.FromFile(tempFile);
					}
					else
						lastImage = XImage.FromFile(source.Filename);
					var gfxDest = XGraphics.FromPdfPage(destPage);
					// Fits the picture inside the page with its aspect kept. On a 595 x 842 page
					// (ratio 0.707), a 4000 x 3000 photo (aspect 1.333) is relatively wider, so ph
					// becomes 595 / 1.333 = 446.25 and the photo is centred with tp = 0.5 * (842 -
					// 446.25) = 197.9.
					var iaspect = (double) lastImage.PixelWidth/lastImage.PixelHeight;
					if (iaspect > ratio)
						ph = pw/iaspect;
					else
						pw = iaspect*ph;
					var lt = 0.5*((double) destPage.Width - pw);
					var tp = 0.5*((double) destPage.Height - ph);
					gfxDest.DrawImage(lastImage, lt, tp, pw, pw/iaspect);
					InsertWatermarkImage(watermarkImage, destPage, gfxDest);
					gfxDest.Dispose();
					// Numbering runs after gfxDest is disposed, since AddNumberingToPdfPage opens
					// its own graphics on the same page.
					if (addNumbering)
						AddNumberingToPdfPage(numberingFont, pageNumber++, destPage);
				}
				else if (Path.GetExtension(source.Filename).Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
				{
					PdfDocument pdfFile = null;
					try
					{
						pdfFile = CompatiblePdfReader.Open(source.Filename, PdfDocumentOpenMode.Import);
					}
					catch (Exception ex)
					{
						if (ex.Message.Contains("password"))
						{
							passwordFile = source.Filename;
							pdfFile = CompatiblePdfReader.Open(source.Filename, PdfDocumentOpenMode.Import, PasswordProvider);
							if (pdfFile != null)
								SavePassword(source.Filename, currentPassword);
						}
						else
						{
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							// Any other open error shows its message and abandons the whole merge,
							// so nothing is saved.
							return;
						}
						// A cancelled password prompt goes on to the caller.
						if (pdfFile == null)
							throw;
					}

					// The index the first page copied from this source will get, which becomes the
					// bookmark target.
					var oldCount = destDoc.PageCount;
					for (var i = source.StartPage; i <= source.EndPage; i++)
					{
						// Source page numbers are 1-based, hence i - 1.
						var pageToCopy = pdfFile.Pages[i - 1];
						var copiedPage = destDoc.AddPage(pageToCopy);
						// The watermark is drawn before the number, so the number lands on top of
						// it.
						InsertWatermarkImage(watermarkImage, copiedPage);
						if (addNumbering)
							AddNumberingToPdfPage(numberingFont, pageNumber++, copiedPage);
						showProgress("Datei '" + source.Filename + "': Seite " + i + " wird verarbeitet", 1);
						// Only unrotated pages get the source's width and height set explicitly;
						// rotated ones keep the size AddPage gave them.
						if (pageToCopy.Rotate == 0)
						{
							copiedPage.Width = pageToCopy.Width;
							copiedPage.Height = pageToCopy.Height;
						}
					}
					// One outline entry per PDF source, named after its file without extension.
					if (addBookmarks)
						destDoc.Outlines.Add(Path.GetFileNameWithoutExtension(source.Filename), destDoc.Pages[oldCount]);
				}
			}
			// A failed save offers one retry. An IOException on the retry only shows a message and
			// is not rethrown.
			try
			{
				destDoc.Save(destFilename);
				if (jpgImage != null)
					jpgImage.Dispose();
				foreach (var file in tempFiles)
					if (File.Exists(file))
						File.Delete(file);
			}
			catch (System.IO.IOException ex)
			{
				var result = MessageBox.Show(ex.Message, "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);
				if (result == DialogResult.Retry)
				{
					try
					{
						destDoc.Save(destFilename);
					}
					catch (System.IO.IOException)
					{
						MessageBox.Show(ex.Message, Strings2.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}

		/// <summary>
		/// Draws the watermark centred and scaled to fit the page with its aspect kept, the same
		/// fitting rule as for image pages. Nothing happens when the path is null or the file does
		/// not exist.
		/// </summary>
		private static void InsertWatermarkImage(string watermarkImage, PdfPage destPage, XGraphics destGfx = null)
		{
			if (watermarkImage != null && File.Exists(watermarkImage))
			{
				var pw = (double)destPage.Width;
				var ph = (double)destPage.Height;
				var ratio = pw / ph;
				var image = XImage.FromFile(watermarkImage);
				// PDF pages pass no graphics and get a fresh one here, disposed when done so the
				// page can be numbered; image pages pass the one already drawing the picture so
				// the watermark lands on top of it.
				var ownGfx = destGfx == null;
				if (ownGfx)
					destGfx = XGraphics.FromPdfPage(destPage);
				// For example, a square watermark on a 595 x 842 page has aspect 1 > 0.707. So ph
				// becomes 595 and tp = 0.5 * (842 - 595) = 123.5, and the watermark fills the page
				// width.
				var iaspect = (double)image.PixelWidth / image.PixelHeight;
				if (iaspect > ratio)
					ph = pw / iaspect;
				else
					pw = iaspect * ph;
				var lt = (0.5 * ((double)destPage.Width - pw));
				var tp = (0.5 * ((double)destPage.Height - ph));
				destGfx.DrawImage(image, lt, tp, pw, pw / iaspect);
				image.Dispose();
				if (ownGfx)
					destGfx.Dispose();
			}
		}

		/// <summary>
		/// Linear search of the installed encoders for an exact MIME-type match; returns null when
		/// none matches.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			var encoders = ImageCodecInfo.GetImageEncoders();
			for (var j = 0; j < encoders.Length; ++j)
			{
				if (encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}

		/// <summary>
		/// Stamps "Seite n" horizontally centred at the bottom of the media box and outlines that
		/// box in aqua. The box is first shrunk by 15 points at top and bottom, so the text sits 15
		/// points above the lower edge. Font and format are rebuilt on every call.
		/// </summary>
		private static void AddNumberingToPdfPage(Font numberingFont, int pageNo, PdfPage destPage)
		{
			var options = new XPdfFontOptions(PdfFontEmbedding.Automatic);
			var font = new XFont(numberingFont.FontFamily.Name, numberingFont.Size, (XFontStyleEx)numberingFont.Style, options);
			var format = new XStringFormat();
			format.Alignment = XStringAlignment.Center;
			format.LineAlignment = XLineAlignment.Far;
			var gfx = XGraphics.FromPdfPage(destPage);
			var rect = destPage.MediaBox.ToXRect();
			rect.Inflate(0, -15);
			gfx.DrawRectangle(XPens.Aqua, rect);
			gfx.DrawString("Seite " + pageNo, font, XBrushes.Black, rect, format);
		}

		#endregion

		#region Merge
		/// <summary>
		/// Diese Funktion macht nur noch einen Append. Hier wird nix mehr bearbeitet.
		/// </summary>
		public static bool MergePDFUsingSharpPDF(List<string> files, string destFilename)
		{
			// Pages are appended in file order without any password retry, so a protected or
			// unreadable input throws to the caller. If it returns at all, it returns true.
			var outputDoc = new PdfDocument();
			foreach (var file in files)
			{
				var pdfInputDoc = CompatiblePdfReader.Open(file, PdfDocumentOpenMode.Import);
				foreach (PdfPage page in pdfInputDoc.Pages)
				{
					outputDoc.AddPage(page);
				}
			}
			outputDoc.Save(destFilename);
			return true;
		}
		#endregion
		#region Manipulate
		/// <summary>
		/// Returns the page count, or -1 when the open fails for a non-password reason or the
		/// prompted open yields null. InformationOnly mode is enough because no pages are copied.
		/// </summary>
		public static int GetPageCount(string filename)
		{
			PdfDocument inputDoc = null;
			var ret = -1;
			try
			{
				inputDoc = CompatiblePdfReader.Open(filename, PdfDocumentOpenMode.InformationOnly);
				ret = inputDoc.PageCount;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("password"))
				{
					passwordFile = filename;
					inputDoc = CompatiblePdfReader.Open(filename, PdfDocumentOpenMode.InformationOnly, PasswordProvider);
					if (inputDoc != null)
					{
						SavePassword(filename, currentPassword);
						ret = inputDoc.PageCount;
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Reports the first page's orientation. It falls back to Portrait when there are no pages
		/// or the file cannot be opened, but an exception thrown by the prompted open propagates.
		/// </summary>
		public static PageOrientation GetPageOrientation(string filename)
		{
			var orient = PageOrientation.Portrait;
			PdfDocument inputDoc = null;
			var pageCount = -1;
			try
			{
				inputDoc = CompatiblePdfReader.Open(filename, PdfDocumentOpenMode.InformationOnly);
				pageCount = inputDoc.PageCount;
				if (pageCount > 0)
					orient = inputDoc.Pages[0].Orientation;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("password"))
				{
					passwordFile = filename;
					inputDoc = CompatiblePdfReader.Open(filename, PdfDocumentOpenMode.InformationOnly, PasswordProvider);
					if (inputDoc != null)
					{
						SavePassword(filename, currentPassword);
						pageCount = inputDoc.PageCount;
						if (pageCount > 0)
							orient = inputDoc.Pages[0].Orientation;
					}
				}
			}
			return orient;
		}
		/// <summary>
		/// Adds the pair only if the file has no entry yet, so later calls for the same file never
		/// replace the stored password.
		/// </summary>
		public static void SavePassword(string filename, string password)
		{
			if (passwords == null)
			{
				passwords = new Dictionary<string, string>();
			}
			if (!passwords.ContainsKey(filename))
			{
				passwords.Add(filename, password);
			}
		}
		public static string GetPassword(string filename)
		{
			if (passwords == null)
				return null;
			if (passwords.ContainsKey(filename))
				return passwords[filename];
			else
				return null;
		}
		/// <summary>
		/// Reflects the cache, not the file: it stays false for a protected file until one of the
		/// opens above has cached its password.
		/// </summary>
		public static bool IsPasswordProtected(string filename)
		{
			return GetPassword(filename) != null;
		}
		/// <summary>
		/// Answers a password request with a cached password for passwordFile first, then with the
		/// dialog. Cancelling the dialog, or passwordFile being null, sets Abort so the open is
		/// abandoned.
		/// </summary>
		private static void PasswordProvider(PdfPasswordProviderArgs args)
		{
			args.Password = null;
			if (passwordFile != null)
			{
				var pw = GetPassword(passwordFile);
				if (pw != null)
				{
					args.Password = pw;
				}
				else
				{
					var f = new EnterPasswordDialog(Path.GetFileName(passwordFile));
					f.ShowDialog();
					if (f.DialogResult == DialogResult.OK)
					{
						args.Password = f.Password;
						currentPassword = args.Password;
					}
					else
					{
						args.Abort = true;
					}
				}
			}
			else
				args.Abort = true;
		}
		/// <summary>
		/// Lays the source out two pages per landscape sheet, odd pages on the left half and even
		/// pages on the right. With an odd page count, the last sheet's right half stays empty.
		/// Bookmarks keyed by source page are rebuilt keyed by output sheet and handed back through
		/// the ref parameter.
		/// </summary>
		public static void TwoOnOne(string filename, string destfile, bool activateNumbering, Font numberingFont,
		                            Form1.ShowProgressDelegate showProgress, ref Bookmarks bookmarks)
		{
			var border = 0.0;
			// border is the fraction of each cell kept free on every side; at 0, each half of the
			// sheet is filled completely.
			border = 0.5*border;
			// Open the output document
			var outputDoc = new PdfDocument();
			outputDoc.PageLayout = PdfPageLayout.SinglePage;
			var options = new XPdfFontOptions(PdfFontEmbedding.Automatic);
			var font = new XFont(numberingFont.FontFamily.Name, numberingFont.Size, (XFontStyleEx)numberingFont.Style, options);
			var format = new XStringFormat();
			format.Alignment = XStringAlignment.Center;
			format.LineAlignment = XLineAlignment.Far;
			XGraphics gfx;
			XRect box;
			var xorigform = XPdfForm.FromFile(filename);
			var newbookmarks = new Bookmarks();
			// Iterate all pages
			for (var idx = 0; idx < xorigform.PageCount; idx += 2)
			{
				showProgress("TwoOnOne",2);
				// Add a new page to the output document
				var page = outputDoc.AddPage();
				page.Orientation = PageOrientation.Landscape;
				var pw = (double) page.Width;
				var ph = (double) page.Height;
				var originalRotation = page.Elements.GetInteger("/Rotate");
				// Create a graphical object which draws into the page
				gfx = XGraphics.FromPdfPage(page);
				// XPdfForm.PageNumber is 1-based and selects which source page the following
				// DrawImage renders.
				xorigform.PageNumber = idx + 1;
				var b = bookmarks.GetBookmarks(xorigform.PageNumber);
				// die Bookmarks müssen +1 wegen erster Bookmark am "Anfang" der PDF
				foreach (var item in b)
				{
					// This runs after AddPage, so PageCount is the 1-based number of the sheet
					// being drawn; for example, source pages 5 and 6 map to sheet 3.
					newbookmarks.Add(outputDoc.PageCount, item);
				}
				{
					// Draw first page
					var cellWidth = pw/2;
					var cellHeight = ph;
					box = new XRect(0d + cellWidth*border, 0d + cellHeight*border, cellWidth - 2*cellWidth*border, cellHeight - 2*cellHeight*border);
					gfx.DrawImage(xorigform, box);
					// Shrinking the box 10 points at top and bottom puts the bottom-aligned number
					// 10 points above the cell's lower edge.
					box.Inflate(0, -10);
					if (activateNumbering)
						gfx.DrawString("Seite " + (idx + 1), font, XBrushes.Black, box, format);
				}
				// Draw second page
				if (idx + 1 < xorigform.PageCount)
				{
					xorigform.PageNumber = idx + 2;
					b = bookmarks.GetBookmarks(xorigform.PageNumber);
					foreach (var item in b)
					{
						newbookmarks.Add(outputDoc.PageCount, item);
					}
					var cellWidth = pw/2;
					var cellHeight = ph;
					box = new XRect((pw/2 + cellWidth*border), 0d + cellHeight*border, cellWidth - 2*cellWidth*border, cellHeight - 2*cellHeight*border);
					gfx.DrawImage(xorigform, box);
					box.Inflate(0, -10);
					if (activateNumbering)
						gfx.DrawString("Seite " + (idx + 2), font, XBrushes.Black, box, format);
				}
			}
			bookmarks = newbookmarks;
			outputDoc.Save(destfile);
			xorigform.Dispose();
		}

		/// <summary>
		/// Tiles n columns by m rows of source pages onto each portrait sheet, filling row by row.
		/// Bookmarks are remapped to output sheets and pages are numbered the same way as in
		/// TwoOnOne.
		/// </summary>
		public static void NMOnOne(int n, int m, string filename, string destfile, bool activateNumbering, Font numberingFont,
		                           Form1.ShowProgressDelegate showProgress, ref Bookmarks bookmarks)
		{
			var outputDoc = new PdfDocument();
			outputDoc.PageLayout = PdfPageLayout.SinglePage;
			var options = new XPdfFontOptions(PdfFontEmbedding.Automatic);
			var font = new XFont(numberingFont.FontFamily.Name, numberingFont.Size, (XFontStyleEx)numberingFont.Style, options);
			var format = new XStringFormat();
			format.Alignment = XStringAlignment.Center;
			format.LineAlignment = XLineAlignment.Far;
			var origImage = XPdfForm.FromFile(filename);
			var newbookmarks = new Bookmarks();
			for (var idx = 0; idx < origImage.PageCount; idx += n * m)
			{
				var page = outputDoc.AddPage();
				page.Orientation = PageOrientation.Portrait;
				var gfx = XGraphics.FromPdfPage(page);
				for (var j = 0; j < m; j++)
				{
					for (var i = 0; i < n; i++)
					{
						// Row-major position. With n = 2 and m = 3 a sheet holds 6 pages, so on
						// the second sheet (idx 6), row 1, column 0 is index 8, which is source
						// page 9. Indices past the end leave their cells empty.
						var imageindex = idx + j*n + i;
						if (imageindex < origImage.PageCount)
						{
							//Hier berechnen wir die Bookmarks für unsere Seite
							var newb = bookmarks.GetBookmarks(imageindex + 1);
							foreach (var item in newb)
							{
								newbookmarks.Add(outputDoc.PageCount, item);
							}
							
							showProgress("NMOnOne", 1);
							var w = (double) page.Width;
							var h = (double) page.Height;
							var ratio = w/h;
							var offsetx = i*(w/n);
							var offsety = j*(h/m);
							var rotate = page.Elements.GetInteger("/Rotate");
							origImage.PageNumber = imageindex + 1;
							var box = new XRect(offsetx, offsety, w / n, h / m);
							// GetDrawingBox narrows the cell to the source page's aspect, and
							// coordinates are truncated to whole points on the way through
							// Rectangle.
							var dBox = GetDrawingBox(new Rectangle((int)box.X, (int)box.Y, (int)box.Width, (int)box.Height), origImage.PixelWidth , origImage.PixelHeight);
							gfx.DrawImage(origImage, dBox.X, dBox.Y, dBox.Width, dBox.Height);
							box.Inflate(0, -10);
							if (activateNumbering)
								gfx.DrawString("Seite " + (imageindex + 1), font, XBrushes.Black, box, format);
						}
					}
				}
			}
			bookmarks = newbookmarks;
			// An IOException on save is shown and swallowed, and the source form is disposed
			// afterwards.
			try
			{
				outputDoc.Save(destfile);
				outputDoc.Close();
			}
			catch (System.IO.IOException ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			origImage.Dispose();
		}

		// Hier werden die Bildabmessungen als Ausgangspunkt genommen
		public static Rectangle GetDrawingBox(Rectangle inputRect, int imageWidth, int imageHeight)
		{
			// Returns the largest rectangle with the image's aspect that fits inside inputRect,
			// centred in it. For example, inputRect (0, 0, 300, 400) and a 600 x 400 image give
			// aspect 1.5 > 0.75, so the height becomes 200 and the result is (0, 100, 300, 200).
			// Any exception is shown and answered with an empty rectangle.
			try
			{
				//Seitengroesse
				var w = inputRect.Width;
				var h = inputRect.Height;
				var pageratio = ((double)w) / h;
				var pix_w = w;
				var pix_h = h;
				var iaspect = (double)imageWidth / imageHeight;
				if (iaspect > pageratio)
					pix_h = (int)(w / iaspect);
				else
					pix_w = (int)(iaspect * h);
				var lt = inputRect.X + (0.5 * (w - pix_w));
				var tp = inputRect.Y + (0.5 * (h - pix_h));
				// The height is recomputed from the width, so integer truncation can make it
				// differ from pix_h by a point.
				return new Rectangle((int)lt, (int)tp, pix_w, (int)(pix_w / iaspect));
			}
			catch (Exception ex)
			{
				MessageBox.Show(Strings2.error + ": " + ex.Message, Strings2.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return new Rectangle();
			}
		}
		#endregion
	}
}
