using System;
using DocExp.Interfaces;


namespace DocExp.PreviewControls
{
	/// <summary>
	/// Preview for HTML files is handled by an Internet Explorer web browser control.
	/// </summary>
	public class HtmlPreview : System.Windows.Forms.WebBrowser, IPreview
	{
		/// <summary>
		/// Method to display HTML content.
		/// Set the web browsers URL.
		/// </summary>
		/// <param name="path">Path of the HTML file.</param>
		public void Preview(string path)
		{
			this.Url = new Uri(path);
		}
	}
}
