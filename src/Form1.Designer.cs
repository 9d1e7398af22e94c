namespace DaldaLia
{
	partial class Form1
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
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonOpenFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDuplicateEntry = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRemoveEntry = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMerge = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonOptions = new System.Windows.Forms.ToolStripButton();
			this.dataGridView1 = new DaldaLia.ImprovedDataGridView();
			this.ImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.FilenameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PageCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OrientationColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.StartPageUpDownColumn = new System.Windows.Forms.DataGridViewColumn(new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownCell());
			this.EndPageUpDownColumn = new System.Windows.Forms.DataGridViewColumn(new DataGridViewNumericUpDownElements.DataGridViewNumericUpDownCell());
			this.radioButtonOneOnOne = new System.Windows.Forms.RadioButton();
			this.radioButtonTwoOnOne = new System.Windows.Forms.RadioButton();
			this.radioButtonFourOnOne = new System.Windows.Forms.RadioButton();
			this.checkBoxSplitFiles = new System.Windows.Forms.CheckBox();
			this.checkBoxActivateFooter = new System.Windows.Forms.CheckBox();
			this.buttonSelectFont = new System.Windows.Forms.Button();
			this.checkBoxInsertWatermarkImage = new System.Windows.Forms.CheckBox();
			this.buttonOpenWatermarkPicture = new System.Windows.Forms.Button();
			this.labelInsertWatermarkImageFilenameLabel = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonOpenFile,
			this.toolStripButtonMoveUp,
			this.toolStripButtonMoveDown,
			this.toolStripButtonDuplicateEntry,
			this.toolStripButtonRemoveEntry,
			this.toolStripButtonMerge,
			this.toolStripButtonOptions});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(784, 25);
			this.toolStrip1.TabIndex = 0;
			// 
			// toolStripButtonOpenFile
			// 
			this.toolStripButtonOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonOpenFile.Name = "toolStripButtonOpenFile";
			this.toolStripButtonOpenFile.Click += new System.EventHandler(this.toolStripButtonOpenFile_Click);
			// 
			// toolStripButtonMoveUp
			// 
			this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
			this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
			// 
			// toolStripButtonMoveDown
			// 
			this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
			this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
			// 
			// toolStripButtonDuplicateEntry
			// 
			this.toolStripButtonDuplicateEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonDuplicateEntry.Name = "toolStripButtonDuplicateEntry";
			this.toolStripButtonDuplicateEntry.Click += new System.EventHandler(this.toolStripButtonDuplicateEntry_Click);
			// 
			// toolStripButtonRemoveEntry
			// 
			this.toolStripButtonRemoveEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRemoveEntry.Name = "toolStripButtonRemoveEntry";
			this.toolStripButtonRemoveEntry.Click += new System.EventHandler(this.toolStripButtonRemoveEntry_Click);
			// 
			// toolStripButtonMerge
			// 
			this.toolStripButtonMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonMerge.Name = "toolStripButtonMerge";
			this.toolStripButtonMerge.Click += new System.EventHandler(this.toolStripButtonMerge_Click);
			// 
			// toolStripButtonOptions
			// 
			this.toolStripButtonOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonOptions.Name = "toolStripButtonOptions";
			this.toolStripButtonOptions.Click += new System.EventHandler(this.toolStripButtonOptions_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ImageColumn,
			this.FilenameColumn,
			this.PageCountColumn,
			this.OrientationColumn,
			this.StartPageUpDownColumn,
			this.EndPageUpDownColumn});
			this.dataGridView1.DefaultRowHeight = 22;
			this.dataGridView1.Location = new System.Drawing.Point(12, 28);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(760, 300);
			this.dataGridView1.TabIndex = 1;
			this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
			// 
			// ImageColumn
			// 
			this.ImageColumn.DefaultCellStyle.NullValue = null;
			this.ImageColumn.HeaderText = "";
			this.ImageColumn.Name = "ImageColumn";
			this.ImageColumn.Width = 40;
			// 
			// FilenameColumn
			// 
			this.FilenameColumn.Name = "FilenameColumn";
			this.FilenameColumn.ReadOnly = true;
			this.FilenameColumn.Width = 330;
			// 
			// PageCountColumn
			// 
			this.PageCountColumn.HeaderText = "Pages";
			this.PageCountColumn.Name = "PageCountColumn";
			this.PageCountColumn.ReadOnly = true;
			this.PageCountColumn.Width = 60;
			// 
			// OrientationColumn
			// 
			this.OrientationColumn.DefaultCellStyle.NullValue = null;
			this.OrientationColumn.HeaderText = "Orientation";
			this.OrientationColumn.Name = "OrientationColumn";
			this.OrientationColumn.Width = 60;
			// 
			// StartPageUpDownColumn
			// 
			this.StartPageUpDownColumn.Name = "StartPageUpDownColumn";
			this.StartPageUpDownColumn.Width = 120;
			// 
			// EndPageUpDownColumn
			// 
			this.EndPageUpDownColumn.Name = "EndPageUpDownColumn";
			this.EndPageUpDownColumn.Width = 120;
			// 
			// radioButtonOneOnOne
			// 
			this.radioButtonOneOnOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioButtonOneOnOne.Checked = true;
			this.radioButtonOneOnOne.Location = new System.Drawing.Point(12, 338);
			this.radioButtonOneOnOne.Name = "radioButtonOneOnOne";
			this.radioButtonOneOnOne.Size = new System.Drawing.Size(80, 24);
			this.radioButtonOneOnOne.TabIndex = 2;
			this.radioButtonOneOnOne.TabStop = true;
			// 
			// radioButtonTwoOnOne
			// 
			this.radioButtonTwoOnOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioButtonTwoOnOne.Location = new System.Drawing.Point(98, 338);
			this.radioButtonTwoOnOne.Name = "radioButtonTwoOnOne";
			this.radioButtonTwoOnOne.Size = new System.Drawing.Size(80, 24);
			this.radioButtonTwoOnOne.TabIndex = 3;
			// 
			// radioButtonFourOnOne
			// 
			this.radioButtonFourOnOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioButtonFourOnOne.Location = new System.Drawing.Point(184, 338);
			this.radioButtonFourOnOne.Name = "radioButtonFourOnOne";
			this.radioButtonFourOnOne.Size = new System.Drawing.Size(80, 24);
			this.radioButtonFourOnOne.TabIndex = 4;
			// 
			// checkBoxSplitFiles
			// 
			this.checkBoxSplitFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxSplitFiles.Location = new System.Drawing.Point(290, 338);
			this.checkBoxSplitFiles.Name = "checkBoxSplitFiles";
			this.checkBoxSplitFiles.Size = new System.Drawing.Size(150, 24);
			this.checkBoxSplitFiles.TabIndex = 5;
			// 
			// checkBoxActivateFooter
			// 
			this.checkBoxActivateFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxActivateFooter.Location = new System.Drawing.Point(12, 368);
			this.checkBoxActivateFooter.Name = "checkBoxActivateFooter";
			this.checkBoxActivateFooter.Size = new System.Drawing.Size(180, 24);
			this.checkBoxActivateFooter.TabIndex = 6;
			// 
			// buttonSelectFont
			// 
			this.buttonSelectFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSelectFont.Location = new System.Drawing.Point(198, 366);
			this.buttonSelectFont.Name = "buttonSelectFont";
			this.buttonSelectFont.Size = new System.Drawing.Size(140, 25);
			this.buttonSelectFont.TabIndex = 7;
			this.buttonSelectFont.UseVisualStyleBackColor = true;
			this.buttonSelectFont.Click += new System.EventHandler(this.buttonSelectFont_Click);
			// 
			// checkBoxInsertWatermarkImage
			// 
			this.checkBoxInsertWatermarkImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxInsertWatermarkImage.Location = new System.Drawing.Point(12, 398);
			this.checkBoxInsertWatermarkImage.Name = "checkBoxInsertWatermarkImage";
			this.checkBoxInsertWatermarkImage.Size = new System.Drawing.Size(180, 24);
			this.checkBoxInsertWatermarkImage.TabIndex = 8;
			// 
			// buttonOpenWatermarkPicture
			// 
			this.buttonOpenWatermarkPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOpenWatermarkPicture.Location = new System.Drawing.Point(198, 396);
			this.buttonOpenWatermarkPicture.Name = "buttonOpenWatermarkPicture";
			this.buttonOpenWatermarkPicture.Size = new System.Drawing.Size(140, 25);
			this.buttonOpenWatermarkPicture.TabIndex = 9;
			this.buttonOpenWatermarkPicture.UseVisualStyleBackColor = true;
			this.buttonOpenWatermarkPicture.Click += new System.EventHandler(this.buttonOpenWatermarkPicture_Click);
			// 
			// labelInsertWatermarkImageFilenameLabel
			// 
			this.labelInsertWatermarkImageFilenameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelInsertWatermarkImageFilenameLabel.Location = new System.Drawing.Point(344, 401);
			this.labelInsertWatermarkImageFilenameLabel.Name = "labelInsertWatermarkImageFilenameLabel";
			this.labelInsertWatermarkImageFilenameLabel.Size = new System.Drawing.Size(300, 20);
			this.labelInsertWatermarkImageFilenameLabel.TabIndex = 10;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripProgressBar1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 439);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(784, 22);
			this.statusStrip1.TabIndex = 11;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Spring = true;
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
			// 
			// Form1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 461);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.radioButtonOneOnOne);
			this.Controls.Add(this.radioButtonTwoOnOne);
			this.Controls.Add(this.radioButtonFourOnOne);
			this.Controls.Add(this.checkBoxSplitFiles);
			this.Controls.Add(this.checkBoxActivateFooter);
			this.Controls.Add(this.buttonSelectFont);
			this.Controls.Add(this.checkBoxInsertWatermarkImage);
			this.Controls.Add(this.buttonOpenWatermarkPicture);
			this.Controls.Add(this.labelInsertWatermarkImageFilenameLabel);
			this.Controls.Add(this.statusStrip1);
			this.Name = "Form1";
			this.Text = "DaldaLia";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonOpenFile;
		private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
		private System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
		private System.Windows.Forms.ToolStripButton toolStripButtonDuplicateEntry;
		private System.Windows.Forms.ToolStripButton toolStripButtonRemoveEntry;
		private System.Windows.Forms.ToolStripButton toolStripButtonMerge;
		private System.Windows.Forms.ToolStripButton toolStripButtonOptions;
		private ImprovedDataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewImageColumn ImageColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn FilenameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn PageCountColumn;
		private System.Windows.Forms.DataGridViewImageColumn OrientationColumn;
		private System.Windows.Forms.DataGridViewColumn StartPageUpDownColumn;
		private System.Windows.Forms.DataGridViewColumn EndPageUpDownColumn;
		private System.Windows.Forms.RadioButton radioButtonOneOnOne;
		private System.Windows.Forms.RadioButton radioButtonTwoOnOne;
		private System.Windows.Forms.RadioButton radioButtonFourOnOne;
		private System.Windows.Forms.CheckBox checkBoxSplitFiles;
		private System.Windows.Forms.CheckBox checkBoxActivateFooter;
		private System.Windows.Forms.Button buttonSelectFont;
		private System.Windows.Forms.CheckBox checkBoxInsertWatermarkImage;
		private System.Windows.Forms.Button buttonOpenWatermarkPicture;
		private System.Windows.Forms.Label labelInsertWatermarkImageFilenameLabel;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.FontDialog fontDialog1;
	}
}
