using DocExp.Interfaces;


namespace DocExp.PreviewControls
{
	/// <summary>
	/// Previewing of Pdf files is handled with the AcroPDF control.
	/// </summary>
	public class PdfPreview : AxAcroPDFLib.AxAcroPDF, IPreview
	{

		#region IPreview Members

		/// <summary>
		/// Method to display pdf file on pdf viewer showing its content in the 
		/// PreviewPanel.
		/// </summary>
		/// <param name="path">Path of the Pdf document.</param>
		public void Preview(string path)
		{
			src = path;
		}
		#endregion
	}
}
