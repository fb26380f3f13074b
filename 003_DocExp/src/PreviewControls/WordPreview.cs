using System;
using System.IO;
using Word=Microsoft.Office.Interop.Word;
using System.Reflection;
using DocExp.Interfaces;


namespace DocExp.PreviewControls
{
	/// <summary>
	/// Preview for word documents is handled via an Internet Explorer web browser control.
	/// </summary>
	public class WordPreview : System.Windows.Forms.WebBrowser, IPreview
	{
		#region IPreview Members

		/// <summary>
		/// Method to display a word document using the Webbrowser control.
		/// As the webbrowser can show only a document in html format so
		/// a given word document is first saved as an html doc in the temporary folder and then
		/// the browser is set to view the created html document.
		/// </summary>
		/// <param name="path">Complete filepath of a word document to be seen.</param>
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
		/// Method to convert a Word document at the specified path to
		/// another .html document in the same location with a GUID as a filename.
		/// Using the Guid is necessary so that it doesn't clash with any other file.
		/// </summary>
		/// <param name="g">Container for the Guid used as the name of the document;</param>
		/// <param name="fileName">Complete filepath of the word document.</param>
		private void ConvertDocument(Guid g, string fileName)
		{
			//	Some default missing values
			object oMissing = System.Reflection.Missing.Value;
			object oTemplatePath = fileName;
			object oFalse = false;
			Word.ApplicationClass oWd = null;

			try
			{
				oWd = new Word.ApplicationClass();

				Word.Document oDoc = oWd.Documents.Open(ref oTemplatePath,
							  ref oMissing,
							  ref oFalse,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing,
							  ref oMissing);
				
				string filepath = Path.Combine(Path.GetTempPath(),
					g.ToString() + @".html");
				
				object fn = filepath;
				
				object fmt = Word.WdSaveFormat.wdFormatHTML;
				
				//	Saving the document in another format.
				oDoc.SaveAs(ref fn, ref fmt, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
			}
			finally
			{
				//	Closing the word application.
				if (oWd != null)
				{
					oWd.Quit(ref oFalse, ref oMissing, ref oMissing);
				}
			}
		}
		#endregion
	
	}
}
