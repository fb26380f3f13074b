using DocExp.Interfaces;


namespace DocExp.PreviewControls
{
	/// <summary>
	/// Preview for media files(movies, music) is handled by a media player control.
	/// </summary>
	public class MediaPreview : AxWMPLib.AxWindowsMediaPlayer, IPreview
	{
		#region IPreview Members

		/// <summary>
		/// Method to create media files and play them with a media player control.
		/// </summary>
		/// <param name="path">Path of the media file.</param>
		public void Preview(string path)
		{
			WMPLib.IWMPMedia media = newMedia(path);
			currentPlaylist.clear();
			currentPlaylist.appendItem(media);
			Ctlcontrols.play();
		}
		#endregion
	}
}
