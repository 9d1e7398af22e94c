using System.Windows.Forms;
using DaldaLia.Resources;

namespace DaldaLia.UI
{
	/// <summary>
	/// Asks for the password of a protected PDF file
	/// </summary>
	public partial class EnterPasswordDialog : Form
	{
		/// <summary>
		/// Creates the dialog for the named file
		/// </summary>
		public EnterPasswordDialog(string filename)
		{
			InitializeComponent();

			Text = Strings2.password;
			labelFile.Text = string.Format(Strings2.fileIsPasswordProtected, filename);
			buttonOK.Text = Strings2.ok;
			buttonCancel.Text = Strings2.ConfigForm_buttonCancel_Text;
		}

		/// <summary>
		/// The password as entered
		/// </summary>
		public string Password
		{
			get { return textBoxPassword.Text; }
		}
	}
}
