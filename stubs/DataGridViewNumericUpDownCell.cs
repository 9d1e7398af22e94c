// Stand-in for the DataGridViewNumericUpDownCell of an outside sample that no package registry
// serves: a text box cell that keeps a typed value a whole number between Minimum and Maximum.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
	public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
	{
		public int Minimum { get; set; }
		public int Maximum { get; set; } = 100;

		public override Type ValueType
		{
			get { return typeof(int); }
		}

		/// <summary>
		/// Text that is no number becomes Minimum; a number outside the range is clamped to it.
		/// </summary>
		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
		                                           TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			int value;
			int.TryParse(Convert.ToString(formattedValue), out value);
			return Math.Max(Minimum, Math.Min(Maximum, value));
		}

		public override object Clone()
		{
			var cell = (DataGridViewNumericUpDownCell)base.Clone();
			cell.Minimum = Minimum;
			cell.Maximum = Maximum;
			return cell;
		}
	}
}
