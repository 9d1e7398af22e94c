namespace DaldaLia
{
	partial class ConfigForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.checkBoxAddBookmarks = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxFilename = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonSelectExportPath = new System.Windows.Forms.Button();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.radioButtonAlwaysSaveAs = new System.Windows.Forms.RadioButton();
			this.radioButtonAskOnSave = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxShowPDF = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.checkBoxSearchForUpdates = new System.Windows.Forms.CheckBox();
			this.tabPage3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.checkBoxAddBookmarks);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// checkBoxAddBookmarks
			// 
			resources.ApplyResources(this.checkBoxAddBookmarks, "checkBoxAddBookmarks");
			this.checkBoxAddBookmarks.Name = "checkBoxAddBookmarks";
			this.checkBoxAddBookmarks.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.White;
			this.tabPage2.Controls.Add(this.numericUpDown1);
			this.tabPage2.Controls.Add(this.label2);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			// 
			// numericUpDown1
			// 
			resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.White;
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.textBoxFilename);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.buttonSelectExportPath);
			this.groupBox1.Controls.Add(this.textBoxPath);
			this.groupBox1.Controls.Add(this.radioButtonAlwaysSaveAs);
			this.groupBox1.Controls.Add(this.radioButtonAskOnSave);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// textBoxFilename
			// 
			resources.ApplyResources(this.textBoxFilename, "textBoxFilename");
			this.textBoxFilename.Name = "textBoxFilename";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonSelectExportPath
			// 
			resources.ApplyResources(this.buttonSelectExportPath, "buttonSelectExportPath");
			this.buttonSelectExportPath.Name = "buttonSelectExportPath";
			this.buttonSelectExportPath.UseVisualStyleBackColor = true;
			this.buttonSelectExportPath.Click += new System.EventHandler(this.buttonSelectExportPath_Click);
			// 
			// textBoxPath
			// 
			resources.ApplyResources(this.textBoxPath, "textBoxPath");
			this.textBoxPath.Name = "textBoxPath";
			// 
			// radioButtonAlwaysSaveAs
			// 
			resources.ApplyResources(this.radioButtonAlwaysSaveAs, "radioButtonAlwaysSaveAs");
			this.radioButtonAlwaysSaveAs.Name = "radioButtonAlwaysSaveAs";
			this.radioButtonAlwaysSaveAs.TabStop = true;
			this.radioButtonAlwaysSaveAs.UseVisualStyleBackColor = true;
			this.radioButtonAlwaysSaveAs.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButtonAskOnSave
			// 
			resources.ApplyResources(this.radioButtonAskOnSave, "radioButtonAskOnSave");
			this.radioButtonAskOnSave.Name = "radioButtonAskOnSave";
			this.radioButtonAskOnSave.TabStop = true;
			this.radioButtonAskOnSave.UseVisualStyleBackColor = true;
			this.radioButtonAskOnSave.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.checkBoxSearchForUpdates);
			this.groupBox2.Controls.Add(this.checkBoxShowPDF);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// checkBoxShowPDF
			// 
			resources.ApplyResources(this.checkBoxShowPDF, "checkBoxShowPDF");
			this.checkBoxShowPDF.Checked = true;
			this.checkBoxShowPDF.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowPDF.Name = "checkBoxShowPDF";
			this.checkBoxShowPDF.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// checkBoxSearchForUpdates
			// 
			resources.ApplyResources(this.checkBoxSearchForUpdates, "checkBoxSearchForUpdates");
			this.checkBoxSearchForUpdates.Checked = true;
			this.checkBoxSearchForUpdates.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSearchForUpdates.Name = "checkBoxSearchForUpdates";
			this.checkBoxSearchForUpdates.UseVisualStyleBackColor = true;
			// 
			// ConfigForm
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigForm";
			this.Load += new System.EventHandler(this.ConfigForm_Load);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.CheckBox checkBoxAddBookmarks;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxFilename;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonSelectExportPath;
		private System.Windows.Forms.TextBox textBoxPath;
		private System.Windows.Forms.RadioButton radioButtonAlwaysSaveAs;
		private System.Windows.Forms.RadioButton radioButtonAskOnSave;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkBoxShowPDF;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.CheckBox checkBoxSearchForUpdates;
	}
}
