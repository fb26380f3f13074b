using System;
using System.Windows.Forms;

namespace ICD10Solution
{
    internal static class Program
    {
        /// <summary>Opens the custom code dialog for the code given as the first argument.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            XtraCustomCodeDetails dialog = new XtraCustomCodeDetails(args[0]);
            // the dialog closes itself when its record can't be loaded
            if (!dialog.IsDisposed)
                Application.Run(dialog);
        }
    }
}
