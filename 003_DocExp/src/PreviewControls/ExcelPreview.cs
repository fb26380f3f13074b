using System;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using DocExp.Interfaces;
using System.Runtime.InteropServices;
using System.Threading;
using System.Globalization;


namespace DocExp.PreviewControls
{
	/// <summary>
	/// This object is initialized in FilePreview class's Preview method.
	/// This control will be used to view excel content using WebBrowser control.
	/// </summary>
	public class ExcelPreview : System.Windows.Forms.WebBrowser, DocExp.Interfaces.IPreview
	{
		#region IPreview Members


		/// <summary>
		/// Method to view the excel file at the specified path.
		/// Converts the Excel file to a HTML doc in a stream and then shows
		/// the output doc using the WebBrowser Control.
		/// </summary>
		/// <param name="path">Complete path of the Excel file.</param>
		public void Preview(string path)
		{
			Guid g = Guid.NewGuid();
			ConvertDocument(g, path);
			Url = new Uri(
				Path.Combine(Path.GetTempPath(),
				g.ToString() + @".html"));
		}
		#endregion

		#region Methods

		/// <summary>
		/// Method to load excel document as a stream and save it in the form
		/// of an HTML doc that will be viewed with WebBrowser control in Preview method.
		/// </summary>
		/// <param name="g">Guid of the HTML file to be saved so that it doesn't clash a file saved by other task.</param>
		/// <param name="fileName">Complete filepath.</param>
		private void ConvertDocument(Guid g, string fileName)
		{
			object oMissing = Missing.Value;
			object oFalse = false;
			Excel.Application oXL = null;

			//	save the present culture info
			CultureInfo oCI = Thread.CurrentThread.CurrentCulture;
			try
			{
				//	replace the culture info
				Thread.CurrentThread.CurrentCulture =
					new CultureInfo("en-US");

				//	load excel. Exceptions should be caught where this method is called.
				oXL = new Excel.ApplicationClass();
				Excel.Workbook oWB;
				oWB =
					oXL.Workbooks.Open(
					fileName,
					oMissing,
					oFalse,
					oMissing,
					oMissing,
					oMissing,
					oMissing,
					oMissing,
					oMissing,
					oMissing,
					oMissing,
					oMissing,
					oMissing,
					oMissing,
					oMissing);            		
				string filepath = Path.Combine(Path.GetTempPath(),
									g.ToString() + @".html");
				object fi = filepath;
				object ef = Excel.XlFileFormat.xlHtml;
				oWB.SaveAs(fi,ef,oMissing,oMissing,oMissing,oMissing,Excel.XlSaveAsAccessMode.xlExclusive,oMissing,oMissing,oMissing,oMissing,oMissing);
			}
			finally
			{
				if (oXL != null)
				{
					oXL.Quit();
				}

				//	restore the saved culture info
				Thread.CurrentThread.CurrentCulture = oCI;
			}
		}

		#endregion
	}
}
