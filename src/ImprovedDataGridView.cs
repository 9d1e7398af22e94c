/*
 * Extends DataGridView with row operations for a fixed six-cell layout: an image, two text cells,
 * a rotation image and two numeric up-down cells. Rows are reordered by copying cell contents
 * between existing rows, not by moving row objects. SwapRows builds a detached scratch row with
 * InitRow, fills it with the static SetRow, then uses the instance overloads. MoveUp and MoveDown
 * swap the selected row with a neighbour, and DuplicateRow appends a copy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataGridViewNumericUpDownElements;

namespace DaldaLia
{
    class ImprovedDataGridView : DataGridView
    {
        /// <summary>
        /// Height given to rows created by DuplicateRow; it stays 0 until DefaultRowHeight is set.
        /// </summary>
        int defaultRowHeight;
        
        //properties
        public int DefaultRowHeight
        {
            get { return defaultRowHeight; }
            set { defaultRowHeight = value; }
        }

        /// <summary>
        /// sets the cells of row to the values of row1
        /// row must be initialised before
        /// </summary>
        public static void SetRow(ref DataGridViewRow row, DataGridViewRow row1)
        {
            // Loops over row1's cells and indexes row by the same position, so row needs at least
            // as many cells, which InitRow provides. A numeric cell in row facing another cell
            // type in row1 at the same index fails the cast.
            for (int i = 0; i < row1.Cells.Count; i++)
            {
                DataGridViewCell cell = row.Cells[i];
                cell.Value = row1.Cells[i].Value;
                cell.Tag = row1.Cells[i].Tag;
                cell.ToolTipText = row1.Cells[i].ToolTipText;

                if (cell is DataGridViewNumericUpDownCell)
                {
                    DataGridViewNumericUpDownCell c = (DataGridViewNumericUpDownCell)row.Cells[i];
                    c.Minimum = ((DataGridViewNumericUpDownCell)row1.Cells[i]).Minimum;
                    c.Maximum = ((DataGridViewNumericUpDownCell)row1.Cells[i]).Maximum;
                }

            }
        }

        /// <summary>
        /// Sets row i of this dataGridView to row j of this dataGridView
        /// </summary>
        public void SetRow(int i, int j)
        {
            // Cells are matched by ColumnIndex, so both rows share the grid's columns.
            foreach (DataGridViewCell cell in this.Rows[i].Cells)
            {
                cell.Value = this.Rows[j].Cells[cell.ColumnIndex].Value;
                cell.Tag = this.Rows[j].Cells[cell.ColumnIndex].Tag;
                cell.ToolTipText = this.Rows[j].Cells[cell.ColumnIndex].ToolTipText;

                if (cell is DataGridViewNumericUpDownCell)
                {
                    DataGridViewNumericUpDownCell c = (DataGridViewNumericUpDownCell)cell;
                    c.Minimum = ((DataGridViewNumericUpDownCell)this.Rows[j].Cells[cell.ColumnIndex]).Minimum;
                    c.Maximum = ((DataGridViewNumericUpDownCell)this.Rows[j].Cells[cell.ColumnIndex]).Maximum;
                }
            }
        }

        /// <summary>
        /// Sets row i of this dataGridView to the given row
        /// </summary>
        public void SetRow(int i, DataGridViewRow row1)
        {
            // Only the target row drives the loop. row1 is indexed by each target cell's
            // ColumnIndex, so row1 may be detached as long as its cells are in column order, as
            // the scratch row in SwapRows is.
            foreach (DataGridViewCell cell in this.Rows[i].Cells)
            {
                cell.Value = row1.Cells[cell.ColumnIndex].Value;
                cell.Tag = row1.Cells[cell.ColumnIndex].Tag;
                cell.ToolTipText = row1.Cells[cell.ColumnIndex].ToolTipText;

                if (cell is DataGridViewNumericUpDownCell)
                {
                    DataGridViewNumericUpDownCell c = (DataGridViewNumericUpDownCell)cell;
                    c.Minimum = ((DataGridViewNumericUpDownCell)row1.Cells[cell.ColumnIndex]).Minimum;
                    c.Maximum = ((DataGridViewNumericUpDownCell)row1.Cells[cell.ColumnIndex]).Maximum;
                }
            }
        }

        /// <summary>
        /// inits row for drawing
        /// </summary>
        public static void InitRow(ref DataGridViewRow row)
        {
            #region countList numbering

            // Replaces whatever row the caller held. The cell order here must match the grid's
            // columns and the indexes that DuplicateRow uses.
            row = new DataGridViewRow();

            //imagePath
            DataGridViewImageCell cell = new DataGridViewImageCell();
            row.Cells.Add(cell);
            
            //number
            DataGridViewCell cell1 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell1);
            
            //numberString
            DataGridViewCell cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            
            //rotation
            DataGridViewImageCell cell3 = new DataGridViewImageCell();
            row.Cells.Add(cell3);
            
            //page delta x
            DataGridViewNumericUpDownCell cell4 = new DataGridViewNumericUpDownCell();
            row.Cells.Add(cell4);
            
            //page delta y
            DataGridViewNumericUpDownCell cell5 = new DataGridViewNumericUpDownCell();
            row.Cells.Add(cell5);

            #endregion
        }

        /// <summary>
        /// swaps two rows
        /// </summary>
        public void SwapRows(int i, int j)
        {
            // Trace for i 2 and j 3: temp takes row 2's contents, row 2 is overwritten with row
            // 3's, then row 3 receives temp. Row i must be copied first, or its contents are lost
            // when it is overwritten.
            DataGridViewRow temp = new DataGridViewRow();
            InitRow(ref temp);

            SetRow(ref temp, this.Rows[i]);

            this.SetRow(i, j); //move j (after i) to i

            this.SetRow(j, temp); //row of temp goes in j (after i)
        }

        /// <summary>
        /// Moves selected (blue) row up (in 1)
        /// </summary>
        public void MoveUp()
        {
            // Only the first selected row moves, and the Index guard keeps the top row in place.
            if (this.SelectedRows.Count > 0 && this.SelectedRows[0].Index >= 1)
            {
                int i = this.SelectedRows[0].Index;
                SwapRows(i - 1, i);
                // Swapping copies contents but leaves the row objects in place, so the selection
                // is moved by hand. With row 3 selected, rows 2 and 3 exchange contents and row 2
                // becomes selected.
                Rows[i].Selected = false;
                Rows[i - 1].Selected = true;
            }
        }
        /// <summary>
        /// Moves selected (blue) row down (in 1)
        /// </summary>
        public void MoveDown()
        {
            // The guard excludes the last row, which has no row below it.
            if (this.SelectedRows.Count > 0 && this.SelectedRows[0].Index < this.Rows.Count - 1)
            {
                int i = this.SelectedRows[0].Index;
                SwapRows(i + 1, i);
                Rows[i].Selected = false;
                Rows[i + 1].Selected = true;
            }
        }

        /// <summary>
        /// Appends the copy at the end of the grid, not next to the source. The image cell keeps
        /// only its Value, the text cells their Value and Tag, the rotation cell also its
        /// ToolTipText, and the numeric cells their Value, Minimum and Maximum. Source cells 4 and
        /// 5 must be numeric up-down cells for the casts.
        /// </summary>
        public void DuplicateRow(DataGridViewRow rowToDuplicate)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.Height = defaultRowHeight;

            // Image
            DataGridViewImageCell cell = new DataGridViewImageCell();
            cell.Value = rowToDuplicate.Cells[0].Value;
            row.Cells.Add(cell);

            // Page Number
            DataGridViewCell cell1 = new DataGridViewTextBoxCell();
            cell1.Value = rowToDuplicate.Cells[1].Value;
            cell1.Tag = rowToDuplicate.Cells[1].Tag;
            row.Cells.Add(cell1);

            // Page No. (String)
            DataGridViewCell cell2 = new DataGridViewTextBoxCell();
            cell2.Value = rowToDuplicate.Cells[2].Value;
            cell2.Tag = rowToDuplicate.Cells[2].Tag;
            row.Cells.Add(cell2);

            //rotation
            DataGridViewImageCell cell3 = new DataGridViewImageCell();
            cell3.Value = rowToDuplicate.Cells[3].Value;
            cell3.Tag = rowToDuplicate.Cells[3].Tag;
            cell3.ToolTipText = rowToDuplicate.Cells[3].ToolTipText;
            row.Cells.Add(cell3);

            //page delta x
            DataGridViewNumericUpDownCell cell4 = new DataGridViewNumericUpDownCell();
            cell4.Value = rowToDuplicate.Cells[4].Value;
            cell4.Minimum = ((DataGridViewNumericUpDownCell)rowToDuplicate.Cells[4]).Minimum;
            cell4.Maximum = ((DataGridViewNumericUpDownCell)rowToDuplicate.Cells[4]).Maximum;
            row.Cells.Add(cell4);

            //page delta y
            DataGridViewNumericUpDownCell cell5 = new DataGridViewNumericUpDownCell();
            cell5.Value = rowToDuplicate.Cells[5].Value;
            cell5.Minimum = ((DataGridViewNumericUpDownCell)rowToDuplicate.Cells[5]).Minimum;
            cell5.Maximum = ((DataGridViewNumericUpDownCell)rowToDuplicate.Cells[5]).Maximum;
            row.Cells.Add(cell5);

            this.Rows.Add(row);
        }
    }
}
