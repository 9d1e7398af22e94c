/*
 * Keeps a grid of input rows and turns them into PDF output. AddFiles creates one row per file,
 * keeping the full path in the Tag of cell 1 and the page orientation in the Tag of cell 3. The
 * Merge button takes its destination from Settings or a save dialog and calls ProcessFiles.
 * ProcessFiles checks every page range, builds a MergingSource list in grid order, sizes the
 * progress bar, and passes the list to either SplitFiles or MergeFiles. Both report their work
 * through ShowProgress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaLia.Model;
using DaldaLia.Properties;
using DaldaLia.Resources;
using DaldaLia.Util;
using DataGridViewNumericUpDownElements;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DaldaLia
{
	/// <summary>
	/// Main window: the files and page ranges to process and the options of the run
	/// </summary>
	public partial class Form1 : Form
	{
		#region Properties

		/// <summary>
		/// ShowProgress has this shape: a status text and the number of steps to add to the
		/// progress bar.
		/// </summary>
		public delegate void ShowProgressDelegate(string text, int steps);

		/// <summary>
		/// The picture types that PDFMerger.MergePDFs places on a page of their own
		/// </summary>
		private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff", ".png" };

		/// <summary>
		/// The pictures of the list: a file's page in cell 0, a row's portrait or landscape page in cell 3
		/// </summary>
		private static readonly Image pageImage = new Bitmap(typeof(Form1), "Resources.page.png");
		/// <summary>
		/// Loaded once from embedded resources and shared by every row; SetOrientation chooses
		/// between these two.
		/// </summary>
		private static readonly Image portraitImage = new Bitmap(typeof(Form1), "Resources.portrait.png");
		private static readonly Image landscapeImage = new Bitmap(typeof(Form1), "Resources.landscape.png");

		/// <summary>
		/// Full path of the picture chosen in buttonOpenWatermarkPicture_Click; null until one is
		/// chosen, and used by MergeFiles only while the watermark box is checked.
		/// </summary>
		private string watermarkFile;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public Form1()
		{
			InitializeComponent();
			toolStrip1.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors());
			// Runs after InitializeComponent because the controls must exist before their texts
			// can be set.
			Translate();
		}

		/// <summary>
		/// Translate all labels and buttons
		/// </summary>
		void Translate()
		{
			toolStripButtonOpenFile.Text = Strings2.toolStripButtonOpenFile_Text;
			toolStripButtonMoveUp.Text = Strings2.toolStripButtonMoveUp_Text;
			toolStripButtonMoveDown.Text = Strings2.toolStripButtonMoveDown_Text;
			toolStripButtonDuplicateEntry.Text = Strings2.toolStripButtonDuplicateEntry_Text;
			toolStripButtonRemoveEntry.Text = Strings2.toolStripButtonRemoveEntry_Text;
			toolStripButtonMerge.Text = Strings2.toolStripButtonMerge_Text;
			toolStripButtonOptions.Text = Strings2.toolStripMenuItemOptions_Text;
			FilenameColumn.HeaderText = Strings2.FilenameColumn_HeaderText;
			StartPageUpDownColumn.HeaderText = Strings2.StartPageUpDownColumn_HeaderText;
			EndPageUpDownColumn.HeaderText = Strings2.EndPageUpDownColumn_HeaderText;
			radioButtonOneOnOne.Text = Strings2.radioButtonOneOnOne_Text;
			radioButtonTwoOnOne.Text = Strings2.radioButtonTwoOnOne_Text;
			radioButtonFourOnOne.Text = Strings2.radioButtonFourOnOne_Text;
			checkBoxSplitFiles.Text = Strings2.checkBoxSplitFiles_Text;
			checkBoxActivateFooter.Text = Strings2.checkBoxActivateFooter_Text;
			buttonSelectFont.Text = Strings2.buttonSelectFont_Text;
			checkBoxInsertWatermarkImage.Text = Strings2.checkBoxInsertWatermarkImage_Text;
			buttonOpenWatermarkPicture.Text = Strings2.buttonOpenWatermarkPicture_Text;
			labelInsertWatermarkImageFilenameLabel.Text = Strings2.labelInsertWatermarkImageFilenameLabel_Text;
		}

		#endregion

		#region Rows

		/// <summary>
		/// Adds a row for each file: a PDF with all its pages, a picture as one portrait page.
		/// Returns the files that are no valid PDF and were not added.
		/// </summary>
		public List<string> AddFiles(IEnumerable<string> filenames)
		{
			var refused = new List<string>();
			foreach (var filename in filenames)
			{
				// Lowercasing lets ".JPG" match; any other extension is treated as a PDF.
				var isImage = imageExtensions.Contains(Path.GetExtension(filename).ToLowerInvariant());
				// A picture is never opened here and always counts as one page; a result of -1
				// marks a refused file.
				var pageCount = isImage ? 1 : PDFMerger.GetPageCount(filename);
				if (pageCount == -1)
				{
					refused.Add(filename);
					continue;
				}
				DataGridViewRow row = null;
				// row starts null and is used right after this call, so InitRow must assign it
				// through the ref.
				ImprovedDataGridView.InitRow(ref row);
				row.Height = dataGridView1.DefaultRowHeight;
				row.Cells[0].Value = pageImage;
				row.Cells[1].Value = Path.GetFileNameWithoutExtension(filename);
				// The cell shows only the name, while the Tag keeps the full path that
				// ProcessFiles reads back.
				row.Cells[1].Tag = filename;
				row.Cells[2].Value = pageCount.ToString();
				SetOrientation(row.Cells[3], isImage ? PageOrientation.Portrait : PDFMerger.GetPageOrientation(filename));
				// Both spinner cells are bounded to the file's pages; for a 12-page PDF each
				// accepts 1 to 12.
				foreach (var cell in row.Cells.OfType<DataGridViewNumericUpDownCell>())
				{
					cell.Minimum = 1;
					cell.Maximum = pageCount;
				}
				// A new row selects the whole file, from page 1 to the last page.
				row.Cells[4].Value = 1;
				row.Cells[5].Value = pageCount;
				dataGridView1.Rows.Add(row);
			}
			return refused;
		}

		private static void SetOrientation(DataGridViewCell cell, PageOrientation orientation)
		{
			// The Tag holds the orientation itself; the image and tooltip only display it, and
			// dataGridView1_CellClick reads the Tag back.
			cell.Tag = orientation;
			cell.Value = orientation == PageOrientation.Portrait ? portraitImage : landscapeImage;
			cell.ToolTipText = string.Format(Strings2.orientationCellToolTip,
			                                 orientation == PageOrientation.Portrait ? Strings2.portrait : Strings2.landscape);
		}

		#endregion

		#region Processing

		/// <summary>
		/// Merges, imposes or splits the rows into destination (a split goes to its folder) and
		/// shows the result when the settings ask for it. False when a row or the processing failed.
		/// </summary>
		public bool ProcessFiles(string destination)
		{
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				// Equal values (a single page) pass. Start 5 with end 3 stops the whole run before
				// anything is written, and the message gives the 1-based row number.
				if (Convert.ToInt32(row.Cells[5].Value) < Convert.ToInt32(row.Cells[4].Value))
				{
					MessageBox.Show(string.Format(Strings2.strMergeError, row.Index + 1), Strings2.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			var settings = new Settings();
			// Rows become sources in grid order, so reordering rows reorders the output.
			var sources = dataGridView1.Rows.Cast<DataGridViewRow>().Select(row => new MergingSource
				{
					Filename = (string)row.Cells[1].Tag,
					PageOrientation = (PageOrientation)row.Cells[3].Tag,
					StartPage = Convert.ToInt32(row.Cells[4].Value),
					EndPage = Convert.ToInt32(row.Cells[5].Value)
				}).ToList();
			toolStripProgressBar1.Value = 0;
			// Counts the selected pages, doubled when imposing because MergeFiles then makes two
			// passes that report through ShowProgress. For example, rows 1–10 and 3–4 give 12, or
			// 24 for two on one. Splitting wins over the radio buttons.
			toolStripProgressBar1.Maximum = sources.Sum(s => s.EndPage - s.StartPage + 1) * (radioButtonOneOnOne.Checked || checkBoxSplitFiles.Checked ? 1 : 2);
			try
			{
				// A split uses only the folder of destination; the chosen file name itself is
				// ignored.
				var result = checkBoxSplitFiles.Checked
					? SplitFiles(sources, Path.GetDirectoryName(destination))
					: MergeFiles(sources, destination, settings);
				// Mono opens no document by itself; xdg-open hands it to the desktop's viewer.
				if (settings.ShowPDFAfterSave)
					Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
						? new ProcessStartInfo("xdg-open", "\"" + result + "\"")
						: new ProcessStartInfo(result));
				// True even when no viewer is started.
				return true;
			}
			catch (Exception ex)
			{
				// Any exception from merging, splitting or starting the viewer ends here.
				MessageBox.Show(Strings2.strProcessingError + ": " + ex.Message, Strings2.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
		}

		/// <summary>
		/// 1 on 1 merges straight into destination; 2 on 1 and 4 on 1 merge into a temporary
		/// file first and impose its pages onto the sheets of destination, and its bookmarks
		/// onto the sheets that their pages land on.
		/// </summary>
		private string MergeFiles(List<MergingSource> sources, string destination, Settings settings)
		{
			// null when the box is unchecked, even if a picture was chosen earlier.
			var watermark = checkBoxInsertWatermarkImage.Checked ? watermarkFile : null;
			var footer = checkBoxActivateFooter.Checked;
			if (radioButtonOneOnOne.Checked)
				PDFMerger.MergePDFs(sources, destination, footer, settings.addBookmarks, fontDialog1.Font, settings.JpgQuality, ShowProgress, watermark);
			else
			{
				var tempFile = Path.GetTempFileName();
				// The temporary merge gets no footer, so the footer is drawn only on the imposed
				// sheets.
				PDFMerger.MergePDFs(sources, tempFile, false, settings.addBookmarks, fontDialog1.Font, settings.JpgQuality, ShowProgress, watermark);
				var bookmarks = new Bookmarks();
				if (settings.addBookmarks)
				{
					// Each outline's page is turned into a 1-based page number. A page not found
					// gives IndexOf -1, stored as 0, and the sheet loop below, starting at 1,
					// never reads page 0.
					var merged = CompatiblePdfReader.Open(tempFile, PdfDocumentOpenMode.Import);
					var pages = merged.Pages.Cast<PdfPage>().ToList();
					foreach (var outline in merged.Outlines)
						bookmarks.Add(pages.IndexOf(outline.DestinationPage) + 1, outline.Title);
				}
				// After this call the loop below reads bookmarks by sheet number, so the map
				// passed by ref is expected to hold sheet numbers on return.
				if (radioButtonTwoOnOne.Checked)
					PDFMerger.TwoOnOne(tempFile, destination, footer, fontDialog1.Font, ShowProgress, ref bookmarks);
				else
					PDFMerger.NMOnOne(2, 2, tempFile, destination, footer, fontDialog1.Font, ShowProgress, ref bookmarks);
				File.Delete(tempFile);
				if (settings.addBookmarks)
				{
					// The imposed file is reopened to add the outlines and saved over the same
					// path.
					var sheets = CompatiblePdfReader.Open(destination, PdfDocumentOpenMode.Modify);
					for (var sheet = 1; sheet <= sheets.PageCount; sheet++)
						foreach (var title in bookmarks.GetBookmarks(sheet))
							sheets.Outlines.Add(title, sheets.Pages[sheet - 1]);
					sheets.Save(destination);
				}
			}
			toolStripStatusLabel1.Text = Strings2.fileSuccessfullyStored;
			return destination;
		}

		/// <summary>
		/// Splits each PDF into folder: one file a page when it stands in one row with all its
		/// pages, else one file for each of its rows.
		/// </summary>
		private string SplitFiles(List<MergingSource> sources, string folder)
		{
			// Pictures are skipped when splitting; only files ending in .pdf, in any case, are
			// split.
			var pdfSources = sources.Where(s => Path.GetExtension(s.Filename).Equals(".pdf", StringComparison.InvariantCultureIgnoreCase));
			// Grouping by path sends all rows of one PDF to a single split call, in the order the
			// files first appear.
			foreach (var file in pdfSources.GroupBy(s => s.Filename))
			{
				var rows = file.ToList();
				var basename = Path.GetFileNameWithoutExtension(file.Key);
				// A single row covering pages 1 to the page count gives one file per page.
				// Otherwise each row becomes a list of page numbers; for example, rows 1–3 and 7–7
				// give [[1,2,3],[7]].
				var files = rows.Count == 1 && rows[0].StartPage == 1 && rows[0].EndPage == PDFMerger.GetPageCount(file.Key)
					? PDFMerger.SplitPDF(file.Key, folder, basename, ShowProgress)
					: PDFMerger.SplitPDF(file.Key, folder, basename,
					                     rows.Select(r => Enumerable.Range(r.StartPage, r.EndPage - r.StartPage + 1).ToList()).ToList(), ShowProgress);
				// Each file overwrites this text, so the message of the last file stays.
				toolStripStatusLabel1.Text = string.Format(Strings2.splitPDFSuccessMessage, file.Key, files.Count, folder);
			}
			return folder;
		}

		private void ShowProgress(string text, int steps)
		{
			toolStripStatusLabel1.Text = text;
			toolStripProgressBar1.Increment(steps);
			// The work runs on the UI thread inside a click handler, so the strip is repainted
			// here or it would not update until the end.
			statusStrip1.Refresh();
		}

		#endregion

		#region Events

		private void toolStripButtonOpenFile_Click(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog())
			{
				dialog.Multiselect = true;
				dialog.Filter = Strings2.pdfFiles + "|*.pdf|" + Strings2.imageFiles + "|*.jpg;*.jpeg;*.bmp;*.gif;*.tif;*.tiff;*.png";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// Valid files are already added; each refused one then gets its own warning.
					foreach (var filename in AddFiles(dialog.FileNames))
						MessageBox.Show(Strings2.noValidFile + "\r\n" + filename, Strings2.error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
		{
			dataGridView1.MoveUp();
		}

		private void toolStripButtonMoveDown_Click(object sender, EventArgs e)
		{
			dataGridView1.MoveDown();
		}

		private void toolStripButtonDuplicateEntry_Click(object sender, EventArgs e)
		{
			// Only the first selected row is duplicated.
			if (dataGridView1.SelectedRows.Count > 0)
				dataGridView1.DuplicateRow(dataGridView1.SelectedRows[0]);
		}

		private void toolStripButtonRemoveEntry_Click(object sender, EventArgs e)
		{
			// The selection is copied first because removing rows changes SelectedRows during the
			// loop.
			foreach (var row in dataGridView1.SelectedRows.Cast<DataGridViewRow>().ToList())
				dataGridView1.Rows.Remove(row);
		}

		private void toolStripButtonMerge_Click(object sender, EventArgs e)
		{
			var settings = new Settings();
			// With the default empty Path this is just the file name, a relative path.
			var destination = Path.Combine(settings.Path, settings.Filename);
			if (settings.AskOnSave)
			{
				using (var dialog = new SaveFileDialog())
				{
					dialog.Filter = Strings2.pdfFiles + "|*.pdf";
					dialog.FileName = settings.Filename;
					// Cancelling the dialog aborts the run without processing anything.
					if (dialog.ShowDialog(this) != DialogResult.OK)
						return;
					destination = dialog.FileName;
				}
			}
			ProcessFiles(destination);
		}

		private void toolStripButtonOptions_Click(object sender, EventArgs e)
		{
			using (var configForm = new ConfigForm())
				configForm.ShowDialog(this);
		}

		/// <summary>
		/// A click on the orientation cell toggles the page orientation of the row
		/// </summary>
		private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex -1 is the header row, which has no orientation to toggle.
			if (e.RowIndex >= 0 && e.ColumnIndex == OrientationColumn.Index)
			{
				var cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
				SetOrientation(cell, (PageOrientation)cell.Tag == PageOrientation.Portrait ? PageOrientation.Landscape : PageOrientation.Portrait);
			}
		}

		private void buttonSelectFont_Click(object sender, EventArgs e)
		{
			// The dialog result is ignored; MergeFiles reads fontDialog1.Font whenever it runs.
			fontDialog1.ShowDialog(this);
		}

		private void buttonOpenWatermarkPicture_Click(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog())
			{
				// Offers fewer picture types than the file list accepts.
				dialog.Filter = Strings2.imageFiles + "|*.jpg;*.jpeg;*.png;*.bmp";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// The path stays until another picture is chosen; unchecking the box does not
					// clear it.
					watermarkFile = dialog.FileName;
					labelInsertWatermarkImageFilenameLabel.Text = Path.GetFileName(watermarkFile);
				}
			}
		}

		#endregion
	}
}
