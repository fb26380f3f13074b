// Part of the stand-ins for the Office programs (Word, Excel, PowerPoint), which can't be had here:
// their save as HTML hands the conversion to LibreOffice (soffice, from Debian's packages).
using System;
using System.Diagnostics;
using System.IO;

namespace Stubs
{
    internal static class LibreOffice
    {
        /// <summary>Converts the document to an HTML page at the target path with the given soffice filter.</summary>
        public static void ConvertToHtml(string source, string target, string filter)
        {
            string work = Path.Combine(Path.GetTempPath(), "soffice-" + Guid.NewGuid());
            Directory.CreateDirectory(work);
            try
            {
                // the copy takes the target's name, so that soffice writes the page where it is wanted
                string copy = Path.Combine(work, Path.GetFileNameWithoutExtension(target) + Path.GetExtension(source));
                File.Copy(source, copy);
                ProcessStartInfo start = new ProcessStartInfo("soffice",
                    "--headless \"-env:UserInstallation=" + new Uri(Path.Combine(work, "profile")).AbsoluteUri +
                    "\" --convert-to " + filter + " --outdir \"" + Path.GetDirectoryName(target) + "\" \"" + copy + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                using (Process soffice = Process.Start(start))
                {
                    string output = soffice.StandardOutput.ReadToEnd() + soffice.StandardError.ReadToEnd();
                    soffice.WaitForExit();
                    if (!File.Exists(target))
                        throw new IOException("soffice could not convert " + source + ": " + output.Trim());
                }
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }
    }
}
