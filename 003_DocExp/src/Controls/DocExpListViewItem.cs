using System.Windows.Forms;


namespace DocExp.Controls
{
	/// <summary>
	/// Extended ListViewItem for DocExplorer Project.
	/// </summary>
	public class DocExpListViewItem: System.Windows.Forms.ListViewItem
	{
		#region Fields

		/// <summary>
		/// Path on the file system of the item.
		/// </summary>
		private string _Path;

		/// <summary>
		/// FileType of the item.
		/// </summary>
		private FileType _FileType;
		#endregion

		#region Properties

		/// <summary>
		/// Gets or Sets the path on the file system of the item.
		/// </summary>
		public string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}

		/// <summary>
		/// Gets or Sets the FileType of the item.
		/// </summary>
		public FileType FileType
		{
			get { return _FileType; }
			set { _FileType = value; }
		}

		#endregion

		public DocExpListViewItem(string text, System.Windows.Forms.ListViewGroup group):
			base(text, group)
		{
		}
	}
}
