/*
 * Checks whether a PDF opens with restricted permissions, and joins several PDFs into one output
 * file with iTextSharp. The check treats a wrong password as restricted. The merge copies every
 * page of each source, in the order given, through a PdfCopy writer, and returns false instead of
 * throwing when copying or closing fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.exceptions;
using iTextSharp.text.pdf;
internal class PdfPermissionUtil
{
	public static bool IsRestrictedPdf(string filePath)
	{
		bool result;
		try
		{
			PdfReader pdfReader = new PdfReader(filePath);
			// Opening without full permissions counts as restricted; the reader is closed in both
			// branches.
			if (pdfReader.IsOpenedWithFullPermissions)
			{
				result = false;
				pdfReader.Close();
			}
			else
			{
				pdfReader.Close();
				result = true;
			}
		}
		catch (iTextSharp.text.pdf.BadPasswordException)
		{
			result = true;
		}
		return result;
	}

	public static bool MergePdfFiles(IEnumerable<string> sourceFiles, string outputPath)
	{
		bool result = true;
		using (FileStream outputStream = new FileStream(outputPath, FileMode.Create))
		{
			Document document = new Document();
			document.AddCreator(ResourceLookup.GetResourceString(96680));
			PdfCopy pdfCopy = new PdfCopy(document, outputStream);
			PdfReader pdfReader = null;
			try
			{
				document.Open();
				IEnumerator<string> enumerator = sourceFiles.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string current = enumerator.Current;
						pdfReader = new PdfReader(current);
						// Page numbers start at 1, so a 3-page source imports pages 1, 2 and 3.
						for (int page = 1; page <= pdfReader.NumberOfPages; page++)
						{
							pdfCopy.AddPage(pdfCopy.GetImportedPage(pdfReader, page));
						}
						pdfReader.Close();
					}
				}
				finally
				{
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}
			}
			catch (Exception)
			{
				result = false;
				// Only the reader for the file that failed can still be open, because each earlier
				// reader was closed once its pages were copied.
				if (pdfReader != null)
				{
					pdfReader.Close();
				}
			}
			finally
			{
				if (document != null)
				{
					try
					{
						// Closing the document finishes the output; if this fails the result is
						// also false, and the partly written file stays on disk.
						document.Close();
					}
					catch (Exception)
					{
						result = false;
					}
				}
			}
		}
		return result;
	}
}
