namespace DocExp.Interfaces
{
	/// <summary>
	/// Interface to be implemented by all the preview controls.
	/// </summary>
	public interface IPreview
	{
		/// <summary>
		/// A method to preview a document, provided the file path.
		/// </summary>
		/// <param name="path">Path of the document.</param>
		void Preview(string path);
	}
}
