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
            Application.Run(new XtraCustomCodeDetails(args[0]));
        }
    }
}
