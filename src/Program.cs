using System;
using System.Windows.Forms;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;

namespace DaldaLia
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Without a resolver PDFsharp finds no font outside Windows.
			GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
			Application.Run(new Form1());
		}
	}
}
