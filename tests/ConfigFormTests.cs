/*
 * Drives the settings dialog as a user would. Each test opens a shown ConfigForm, fills its mode,
 * path and filename through Enter, and clicks OK or Cancel. It then reads a new Settings to see
 * what was stored. Message boxes raised by OK are answered through MessageBoxes.Answer, which also
 * returns their texts. Every test reads and writes the same saved settings, which is why the
 * assembly runs them one at a time.
 */
using System.IO;
using System.Windows.Forms;
using DaldaLia.Properties;
using DaldaLia.Resources;
using Xunit;
using static DaldaLia.Tests.MessageBoxes;

namespace DaldaLia.Tests
{
	public class ConfigFormTests : TestFiles
	{
		private static ConfigForm Open()
		{
			var form = new ConfigForm();
			// The form is shown so that Visible and the enabled state of its boxes reflect what
			// its own code set.
			form.Show();
			return form;
		}

		private static void Enter(ConfigForm form, bool fixedFolder, string path, string filename)
		{
			Find<RadioButton>(form, fixedFolder ? "radioButtonAlwaysSaveAs" : "radioButtonAskOnSave").Checked = true;
			Find<TextBox>(form, "textBoxPath").Text = path;
			Find<TextBox>(form, "textBoxFilename").Text = filename;
		}

		[Fact]
		public void FixedFolder_IsSavedWithPdfExtension_AndShownAgain_CancelSavesNothing()
		{
			var form = Open();
			Enter(form, true, Folder, "result");
			Find<Button>(form, "buttonOK").PerformClick();
			// OK with valid input closes the form; the reopened form shows the stored values, with
			// ".pdf" appended to the filename.
			Assert.False(form.Visible);

			form = Open();
			// the fixed-folder button is the one labelled "Use above path"
			Assert.Equal(Strings2.ConfigForm_radioButtonAskOnSave_Text, Find<RadioButton>(form, "radioButtonAlwaysSaveAs").Text);
			Assert.True(Find<RadioButton>(form, "radioButtonAlwaysSaveAs").Checked);
			Assert.True(Find<TextBox>(form, "textBoxPath").Enabled);
			Assert.Equal(Folder, Find<TextBox>(form, "textBoxPath").Text);
			Assert.Equal("result.pdf", Find<TextBox>(form, "textBoxFilename").Text);
			Enter(form, false, "", "other");
			Find<Button>(form, "buttonCancel").PerformClick();

			// A new Settings reads what was saved, so this checks that Cancel kept the earlier
			// OK's values instead of ask mode and "other".
			var settings = new Settings();
			Assert.False(settings.AskOnSave);
			Assert.Equal("result.pdf", settings.Filename);
		}

		[Fact]
		public void FixedFolder_RefusesMissingOrRelativePath_AndMissingFilename()
		{
			var before = new Settings().Filename;
			var form = Open();

			Enter(form, true, "", "");
			var missing = Answer(DialogResult.OK, () => Find<Button>(form, "buttonOK").PerformClick());
			Enter(form, true, "relative/dir", "result");
			var relative = Answer(DialogResult.OK, () => Find<Button>(form, "buttonOK").PerformClick());

			// Both missing fields are reported in a single box, their texts joined by a blank
			// line.
			Assert.Equal(new[] { Strings2.configFormNoPath + "\r\n\r\n" + Strings2.configFormNoFilename }, missing);
			Assert.Equal(new[] { Strings2.pathInvalid }, relative);
			Assert.True(form.Visible);
			Assert.Equal(before, new Settings().Filename);
			form.Close();
		}

		[Fact]
		public void MissingFolder_IsCreatedOnYes_SettingsSavedEitherWay()
		{
			var created = PathOf("created");
			var declined = PathOf("declined");

			var form = Open();
			Enter(form, true, created, "a.pdf");
			var question = Answer(DialogResult.Yes, () => Find<Button>(form, "buttonOK").PerformClick());
			form = Open();
			Enter(form, true, declined, "b.pdf");
			Answer(DialogResult.No, () => Find<Button>(form, "buttonOK").PerformClick());

			Assert.Equal(new[] { Strings2.directoryNotExisting }, question);
			Assert.True(Directory.Exists(created));
			Assert.False(Directory.Exists(declined));
			// Answering No leaves the folder uncreated but still stores the path.
			Assert.Equal(declined, new Settings().Path);
		}

		[Fact]
		public void AskMode_NeedsNoPath()
		{
			var form = Open();
			Enter(form, false, "", "");
			Find<Button>(form, "buttonOK").PerformClick();

			var settings = new Settings();
			Assert.True(settings.AskOnSave);
			// An empty filename is saved as ".pdf", and the reopened form keeps the path box
			// disabled in ask mode.
			Assert.Equal(".pdf", settings.Filename);
			Assert.False(Find<TextBox>(Open(), "textBoxPath").Enabled);
		}
	}
}
