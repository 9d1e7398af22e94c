using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DaldaLia.Util
{
	/// <summary>
	/// Opens PDF files of every version; PDFsharp 6 reads them all itself.
	/// </summary>
	public static class CompatiblePdfReader
	{
		public static PdfDocument Open(string path, PdfDocumentOpenMode mode)
		{
			return PdfReader.Open(path, mode);
		}

		public static PdfDocument Open(string path, PdfDocumentOpenMode mode, PdfPasswordProvider provider)
		{
			return PdfReader.Open(path, mode, provider);
		}
	}
}
