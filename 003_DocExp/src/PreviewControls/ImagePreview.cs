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
		/// </summary>
		/// <param name="path">Path of the image/picture to be displayed.</param>
		public void Preview(string path)
		{   
			this.Image = Image.FromFile(path);
		}
		#endregion
	}
}
