/*
 * Shows the export settings dialog. On load it fills the controls from a new Settings instance. On
 * OK it validates the entries, offers to create a missing export directory, writes the control
 * values back to Settings, saves and closes. StandardFilename and AskOnSave read the live
 * controls, so callers get what was entered rather than what was stored.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DaldaLia.Properties;
using DaldaLia.Resources;

namespace DaldaLia
{
	/// <summary>
	/// Configuration Form
	/// </summary>
	public partial class ConfigForm : Form
	{
		#region Properties

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ConfigForm()
		{
			InitializeComponent();

            // Removes the third tab, which holds checkBoxAddBookmarks, from view. The checkbox
            // still exists, so LoadConfig and SaveConfig keep reading and writing its value; the
            // Count guard keeps RemoveAt from throwing when fewer than three tabs exist.
            if (tabControl1.TabPages.Count > 2)
                tabControl1.TabPages.RemoveAt(2);

            // Translate the labels and buttons
            Translate();
		}

         /// <summary>
        /// Translate all labels and buttons
        /// </summary>
        void Translate()
        {
            // These strings replace the texts applied from resources, so Translate must run after
            // InitializeComponent has created the controls.
            Text = Strings2.ConfigForm_Text;
            buttonCancel.Text = Strings2.ConfigForm_buttonCancel_Text;
            buttonOK.Text = Strings2.ConfigForm_buttonOK_Text;
            buttonSelectExportPath.Text = Strings2.ConfigForm_buttonSelectExportPath_Text;
            checkBoxShowPDF.Text = Strings2.ConfigForm_checkBoxShowPDF_Text;
            groupBox1.Text = Strings2.ConfigForm_groupBox1_Text;
            groupBox2.Text = Strings2.ConfigForm_groupBox2_Text;
            label1.Text = Strings2.ConfigForm_label1_Text;
            label2.Text = Strings2.ConfigForm_label2_Text;
            radioButtonAlwaysSaveAs.Text = Strings2.ConfigForm_radioButtonAskOnSave_Text;
            radioButtonAskOnSave.Text = Strings2.ConfigForm_radioButtonAlwaysSaveAs_Text;
            tabPage1.Text = Strings2.ConfigForm_tabPage1_Text;
            tabPage2.Text = Strings2.ConfigForm_tabPage2_Text;
            tabPage3.Text = Strings2.ConfigForm_tabPage3_Text;
            checkBoxAddBookmarks.Text = Strings2.ConfigForm_checkBoxAddBookmarks_Text;
            checkBoxSearchForUpdates.Text = Strings2.ConfigForm_checkBoxSearchForUpdates_Text;
        }

		/// <summary>
		/// Standard Filename
		/// </summary>
		public string StandardFilename
		{
			// Combines the text boxes as typed, so C:\out and scan.pdf give C:\out\scan.pdf.
			// Unlike SaveConfig it never appends .pdf, and Path.Combine returns the file name
			// alone if that name is itself rooted.
			get { return Path.Combine(textBoxPath.Text, textBoxFilename.Text); }
		}

		/// <summary>
		/// Ask on Save enabled?
		/// </summary>
		public bool AskOnSave
		{
			get { return radioButtonAskOnSave.Checked; }
		}

		#endregion

		#region Events

		/// <summary>
		/// Load Configuration Form
		/// </summary>
		private void ConfigForm_Load(object sender, EventArgs e)
		{
			LoadConfig();
		}

		/// <summary>
		/// Load all values from configuration
		/// </summary>
		private void LoadConfig()
		{
			Settings settings = new Settings();
			// Setting both radio buttons fires radioButton1_CheckedChanged, which leaves the path,
			// file name and browse controls enabled only when radioButtonAlwaysSaveAs ends up
			// checked.
			radioButtonAskOnSave.Checked = settings.AskOnSave;
			radioButtonAlwaysSaveAs.Checked = !settings.AskOnSave;
			textBoxFilename.Text = settings.Filename;
			textBoxPath.Text = settings.Path;
			checkBoxShowPDF.Checked = settings.ShowPDFAfterSave;
			// The stored quality must lie within the control's Minimum and Maximum, otherwise
			// NumericUpDown rejects the value with an exception.
			numericUpDown1.Value = settings.JpgQuality;
			checkBoxAddBookmarks.Checked = settings.addBookmarks;
			checkBoxSearchForUpdates.Checked = settings.CheckForUpdates;
		}

		/// <summary>
		/// Radio Button changed
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			buttonSelectExportPath.Enabled = textBoxPath.Enabled = textBoxFilename.Enabled = radioButtonAlwaysSaveAs.Checked;
		}

		/// <summary>
        /// Select Path
		/// </summary>
		private void buttonSelectExportPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fb = new FolderBrowserDialog();
			DialogResult fbResult = fb.ShowDialog();

			if (fbResult == DialogResult.OK)
				textBoxPath.Text = fb.SelectedPath;
			fb.Dispose();
		}

		/// <summary>
        /// OK
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
            // An invalid entry shows its warning inside ValidateEntries and leaves the dialog
            // open.
            if (!this.ValidateEntries()) return;

            if (radioButtonAlwaysSaveAs.Checked && !Directory.Exists(textBoxPath.Text))
            {
                var message = string.Format(Strings2.directoryNotExisting, textBoxPath.Text);
                var dialogResult = MessageBox.Show(message, Strings2.question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Answering No still saves and closes, so the stored path can name a directory
                // that does not exist.
                if (dialogResult == DialogResult.Yes)
                    Directory.CreateDirectory(textBoxPath.Text);
            }
            SaveConfig();

            Close();
		}

        /// <summary>
        /// Validates the form entries.
        /// </summary>
        private bool ValidateEntries()
        {
            // All checks apply only in always-save-as mode, and ask-on-save accepts an empty path
            // and file name. Messages are collected so that a path problem and a missing file name
            // are reported together in one box.
            bool result = true;
            StringBuilder errorMessage = new StringBuilder();

            // Validate the entries.
            if (radioButtonAlwaysSaveAs.Checked && string.IsNullOrEmpty(textBoxPath.Text))
            {
                errorMessage.Append(Strings2.configFormNoPath);
                result = false;
            }
            else
            {
                // GetPathRoot returns an empty string for a relative path. For example, C:\out has
                // the root C:\ and passes, while out has no root and fails.
                if (radioButtonAlwaysSaveAs.Checked && string.IsNullOrEmpty(System.IO.Path.GetPathRoot(this.textBoxPath.Text)))
                {
                    errorMessage.Append(Strings2.pathInvalid);
                    result = false;
                }
            }
            if (radioButtonAlwaysSaveAs.Checked && string.IsNullOrEmpty(textBoxFilename.Text))
            {
                // The blank-line separator goes in only when a path message already precedes this
                // one.
                if (!string.IsNullOrEmpty(errorMessage.ToString()))
                {
                    errorMessage.Append("\r\n\r\n");
                }
                errorMessage.Append(Strings2.configFormNoFilename);
                result = false;
            }

            if (!result)
            {
                MessageBox.Show(errorMessage.ToString(), Strings2.information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return result;
        }

		/// <summary>
        /// Save configuration
		/// </summary>
		private void SaveConfig()
		{
			Settings settings = new Settings
									{
                                        AskOnSave = radioButtonAskOnSave.Checked,
                                        Path = textBoxPath.Text
									};

			// Check filename for correct file extension
			string filename = textBoxFilename.Text;
			// Appends .pdf unless the extension already matches, ignoring case. So scan becomes
			// scan.pdf, scan.PDF stays as it is, scan.txt becomes scan.txt.pdf, and an empty name
			// becomes .pdf.
			if (String.IsNullOrEmpty(filename)
				|| !Path.GetExtension(filename).Equals(".pdf", StringComparison.CurrentCultureIgnoreCase))
				filename += ".pdf";

			settings.Filename = filename;
			settings.ShowPDFAfterSave = checkBoxShowPDF.Checked;
			// The explicit decimal-to-byte conversion drops any fraction and throws when the value
			// lies outside 0 to 255.
			settings.JpgQuality = (byte)numericUpDown1.Value;
            settings.addBookmarks = checkBoxAddBookmarks.Checked;
            settings.CheckForUpdates = checkBoxSearchForUpdates.Checked;
			settings.Save();
		}

		/// <summary>
        /// Cancel
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

	}
}
