// Stand-in for Microsoft.Office.Interop.PowerPoint and Microsoft.Office.Core, whose PowerPoint program
// can't be had here: only the members that DocExp calls; saving as HTML is done by LibreOffice.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoFalse
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    using Microsoft.Office.Core;

    public enum PpSaveAsFileType
    {
        ppSaveAsHTML
    }

    public class ApplicationClass
    {
        private readonly Presentations _presentations = new Presentations();

        public Presentations Presentations
        {
            get { return _presentations; }
        }

        public void Quit()
        {
            // each SaveAs runs its own soffice, which has ended when SaveAs returns: nothing is left to close
        }
    }

    public class Presentations
    {
        public Presentation Open(string fileName, MsoTriState readOnly, MsoTriState untitled, MsoTriState withWindow)
        {
            return new Presentation(fileName);
        }
    }

    public class Presentation
    {
        private readonly string _fileName;

        public Presentation(string fileName)
        {
            _fileName = fileName;
        }

        public void SaveAs(string fileName, PpSaveAsFileType fileFormat, MsoTriState embedTrueTypeFonts)
        {
            Stubs.LibreOffice.ConvertToHtml(_fileName, fileName, "html:impress_html_Export");
        }
    }
}
