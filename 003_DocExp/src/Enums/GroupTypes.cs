namespace DocExp.Enums
{
	/// <summary>
	/// Group type definition.
	/// </summary>
	public enum GroupTypes
	{
		Drive = 1,
		Folder = 2,
		FolderUp = 4,
		File = 8,
	}
}
