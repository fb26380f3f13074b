/*
 * Tests that open files of many kinds through Program.CreateWindow and check which preview control
 * the window holds and what it shows. xUnit builds a new instance for each test, so every test
 * gets its own temporary folder, made in the constructor and deleted with its contents in Dispose.
 * Office documents are produced by running soffice headless, and web-page previews are checked
 * through the HTML page they newly write to the system temporary folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocExp;
using DocExp.Enums;
using DocExp.PreviewControls;
using Xunit;

namespace Tests
{
    public class DocExpTests : IDisposable
    {
        /// <summary>
        /// The Guid keeps the folders of separate test instances apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "docexp-tests-" + Guid.NewGuid());

        public DocExpTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the converted documents and the soffice profile
            // kept in this folder.
            Directory.Delete(_folder, true);
        }

        private string MakeFile(string name, string text)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        // Makes an office document of the given format from a source that soffice reads.
        private string MakeOfficeFile(string sourceName, string text, string format)
        {
            string source = MakeFile(sourceName, text);
            // The profile is given as a file URI inside the test folder, so each conversion uses
            // its own profile and Dispose removes it. The output goes to the same folder under the
            // source's name, e.g. letter.txt becomes letter.docx, which is the path returned at
            // the end.
            ProcessStartInfo start = new ProcessStartInfo("soffice", "--headless -env:UserInstallation=" +
                new Uri(Path.Combine(_folder, "profile")).AbsoluteUri + " --convert-to " + format +
                " --outdir " + _folder + " " + source);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process soffice = Process.Start(start))
            {
                // Reading the redirected output to its end before waiting keeps a full pipe from
                // stalling the process.
                soffice.StandardOutput.ReadToEnd();
                soffice.WaitForExit();
            }
            return Path.ChangeExtension(source, format);
        }

        // The preview in the window's panel, where the preview ended with no error.
        private static Control PreviewOf(string path)
        {
            Form window = Program.CreateWindow(path);
            // When the preview fails, the window gets a second control for the error, so a single
            // control means no error.
            Assert.Single(window.Controls);
            return window.Controls[0].Controls[0];
        }

        // Mono's WebBrowser keeps no Url, so the page is found as the one new page in the temporary folder.
        private static void AssertPageHolds(string path, string text)
        {
            string[] before = Directory.GetFiles(Path.GetTempPath(), "*.html");
            Assert.IsAssignableFrom<WebBrowser>(PreviewOf(path));
            // Only pages absent before the preview count; a page from any other source written
            // meanwhile makes Single fail.
            string page = Assert.Single(Directory.GetFiles(Path.GetTempPath(), "*.html").Except(before));
            Assert.Contains(text, File.ReadAllText(page));
        }

        [Fact]
        public void GetFileTypeReadsTheLastExtensionInAnyCase()
        {
            // Only the text after the last dot counts, in any case: "my.report.v2.Xlt" gives Xlt
            // and so msExcel, while "archive.docx.zip" gives zip and so other.
            Assert.Equal(FileTypes.msWord, FileType.GetFileType("/home/REPORT.DOCX"));
            Assert.Equal(FileTypes.msExcel, FileType.GetFileType("/home/my.report.v2.Xlt"));
            Assert.Equal(FileTypes.msPpt, FileType.GetFileType("show.pps"));
            Assert.Equal(FileTypes.html, FileType.GetFileType("data.xml"));
            Assert.Equal(FileTypes.text, FileType.GetFileType("letter.rtf"));
            Assert.Equal(FileTypes.other, FileType.GetFileType("/home/README"));
            Assert.Equal(FileTypes.other, FileType.GetFileType("archive.docx.zip"));
        }

        [Fact]
        public void OfficeDocumentsShowAsPagesHoldingTheirText()
        {
            // A flat single-slide presentation that soffice can read directly and convert to pptx.
            string slides = "<?xml version=\"1.0\"?><office:document xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" xmlns:draw=\"urn:oasis:names:tc:opendocument:xmlns:drawing:1.0\" xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\" xmlns:svg=\"urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0\" office:version=\"1.2\" office:mimetype=\"application/vnd.oasis.opendocument.presentation\"><office:body><office:presentation><draw:page draw:name=\"One\"><draw:frame svg:x=\"1cm\" svg:y=\"1cm\" svg:width=\"20cm\" svg:height=\"3cm\"><draw:text-box><text:p>Slide words</text:p></draw:text-box></draw:frame></draw:page></office:presentation></office:body></office:document>";
            AssertPageHolds(MakeOfficeFile("letter.txt", "Letter words", "docx"), "Letter words");
            // The comma splits the line into two cells, and only the first cell's text is checked.
            AssertPageHolds(MakeOfficeFile("sheet.csv", "Sheet,words", "xls"), "Sheet");
            AssertPageHolds(MakeOfficeFile("slides.fodp", slides, "pptx"), "Slide words");
        }

        [Fact]
        public void HtmlPreviewOpensTheFileByItsAbsolutePath()
        {
            // A bare name puts the file in the current directory, so the preview is opened from a
            // relative path. The Guid keeps runs from clashing.
            string name = "page-" + Guid.NewGuid() + ".htm";
            File.WriteAllText(name, "<p>page</p>");
            try
            {
                Assert.IsType<HtmlPreview>(PreviewOf(name));
            }
            finally
            {
                File.Delete(name);
            }
        }

        [Fact]
        public void ImagePreviewShowsThePicture()
        {
            string path = Path.Combine(_folder, "picture.gif");
            using (Bitmap bitmap = new Bitmap(5, 3))
                bitmap.Save(path, ImageFormat.Gif);
            ImagePreview preview = (ImagePreview)PreviewOf(path);
            Image first = preview.Image;
            Assert.Equal(new Size(5, 3), first.Size);
            // a disposed image has let go of its file and memory, and no longer tells its size
            preview.Preview(path);
            Assert.Throws<ArgumentException>(() => first.Width);
            Image second = preview.Image;
            // Disposing the form also disposes the image still shown.
            preview.FindForm().Dispose();
            Assert.Throws<ArgumentException>(() => second.Width);
        }

        [Fact]
        public void MediaPreviewPlaysTheFile()
        {
            string path = MakeFile("song.wav", "");
            Assert.Equal("song.wav - Playing", ((MediaPreview)PreviewOf(path)).Text);
        }

        [Fact]
        public void PdfPreviewHoldsTheFile()
        {
            string path = MakeFile("book.pdf", "");
            // The control keeps the path it was given in src.
            Assert.Equal(path, ((PdfPreview)PreviewOf(path)).src);
        }

        [Fact]
        public void TextAndUnknownFilesShowTheirTextReadOnly()
        {
            foreach (string name in new[] { "notes.txt", "notes.log" })
            {
                TextPreview preview = (TextPreview)PreviewOf(MakeFile(name, "some notes"));
                Assert.Equal("some notes", preview.Text);
                Assert.True(preview.ReadOnly);
            }
            // Although rtf files map to the text type, the control words are stripped, so only the
            // plain words remain.
            Assert.Equal("some notes", PreviewOf(MakeFile("notes.rtf", @"{\rtf1\ansi some {\b notes}}")).Text);
        }

        [Fact]
        public void FoldersAndDrivesHaveNoPreview()
        {
            // Both the folder and its drive root must give the placeholder.
            foreach (string path in new[] { _folder, Path.GetPathRoot(_folder) })
                Assert.Equal("Preview not Available", PreviewOf(path).Text);
        }

        [Fact]
        public void AFileThatCannotBeShownHasNoPreviewAndReportsTheError()
        {
            // A .png holding text cannot be loaded, so the panel gets only the placeholder and the
            // window's second control carries the error message.
            Form window = Program.CreateWindow(MakeFile("broken.png", "not a picture"));
            Control panel = window.Controls[0];
            Assert.Equal("Preview not Available", Assert.Single(panel.Controls.Cast<Control>()).Text);
            Assert.NotEmpty(window.Controls[1].Text);
        }
    }
}
