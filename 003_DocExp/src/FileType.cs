using System;
using System.Collections.Generic;



namespace DocExp
{
	/// <summary>
	/// Class to store information about a file type. i.e. the search criteria, the description
	/// and the type of preview.
	/// </summary>
	public class FileType
	{
		#region FileExtensions

		/// <summary>
		/// An enum for the allowed file extensions.
		/// </summary>
		public enum AllowedFileExtensions
		{
			xls,
			xlsx,
			xlt,
			doc,
			docx,
			xml,
			txt,
			bmp,
			jpeg,
			jpg,
			gif,
			png,
			tiff,
			ppt,
			pptx,
			pps,
			ppsx,
			pdf,
			wmv,
			avi,
			mp3,
			wav,
			wma,
			mid,
			mpg,
			html,
			htm,
			rtf
		};
		#endregion

		#region Fields

		/// <summary>
		/// Description of the FileType.
		/// </summary>
		private string _Description;

		/// <summary>
		/// FileTypeGroup for the file type.
		/// </summary>
		private FileTypeGroup _Group;
		
		/// <summary>
		/// Search Criteria to be used in Creating InoteIDs and FileType installation.
		/// </summary>
		private string _SearchCriteria;

		/// <summary>
		/// Preview type to be called for the file type.
		/// </summary>
		private Type _PreviewType;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or Sets the Description of the FileType.
		/// </summary>
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		/// <summary>
		/// Gets or Sets the FileTypeGroup for the file type.
		/// </summary>
		public FileTypeGroup Group
		{
			get { return _Group; }
			set { _Group = value; }
		}

		/// <summary>
		/// Gets or Sets the Search Criteria to be used in Creating InoteIDs and FileType installation.
		/// </summary>
		public string SearchCriteria
		{
			get { return _SearchCriteria; }
			set { _SearchCriteria = value; }
		}

		/// <summary>
		/// Gets or Sets the Preview type to be called for the file type.
		/// </summary>
		public Type PreviewType
		{
			get { return _PreviewType; }
			set { _PreviewType = value; }
		}
		#endregion


		/// <summary>
		/// Constructor to create a FileType.
		/// </summary>
		/// <param name="parDescription">Description of the FileType.</param>
		/// <param name="parSearchCriteria">Inote extension string.</param>
		/// <param name="parPreviewType">Preview Type to be Called for this file type.</param>
		/// <param name="parGroup">Group to which this FileType belongs.</param>
		public FileType(string parDescription, string parSearchCriteria, Type parPreviewType, FileTypeGroup parGroup)
		{
			_Description = parDescription;
			_SearchCriteria = parSearchCriteria;
			_PreviewType = parPreviewType;
			_Group = parGroup;
		}

		#region Methods

		/// <summary>
		/// Method to identify the type of a file from the file name. The extension of the file.
		/// </summary>
		/// <param name="fileName">Complete path of the file.</param>
		/// <returns>FileType of the file.</returns>
		public static Enums.FileTypes GetFileType(string fileName)
		{
			List<string> splittedFileName = new List<string>(fileName.Split('.'));
			int index = splittedFileName.Count - 1;
			List<string> allowedFileExtensions =
				new List<string>(
				Enum.GetNames(typeof(FileType.AllowedFileExtensions)));
			if (allowedFileExtensions.Contains(splittedFileName[index].ToLower()))
			{
				switch (
					(AllowedFileExtensions)
					Enum.Parse(typeof(AllowedFileExtensions), splittedFileName[index].ToLower()))
				{
					case AllowedFileExtensions.xls:
						return Enums.FileTypes.msExcel;
					case AllowedFileExtensions.xlsx:
						return Enums.FileTypes.msExcel;
					case AllowedFileExtensions.xlt:
						return Enums.FileTypes.msExcel;
					case AllowedFileExtensions.doc:
						return Enums.FileTypes.msWord;
					case AllowedFileExtensions.docx:
						return Enums.FileTypes.msWord;
					case AllowedFileExtensions.xml:
						return Enums.FileTypes.html;
					case AllowedFileExtensions.txt:
						return Enums.FileTypes.text;
					case AllowedFileExtensions.bmp:
						return Enums.FileTypes.image;
					case AllowedFileExtensions.jpeg:
						return Enums.FileTypes.image;
					case AllowedFileExtensions.jpg:
						return Enums.FileTypes.image;
					case AllowedFileExtensions.gif:
						return Enums.FileTypes.image;
					case AllowedFileExtensions.png:
						return Enums.FileTypes.image;
					case AllowedFileExtensions.tiff:
						return Enums.FileTypes.image;
					case AllowedFileExtensions.ppt:
						return Enums.FileTypes.msPpt;
					case AllowedFileExtensions.pptx:
						return Enums.FileTypes.msPpt;
					case AllowedFileExtensions.pps:
						return Enums.FileTypes.msPpt;
					case AllowedFileExtensions.ppsx:
						return Enums.FileTypes.msPpt;
					case AllowedFileExtensions.pdf:
						return Enums.FileTypes.pdf;
					case AllowedFileExtensions.wmv:
						return Enums.FileTypes.media;
					case AllowedFileExtensions.avi:
						return Enums.FileTypes.media;
					case AllowedFileExtensions.mp3:
						return Enums.FileTypes.media;
					case AllowedFileExtensions.wav:
						return Enums.FileTypes.media;
					case AllowedFileExtensions.wma:
						return Enums.FileTypes.media;
					case AllowedFileExtensions.mid:
						return Enums.FileTypes.media;
					case AllowedFileExtensions.mpg:
						return Enums.FileTypes.media;
					case AllowedFileExtensions.html:
						return Enums.FileTypes.html;
					case AllowedFileExtensions.htm:
						return Enums.FileTypes.html;
					case AllowedFileExtensions.rtf:
						return Enums.FileTypes.text;
				}

			}
			return Enums.FileTypes.other;
		}
		#endregion

	}
}
