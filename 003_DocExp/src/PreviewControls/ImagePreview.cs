using System.Windows.Forms;
using System.Drawing;
using DocExp.Interfaces;


namespace DocExp.PreviewControls
{
	/// <summary>
	/// Image preview is handled by a picturebox control for bmp, jpg ,gif, png, jpeg and tiff files.
	/// </summary>
	public class ImagePreview : System.Windows.Forms.PictureBox, IPreview
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ImagePreview()
		{
			this.SizeMode = PictureBoxSizeMode.Zoom;
		}

		#region IPreview Members

		/// <summary>
		/// Method to display an image in a PictureBox.
		/// The image shown before, if any, is disposed, which lets go of its file.
		/// </summary>
		/// <param name="path">Path of the image/picture to be displayed.</param>
		public void Preview(string path)
		{   
			Image previous = this.Image;
			this.Image = Image.FromFile(path);
			if (previous != null)
				previous.Dispose();
		}
		#endregion

		/// <summary>
		/// Disposes the image shown, which lets go of its file, along with the control.
		/// </summary>
		/// <param name="disposing">true to release managed resources too.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.Image != null)
				this.Image.Dispose();
			base.Dispose(disposing);
		}
	}
}
