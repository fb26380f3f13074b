// Stand-in for Microsoft.Office.Interop.Word, whose Word program can't be had here: only the members
// that DocExp calls; saving as HTML is done by LibreOffice.
namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatHTML
    }

    public class ApplicationClass
    {
        private readonly Documents _documents = new Documents();

        public Documents Documents
        {
            get { return _documents; }
        }

        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
            // each SaveAs runs its own soffice, which has ended when SaveAs returns: nothing is left to close
        }
    }

    public class Documents
    {
        public Document Open(ref object fileName, ref object ignored2, ref object ignored3, ref object ignored4,
            ref object ignored5, ref object ignored6, ref object ignored7, ref object ignored8,
            ref object ignored9, ref object ignored10, ref object ignored11, ref object ignored12,
            ref object ignored13, ref object ignored14, ref object ignored15, ref object ignored16)
        {
            return new Document((string)fileName);
        }
    }

    public class Document
    {
        private readonly string _fileName;

        public Document(string fileName)
        {
            _fileName = fileName;
        }

        public void SaveAs(ref object fileName, ref object fileFormat, ref object ignored3, ref object ignored4,
            ref object ignored5, ref object ignored6, ref object ignored7, ref object ignored8,
            ref object ignored9, ref object ignored10, ref object ignored11, ref object ignored12,
            ref object ignored13, ref object ignored14, ref object ignored15, ref object ignored16)
        {
            Stubs.LibreOffice.ConvertToHtml(_fileName, (string)fileName, "html");
        }
    }
}
