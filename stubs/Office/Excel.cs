// Stand-in for Microsoft.Office.Interop.Excel, whose Excel program can't be had here: only the members
// that DocExp calls; saving as HTML is done by LibreOffice.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlHtml
    }

    public enum XlSaveAsAccessMode
    {
        xlExclusive
    }

    public interface Application
    {
        Workbooks Workbooks { get; }

        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks _workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        public void Quit()
        {
            // each SaveAs runs its own soffice, which has ended when SaveAs returns: nothing is left to close
        }
    }

    public class Workbooks
    {
        public Workbook Open(string fileName, object ignored2, object ignored3, object ignored4, object ignored5,
            object ignored6, object ignored7, object ignored8, object ignored9, object ignored10,
            object ignored11, object ignored12, object ignored13, object ignored14, object ignored15)
        {
            return new Workbook(fileName);
        }
    }

    public class Workbook
    {
        private readonly string _fileName;

        public Workbook(string fileName)
        {
            _fileName = fileName;
        }

        public void SaveAs(object fileName, object fileFormat, object ignored3, object ignored4, object ignored5,
            object ignored6, XlSaveAsAccessMode accessMode, object ignored8, object ignored9, object ignored10,
            object ignored11, object ignored12)
        {
            Stubs.LibreOffice.ConvertToHtml(_fileName, (string)fileName, "html");
        }
    }
}
