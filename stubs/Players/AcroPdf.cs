// Stand-in for the Acrobat PDF control (AxAcroPDFLib): a PDF renderer can't be had here. It keeps src
// and shows which file it holds.
using System.Drawing;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Label
    {
        private string _src;

        public AxAcroPDF()
        {
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public string src
        {
            get { return _src; }
            set
            {
                _src = value;
                Text = value;
            }
        }
    }
}
