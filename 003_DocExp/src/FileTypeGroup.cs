using System;



namespace DocExp
{
	/// <summary>
	/// Class to store information about a FileTypeGroup.
	/// </summary>
	public class FileTypeGroup
	{
		#region Fields
		/// <summary>
		/// Header to be shown in the explorer as the heading of the group.
		/// </summary>
		private string _HeaderName;

		/// <summary>
		/// Flags whether the group contains items that should all be visible on the first glance.
		/// this group would not be collapsed when the FileExplorer is first shown.
		/// </summary>
		private bool _ShowInExplorer;

		/// <summary>
		/// Type of group for seach grouping. There are 4 possible values in the Enums.GroupTypes
		/// Drive, Folder, FolderUp, File.
		/// </summary>
		private Enums.GroupTypes _GroupType;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or Sets the Header to be shown in the explorer as the heading of the group.
		/// </summary>
		public string HeaderName
		{
			get { return _HeaderName; }
			set { _HeaderName = value; }
		}

		/// <summary>
		/// Gets or Sets a flag which indicates whether the group contains items that should
		/// all be visible on the first glance.
		/// this group would not be collapsed when the FileExplorer is first shown.
		/// </summary>
		public bool ShowInExplorer
		{
			get { return _ShowInExplorer; }
			set { _ShowInExplorer = value; }
		}
		#endregion


		/// <summary>
		/// Gets or Sets the type of group for seach grouping. There are 4 possible values in the Enums.GroupTypes
		/// Drive, Folder, FolderUp, File.
		/// </summary>
		public Enums.GroupTypes GroupType
		{
			get { return _GroupType; }
			set { _GroupType = value; }
		}


		/// <summary>
		/// Constructor to create a FileTypeGroup object.
		/// </summary>
		/// <param name="parHeaderName">Header to be shown in the explorer as the heading of the group.</param>
		/// <param name="parShowInExplorer">Flags whether the group contains items that should all be visible on the first glance.</param>
		/// <param name="parGroupType">Type of group for seach grouping.</param>
		public FileTypeGroup(string parHeaderName, bool parShowInExplorer, Enums.GroupTypes parGroupType)
		{
			_HeaderName = parHeaderName;
			_ShowInExplorer = parShowInExplorer;
			_GroupType = parGroupType;
		}
	}
}
