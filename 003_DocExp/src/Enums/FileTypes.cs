namespace DocExp.Enums
{
	/// <summary>
	/// FileType definitions.
	/// </summary>
	public enum FileTypes
	{
		msWord,
		msExcel,
		msPpt,
		html,
		image,
		media,
		pdf,
		text,
		other
	}
}
