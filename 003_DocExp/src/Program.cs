using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DocExp.PreviewControls;


namespace DocExp
{
	/// <summary>
	/// Starts DocExp with a window that previews the file, folder or drive given as the first argument.
	/// </summary>
	public static class Program
	{
		#region Methods

		/// <summary>
		/// Entry point: opens the preview window for the path given as the first argument.
		/// </summary>
		/// <param name="args">The path of a file, a folder or a drive's root.</param>
		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(CreateWindow(args[0]));
		}

		/// <summary>
		/// Creates a window whose panel is the target of a FilePreview for the path.
		/// When the preview fails, the window shows the error's message under the panel.
		/// </summary>
		/// <param name="path">Path of a file, a folder or a drive's root.</param>
		/// <returns>The preview window.</returns>
		public static Form CreateWindow(string path)
		{
			FilePreview filePreview = new FilePreview();
			filePreview.FilePath = Path.GetFullPath(path);
			if (Directory.Exists(filePreview.FilePath))
			{
				filePreview.GroupType = Path.GetPathRoot(filePreview.FilePath) == filePreview.FilePath ?
					Enums.GroupTypes.Drive : Enums.GroupTypes.Folder;
			}
			Form window = new Form();
			window.Text = filePreview.FilePath;
			window.Size = new Size(800, 600);
			Panel panel = new Panel();
			panel.Dock = DockStyle.Fill;
			window.Controls.Add(panel);
			try
			{
				filePreview.Preview(panel);
			}
			catch (Exception ex)
			{
				Label error = new Label();
				error.Text = ex.Message;
				error.Dock = DockStyle.Bottom;
				window.Controls.Add(error);
			}
			return window;
		}
		#endregion
	}
}
