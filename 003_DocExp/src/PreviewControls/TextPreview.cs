using System.IO;
using System.Windows.Forms;
using DocExp.Interfaces;

namespace DocExp.PreviewControls
{
    /// <summary>
    /// Previewing for text files is handled by a RichTextBox control
    /// which inherits from textbox control also.
    /// </summary>
    public class TextPreview : System.Windows.Forms.RichTextBox, IPreview
    {
        public TextPreview()
        {
            Multiline = true;
            ReadOnly = true;
        }

        #region IPreview Members

        /// <summary>
        /// Method to preview a text document(extensions - txt, rtf)
        /// using the RichTextBox control; an rtf file shows formatted.
        /// </summary>
        /// <param name="path">Path of the text document to be shown.</param>
        public void Preview(string path)
        {
            using (StreamReader sr = new StreamReader(path))
            {
                string str = sr.ReadToEnd();
                if (string.Equals(Path.GetExtension(path), ".rtf", System.StringComparison.OrdinalIgnoreCase))
                    this.Rtf = str;
                else
                    this.Text = str;
            }
        }

        #endregion
    }
}
