using System;
using System.IO;
using PPT = Microsoft.Office.Interop.PowerPoint;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

using DocExp.Interfaces;


namespace DocExp.PreviewControls
{
	/// <summary>
	/// Preview for PowerPoint files is handled by an Internet Explorer web browser control.
	/// </summary>
	public class PowerPointPreview : System.Windows.Forms.WebBrowser, IPreview
	{
		#region IPreview Members

		/// <summary>
		/// Method to show power point document using Webbrowser control
		/// which needs an html document to show. This is acheived by first
		/// saving the ppt doc as htm doc in a proper format and then showing 
		/// the resulting page.
		/// </summary>
		/// <param name="path">Path of the power point document.</param>
		public void Preview(string path)
		{
			Guid g = Guid.NewGuid();
			ConvertDocument(g, path);
			Url = new Uri(Path.Combine(Path.GetTempPath(),
				g.ToString() + @".html"));
		}
		#endregion

		#region Methods

		/// <summary>
		/// Method to convert a ppt to htm.
		/// </summary>
		/// <param name="g">Guid of the html/htm file to be created so that it doesn't 
		/// clash with some other task.</param>
		/// <param name="fileName">Path of the ppt/pptx file which should be a valid file.</param>
		private void ConvertDocument(Guid g, string fileName)
		{
			PPT.ApplicationClass oPP = null;

			//	save the present culture info
			CultureInfo oCI = Thread.CurrentThread.CurrentCulture;
			try
			{
				//	replace the culture info
				Thread.CurrentThread.CurrentCulture =
					new CultureInfo("en-US");

				//	load pp. Exceptions should be caught where this method is called.
				oPP = new PPT.ApplicationClass();
				PPT.Presentation oPRS;
				oPRS =
					oPP.Presentations.Open(
					fileName,
					Microsoft.Office.Core.MsoTriState.msoFalse,
					Microsoft.Office.Core.MsoTriState.msoFalse,
					Microsoft.Office.Core.MsoTriState.msoFalse);
				string filepath = Path.Combine(Path.GetTempPath(),
									g.ToString() + @".html");
				oPRS.SaveAs(filepath, PPT.PpSaveAsFileType.ppSaveAsHTML,Microsoft.Office.Core.MsoTriState.msoFalse);
			}
			finally
			{
				if (oPP != null)
				{
					oPP.Quit();
				}

				//	restore the saved culture info
				Thread.CurrentThread.CurrentCulture = oCI;
			}
		}

		#endregion
	}
}
