/*
 * Drives the XtraCustomCodeDetails dialog against a fresh SQLite file for each test. The
 * constructor recreates ICD10.db, builds tblCustomCodes from tblCustomCodes.sql, inserts rows 7
 * and 8, and starts a timer that answers each message box with the next queued result and records
 * its caption and text in _boxes. Each test opens the dialog by code and changes fields found by
 * name. It then checks the title, the Save button, the boxes shown and the row read back through
 * DataIntel. Message boxes are modal, so a test queues its answers before the action that shows
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BioToolsDLL;
using DevExpress.XtraEditors;
using ICD10Solution;
using Xunit;

namespace Tests
{
    public class CustomCodeDialogTests : IDisposable
    {
        private const string Database = "ICD10.db";
        private readonly List<string> _boxes = new List<string>();
        private readonly Queue<string> _answers = new Queue<string>();
        private readonly List<Form> _answered = new List<Form>();
        private readonly Timer _answerer = new Timer();

        public CustomCodeDialogTests()
        {
            // SQLite opens an empty file as a new database. DataIntel opens with FailIfMissing, so
            // the file has to exist.
            File.WriteAllBytes(Database, new byte[0]);
            DataIntel.ExecuteNonQuery(File.ReadAllText("tblCustomCodes.sql"));
            DataIntel.ExecuteNonQuery("INSERT INTO tblCustomCodes VALUES (7, 'A00.0', 'Cholera', 'ICD10', 12.5, 'Infectious diseases', 'Intestinal', 1, 'Note')");
            // Row 8 differs from row 7 where the dialog branches: its fee is NULL and its valid
            // flag is 0.
            DataIntel.ExecuteNonQuery("INSERT INTO tblCustomCodes VALUES (8, 'B01', 'Varicella', 'ICD10', NULL, 'Viral', 'Skin', 0, '')");
            // answers each message box with the next button's result, and writes down what it said
            // (Mono's message box is a MessageBoxForm that keeps its text in msgbox_text)
            _answerer.Interval = 50;
            // A Windows Forms timer ticks on the UI thread while any message loop runs, including
            // the modal loop of an open message box. That lets it answer boxes that the dialog
            // shows during a test's own call.
            _answerer.Tick += delegate
            {
                // Except skips boxes that are already answered but not yet gone. ToList copies the
                // list first, because setting DialogResult closes a box and changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).Except(_answered).ToList())
                {
                    _answered.Add(box);
                    string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    _boxes.Add(box.Text + ": " + text.Trim());
                    // With nothing queued, the box gets Cancel; otherwise the queued name, such as
                    // "Yes" or "OK", is parsed into a DialogResult.
                    box.DialogResult = _answers.Count == 0 ? DialogResult.Cancel : (DialogResult)Enum.Parse(typeof(DialogResult), _answers.Dequeue());
                }
            };
            _answerer.Start();
        }

        public void Dispose()
        {
            _answerer.Dispose();
        }

        /// <summary>
        /// Searches the whole control tree by Name; Single throws when the name is missing or
        /// repeated.
        /// </summary>
        private static T Field<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true).Single();
        }

        private static DataRow Row(int id)
        {
            // Rows[0] throws when no row has that IDNum.
            return DataIntel.GetDataSet("SELECT * FROM tblCustomCodes WHERE IDNum = " + id).Tables[0].Rows[0];
        }

        private XtraCustomCodeDetails Open(string code)
        {
            XtraCustomCodeDetails dialog = new XtraCustomCodeDetails(code);
            // Show rather than ShowDialog, so the test goes on while the dialog is open.
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void OpeningACodeShowsItsRow()
        {
            XtraCustomCodeDetails dialog = Open("A00.0");
            Assert.Equal("Favorites Library", dialog.Text);
            Assert.Equal("A00.0", Field<TextEdit>(dialog, "TextCode").Text);
            // Expects a decimal, which the stub's EditValue gives only under a numeric mask.
            Assert.Equal(12.5m, Field<TextEdit>(dialog, "textEditFee").EditValue);
            Assert.Equal("ICD10", Field<TextEdit>(dialog, "textEditType").Text);
            Assert.Equal("Cholera", Field<TextEdit>(dialog, "textDescription").Text);
            Assert.Equal("Infectious diseases", Field<TextEdit>(dialog, "textLevelA").Text);
            Assert.Equal("Intestinal", Field<TextEdit>(dialog, "textLevelB").Text);
            Assert.Equal("Note", Field<MemoEdit>(dialog, "textCustom").Text);
            Assert.Equal("Valid!", Field<CheckEdit>(dialog, "checkEdit1").Text);
            // Loading the row must not count as an edit.
            Assert.False(Field<SimpleButton>(dialog, "btnSave").Enabled);
            dialog.Close();

            dialog = Open("B01");
            Assert.Equal("Non Valid!", Field<CheckEdit>(dialog, "checkEdit1").Text);
            // Whatever text the NULL fee leaves in the box, a failed parse in the stub's EditValue
            // gives 0.
            Assert.Equal(0m, Field<TextEdit>(dialog, "textEditFee").EditValue);
            dialog.Close();
            Assert.Empty(_boxes);
        }

        [Fact]
        public void EditingMarksTheDialogUnsavedAndTickingChangesTheBoxsWords()
        {
            XtraCustomCodeDetails dialog = Open("A00.0");
            Field<TextEdit>(dialog, "textLevelB").Text = "Bowel";
            Assert.Equal("Favorites Library... (Unsaved)", dialog.Text);
            Assert.True(Field<SimpleButton>(dialog, "btnSave").Enabled);
            CheckEdit valid = Field<CheckEdit>(dialog, "checkEdit1");
            valid.Checked = false;
            Assert.Equal("Non Valid!", valid.Text);
            valid.Checked = true;
            Assert.Equal("Valid!", valid.Text);
            Assert.Equal("Favorites Library... (Unsaved)", dialog.Text);
            // Dispose rather than Close, so the unsaved-changes question is not asked.
            dialog.Dispose();
        }

        [Fact]
        public void SaveWritesEveryFieldAndClosesTheDialog()
        {
            XtraCustomCodeDetails dialog = Open("A00.0");
            Field<TextEdit>(dialog, "TextCode").Text = "A00.1";
            // A double here: the stub converts it to decimal and formats it with the mask's
            // EditMask.
            Field<TextEdit>(dialog, "textEditFee").EditValue = 20.25;
            Field<TextEdit>(dialog, "textEditType").Text = "Custom";
            Field<TextEdit>(dialog, "textDescription").Text = "Cholera, other";
            Field<TextEdit>(dialog, "textLevelA").Text = "Chapter I";
            Field<TextEdit>(dialog, "textLevelB").Text = "Block A00";
            Field<MemoEdit>(dialog, "textCustom").Text = "New note";
            Field<CheckEdit>(dialog, "checkEdit1").Checked = false;
            _answers.Enqueue("OK");
            Field<SimpleButton>(dialog, "btnSave").PerformClick();

            Assert.Equal(new[] { PrivateBrandDetails.ApplicationName + ": Modifications Saved!" }, _boxes);
            Assert.True(dialog.IsDisposed);
            // SQLite returns integers as long and real numbers as double, hence 7L, 0L for the
            // unticked box, and 20.25.
            Assert.Equal(new object[] { 7L, "A00.1", "Cholera, other", "Custom", 20.25, "Chapter I", "Block A00", 0L, "New note" },
                Row(7).ItemArray);
        }

        [Fact]
        public void ASaveThatFailsKeepsTheDialogAndItsEdits()
        {
            XtraCustomCodeDetails dialog = Open("A00.0");
            Field<TextEdit>(dialog, "textDescription").Text = "Cholera, other";
            // Without the file, DataIntel's open with FailIfMissing throws, so the save fails.
            File.Delete(Database);
            _answers.Enqueue("OK");
            Field<SimpleButton>(dialog, "btnSave").PerformClick();

            Assert.StartsWith(PrivateBrandDetails.ApplicationName + ": Error: ", Assert.Single(_boxes));
            Assert.False(dialog.IsDisposed);
            Assert.Equal("Favorites Library... (Unsaved)", dialog.Text);
            Assert.Equal("Cholera, other", Field<TextEdit>(dialog, "textDescription").Text);
            dialog.Dispose();
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsks()
        {
            // Each answer is also typed in as the description, so the row shows whether that pass
            // saved. After "Yes", row 7 reads "Yes", and the "No" and "Cancel" passes must leave
            // it that way.
            foreach (string answer in new[] { "Yes", "No", "Cancel" })
            {
                XtraCustomCodeDetails dialog = Open("A00.0");
                Field<TextEdit>(dialog, "textDescription").Text = answer;
                _answers.Enqueue(answer);
                // The second answer is for any further box, such as a save confirmation after Yes.
                // When no box takes it, it is cleared below.
                _answers.Enqueue("OK");
                dialog.Close();

                Assert.StartsWith("Save Changes?: You haven't saved the changes", _boxes[0]);
                Assert.Equal(answer == "Yes", answer.Equals(Row(7)["Description"]));
                // Cancel keeps the dialog up; Yes and No end with it disposed or hidden.
                Assert.Equal(answer != "Cancel", dialog.IsDisposed || !dialog.Visible);
                _boxes.Clear();
                _answers.Clear();
                dialog.Dispose();
            }
        }

        [Fact]
        public void AnUnknownCodeOpensAnEmptyDialogThatSavesNothing()
        {
            XtraCustomCodeDetails dialog = Open("Z99");
            Assert.Equal("", Field<TextEdit>(dialog, "TextCode").Text);
            Field<TextEdit>(dialog, "textDescription").Text = "Anything";
            // Save stays disabled for a code that has no row.
            Assert.False(Field<SimpleButton>(dialog, "btnSave").Enabled);
            dialog.Close();
            Assert.True(dialog.IsDisposed || !dialog.Visible);
            Assert.Empty(_boxes);
            Assert.Equal("Cholera", Row(7)["Description"]);
        }

        [Fact]
        public void AnUnreadableDatabaseShowsTheErrorAndTheStartEndsQuietly()
        {
            File.WriteAllText(Database, "not a database, though long enough to be taken for one's header");
            // Runs the program's Main with "A00.0" through reflection. It must return after
            // showing one box with the application's caption, rather than throwing.
            typeof(XtraCustomCodeDetails).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "A00.0" } });
            Assert.StartsWith(PrivateBrandDetails.ApplicationName + ": ", Assert.Single(_boxes));
        }
    }
}
