using System;
using System.Windows.Forms;
using DocExp.Interfaces;
using System.ComponentModel;
using System.Drawing;


namespace DocExp.PreviewControls
{
	/// <summary>
	/// This control is placed on a panel on the FileExplorer page.
	/// FilePreview determines the FileType of the file and then
	/// instantiates the corresponding preview type and then calls
	/// the preview on that object which results in the preview being
	/// displayed.
	/// </summary>
	public class FilePreview :Component
	{
		#region Fields
		/// <summary>
		/// Locally stores the FilePath with a _ precedding its name
		/// to differentiate between local variable and property.
		/// </summary>
		private string _filePath;
		
		/// <summary>
		/// Locally stores the GroupType with a _ precedding its name
		/// to differentiate between local variable and property.
		/// </summary>
		private DocExp.Enums.GroupTypes _groupTypes;
		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public FilePreview()
		{
			GroupType = Enums.GroupTypes.File;
		}

		public FilePreview(IContainer container)
		{
			container.Add(this);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or Sets the filepath to be used to view the file
		/// internal member to FilePreview object.
		/// </summary>
		public string FilePath
		{
			get { return _filePath; }
			set { _filePath = value; }
		}

		/// <summary>
		/// Gets or Sets the group type of the file item being viewed.
		/// </summary>
		public Enums.GroupTypes GroupType
		{
			get { return _groupTypes; }
			set { _groupTypes = value; }
		}

		#endregion

		/// <summary>
		/// Method to be called when the preview for the file in question is not available.
		/// </summary>
		/// <returns>A label control with the text Preview not Available</returns>
		private Control NoPreview()
		{
			Label label = new Label();
			label.Text = "Preview not Available";
			label.AutoSize = true;
			label.BackColor = Color.Transparent;
			return label;
		}

		/// <summary>
		/// This method determines the type of file and the group type of the file 
		/// and then proceeds to preview the file using the preview method of the
		/// corresponding preview control.
		/// </summary>
		/// <param name="targetControl">The target control on which the preview is to be shown.</param>
		public void Preview(Control targetControl)
		{
			Enums.FileTypes fileType = FileType.GetFileType(_filePath);
			switch (_groupTypes)
			{
				case Enums.GroupTypes.Drive:
					targetControl.Controls.Add(NoPreview());
					break;
				
				case Enums.GroupTypes.Folder:
					targetControl.Controls.Add(NoPreview());
					break;
				
				case Enums.GroupTypes.FolderUp:
					targetControl.Controls.Add(NoPreview());
					break;
				
				case Enums.GroupTypes.File:
					#region Switch fileType



					Type previewType = this.GetType();
					switch (fileType)
					{
						case Enums.FileTypes.msWord:
							WordPreview wordPreview = new WordPreview();
							previewType = wordPreview.GetType();
							break;
						case Enums.FileTypes.msExcel:
							ExcelPreview ep = new ExcelPreview();
							previewType = ep.GetType();
							break;
						case Enums.FileTypes.msPpt:
							PowerPointPreview pp = new PowerPointPreview();
							previewType = pp.GetType();
							break;
						case Enums.FileTypes.html:
							HtmlPreview html = new HtmlPreview();
							previewType = html.GetType();
							break;
						case Enums.FileTypes.image:
							ImagePreview ip = new ImagePreview();
							previewType = ip.GetType();
							break;
						case Enums.FileTypes.media:
							MediaPreview mp = new MediaPreview();
							previewType = mp.GetType();
							break;
						case Enums.FileTypes.pdf:
							PdfPreview pdf = new PdfPreview();
							previewType = pdf.GetType();
							break;
						case Enums.FileTypes.text:
							TextPreview tp = new TextPreview();
							previewType = tp.GetType();
							tp.Preview(_filePath);
							break;
						case Enums.FileTypes.other:
							TextPreview tp1 = new TextPreview();
							previewType = tp1.GetType();
							break;
					}
					#endregion

					IPreview preview = (IPreview)
						Activator.CreateInstance(previewType);
					targetControl.Controls.Add((Control)preview);
					targetControl.Controls[targetControl.Controls.Count - 1].Dock = DockStyle.Fill;
					try
					{
						preview.Preview(_filePath);
					}
					catch(Exception ex)
					{
						targetControl.Controls.Remove((Control)preview);
						targetControl.Controls.Add(NoPreview());
						throw ex;
					}
					break;
			}
		}
	}
}
