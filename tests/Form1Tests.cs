/*
 * Exercises the main window through AddFiles, ProcessFiles and its toolbar, reading back the grid
 * and the PDFs written. Cell 0 of each row holds a thumbnail. Cell 1 holds the display name, with
 * the full path in its Tag. Cell 2 holds the page count as text, and cell 3 an orientation picture
 * with the PageOrientation in its Tag. Cells 4 and 5 hold the start and end pages, and the end
 * cell is a numeric cell capped at the page count. Every test gets a new shown Form1 and its own
 * folder, and disposes the form afterwards.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaLia.Properties;
using DaldaLia.Resources;
using DataGridViewNumericUpDownElements;
using PdfSharp;
using PdfSharp.Pdf;
using Xunit;
using static DaldaLia.Tests.MessageBoxes;

namespace DaldaLia.Tests
{
	public class Form1Tests : TestFiles
	{
		private readonly Form1 form = new Form1();
		private readonly ImprovedDataGridView grid;

		public Form1Tests()
		{
			var settings = new Settings();
			settings.ShowPDFAfterSave = false;
			settings.Save();
			form.Show();
			grid = Find<ImprovedDataGridView>(form, "dataGridView1");
		}

		public override void Dispose()
		{
			// Mono's finalizer of the status strip's progress bar fails on an undisposed form.
			form.Dispose();
			base.Dispose();
		}

		private string[] RowFiles()
		{
			// Maps each row to the file name of the path in the Tag of cell 1, so order checks do
			// not depend on the display name.
			return grid.Rows.Cast<DataGridViewRow>().Select(r => Path.GetFileName((string)r.Cells[1].Tag)).ToArray();
		}

		private void Click(string button)
		{
			Find<ToolStrip>(form, "toolStrip1").Items[button].PerformClick();
		}

		private void SelectRow(int index)
		{
			grid.ClearSelection();
			grid.Rows[index].Selected = true;
		}

		[Fact]
		public void AddFiles_FillsRowsOfPdfAndPicture()
		{
			var pdf = Pdf("wide.pdf", 900, 900);

			// An empty result means no file was refused. The 900 by 800 pages make the PDF row
			// Landscape, with end page 2 and an end-cell maximum of 2.
			Assert.Empty(form.AddFiles(new[] { pdf, Picture("pic.png", ImageFormat.Png) }));

			var cells = grid.Rows[0].Cells;
			Assert.IsAssignableFrom<Image>(cells[0].Value);
			Assert.Equal(new object[] { "wide", pdf, "2", PageOrientation.Landscape, 1, 2 },
			             new[] { cells[1].Value, cells[1].Tag, cells[2].Value, cells[3].Tag, cells[4].Value, cells[5].Value });
			Assert.Equal(string.Format(Strings2.orientationCellToolTip, Strings2.landscape), cells[3].ToolTipText);
			Assert.Equal(2, ((DataGridViewNumericUpDownCell)cells[5]).Maximum);
			cells = grid.Rows[1].Cells;
			// The picture row counts one page and is Portrait, although the 40 by 30 test picture
			// is wider than tall; its orientation picture is drawn upright.
			Assert.Equal(new object[] { "1", PageOrientation.Portrait, 1 }, new[] { cells[2].Value, cells[3].Tag, cells[5].Value });
			Assert.Equal(1, ((DataGridViewNumericUpDownCell)cells[5]).Maximum);
			var orientationImage = (Image)cells[3].Value;
			Assert.True(orientationImage.Height > orientationImage.Width);
		}

		[Fact]
		public void OrientationCellClick_TurnsAPictureToALandscapePage()
		{
			form.AddFiles(new[] { Picture("pic.png", ImageFormat.Png) });
			var dest = PathOf("out.pdf");

			// OnCellClick is protected on DataGridView, so reflection raises a click on column 3
			// of row 0 without a mouse.
			typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
			                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(3, 0) });

			var cell = grid.Rows[0].Cells[3];
			var image = (Image)cell.Value;
			Assert.True(image.Width > image.Height);
			Assert.Equal(PageOrientation.Landscape, cell.Tag);
			// The toggled Landscape tag reaches the output: the picture page comes out wider than
			// tall.
			Assert.True(form.ProcessFiles(dest));
			var page = Read(dest).Pages[0];
			Assert.True(page.Width > page.Height);
		}

		[Fact]
		public void AddFiles_RefusesAFileThatIsNoPdf()
		{
			var text = PathOf("notes.txt");
			File.WriteAllText(text, "no PDF");

			// AddFiles returns the paths it refused, and the refused file adds no row.
			Assert.Equal(new[] { text }, form.AddFiles(new[] { text }));
			Assert.Equal(0, grid.Rows.Count);
		}

		[Fact]
		public void Toolbar_MovesDuplicatesAndRemovesRows()
		{
			form.AddFiles(new[] { Pdf("a.pdf", 900), Pdf("b.pdf", 500, 900), Picture("c.png", ImageFormat.Png) });

			SelectRow(1);
			Click("toolStripButtonMoveUp");
			Assert.Equal(new[] { "b.pdf", "a.pdf", "c.png" }, RowFiles());
			// the orientation tip travels with its row
			Assert.Equal(string.Format(Strings2.orientationCellToolTip, Strings2.landscape), grid.Rows[1].Cells[3].ToolTipText);
			// The selection follows the moved row, so two MoveDown clicks carry b.pdf from index 0
			// to index 2.
			Click("toolStripButtonMoveDown");
			Click("toolStripButtonMoveDown");
			Assert.Equal(new[] { "a.pdf", "c.png", "b.pdf" }, RowFiles());
			Click("toolStripButtonDuplicateEntry");
			Assert.Equal(new[] { "a.pdf", "c.png", "b.pdf", "b.pdf" }, RowFiles());
			// The duplicate of the selected row keeps its end page of 2.
			Assert.Equal(2, grid.Rows[3].Cells[5].Value);
			SelectRow(0);
			Click("toolStripButtonRemoveEntry");
			// SelectRow(0) picked a.pdf, so it is the row removed.
			Assert.Equal(new[] { "c.png", "b.pdf", "b.pdf" }, RowFiles());
		}

		[Fact]
		public void ProcessFiles_MergesPageRangesAndPictures()
		{
			form.AddFiles(new[] { Pdf("a.pdf", 201, 202, 203), Picture("b.jpg", ImageFormat.Jpeg) });
			grid.Rows[0].Cells[4].Value = 2;
			var dest = PathOf("out.pdf");

			Assert.True(form.ProcessFiles(dest));

			// Row 0 now starts at page 2 of a.pdf, giving pages 202 and 203 wide; the JPEG becomes
			// a page 595 wide.
			Assert.Equal(new[] { 202.0, 203.0, 595.0 }, Read(dest).Pages.Cast<PdfPage>().Select(p => System.Math.Round(p.Width.Point)));
		}

		[Fact]
		public void ProcessFiles_ImposesTwoAndFourOnOne()
		{
			var settings = new Settings();
			settings.addBookmarks = true;
			settings.Save();
			form.AddFiles(new[] { Pdf("a.pdf", 595, 595, 595), Pdf("b.pdf", 595, 595) });
			var two = PathOf("two.pdf");
			var four = PathOf("four.pdf");

			Find<RadioButton>(form, "radioButtonTwoOnOne").Checked = true;
			Assert.True(form.ProcessFiles(two));
			Find<RadioButton>(form, "radioButtonFourOnOne").Checked = true;
			Assert.True(form.ProcessFiles(four));

			var twoDoc = Read(two);
			var fourDoc = Read(four);
			// The five pages fill ceil(5/2) = 3 sheets two at a time and ceil(5/4) = 2 sheets four
			// at a time.
			Assert.Equal(3, twoDoc.PageCount);
			Assert.True(twoDoc.Pages[0].Width > twoDoc.Pages[0].Height);
			Assert.Equal(2, fourDoc.PageCount);
			// b's bookmark moves with its first page, page 4: to sheet 2 of 2 on 1, sheet 1 of 4 on 1
			Assert.Equal(new[] { "a", "b" }, twoDoc.Outlines.Select(o => o.Title));
			Assert.Same(twoDoc.Pages[1], twoDoc.Outlines[1].DestinationPage);
			Assert.Same(fourDoc.Pages[0], fourDoc.Outlines[1].DestinationPage);
		}

		[Fact]
		public void ProcessFiles_SplitsByRowsOrIntoSinglePages()
		{
			var grouped = Pdf("grouped.pdf", 201, 202, 203);
			form.AddFiles(new[] { grouped, grouped, Pdf("whole.pdf", 500, 500) });
			// Row 0 now covers page 1 only and row 1 pages 2 to 3 of the same file, while
			// whole.pdf keeps its full range.
			grid.Rows[0].Cells[5].Value = 1;
			grid.Rows[1].Cells[4].Value = 2;
			Find<CheckBox>(form, "checkBoxSplitFiles").Checked = true;
			var outFolder = Directory.CreateDirectory(PathOf("out")).FullName;

			Assert.True(form.ProcessFiles(Path.Combine(outFolder, "ignored.pdf")));

			// Only the folder of the given path is used, since no ignored.pdf appears. The two
			// rows of grouped.pdf become numbered groups, and whole.pdf becomes single pages with
			// three-digit numbers.
			Assert.Equal(new[] { "grouped1.pdf", "grouped2.pdf", "whole001.pdf", "whole002.pdf" },
			             Directory.GetFiles(outFolder).Select(Path.GetFileName).OrderBy(n => n));
			Assert.Equal(2, Read(Path.Combine(outFolder, "grouped2.pdf")).PageCount);
		}

		[Fact]
		public void ProcessFiles_StopsAtARowWhoseEndIsBelowItsStart()
		{
			form.AddFiles(new[] { Pdf("a.pdf", 500), Pdf("b.pdf", 500, 500, 500) });
			// Row 1 now runs from page 3 back to page 2.
			grid.Rows[1].Cells[4].Value = 3;
			grid.Rows[1].Cells[5].Value = 2;
			var dest = PathOf("out.pdf");

			var messages = Answer(DialogResult.OK, () => Assert.False(form.ProcessFiles(dest)));

			Assert.Equal(new[] { string.Format(Strings2.strMergeError, 2) }, messages);
			// After the error box is answered, ProcessFiles reports false and writes no output
			// file.
			Assert.False(File.Exists(dest));
		}
	}
}
