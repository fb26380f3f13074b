/*
 * Loads one row of tblCustomCodes whose Code matches the key given to the constructor, lets the
 * user edit its fields, and writes them back with an UPDATE keyed on the hidden IDNum. Each
 * visible editor's EditValueChanged goes to FormValueChanged, which marks the form dirty once
 * loading has finished, enabling Save and adding an unsaved marker to the title. Saving always
 * passes through IsRecordSaved, reached from the Save button without a prompt and from FormClosing
 * with a Yes/No/Cancel prompt.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ICD10Solution
{
    public class XtraCustomCodeDetails : DevExpress.XtraEditors.XtraForm
    {
        private bool _isDirty;
        private bool _locked;
        private bool _readOnly;
        private IContainer components;
        private TextEdit TextCode;
        private TextEdit textDescription;
        private SimpleButton btnSave;
        private CheckEdit checkEdit1;
        private TextEdit textLevelA;
        private TextEdit textLevelB;
        private GroupControl groupControl1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private TextEdit TextIDNum;
        private LabelControl labelControl4;
        private MemoEdit textCustom;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TextEdit textEditType;
        private LabelControl labelControl7;
        private TextEdit textEditFee;
        private string _currentCodeKey = "";
        /// <summary>
        /// Starts true so that change events raised by InitializeComponent and by the loading
        /// assignments do not count as edits; LoadCodeRecord clears it only when a row is found, so
        /// if no row is found later edits never enable Save.
        /// </summary>
        private bool _preventDirty = true;
        public XtraCustomCodeDetails(string strCode)
        {
            this.InitializeComponent();
            this._currentCodeKey = strCode;
            // With a null or empty key nothing is loaded, _preventDirty stays true and the title
            // stays "Favorites Library".
            if (!string.IsNullOrEmpty(this._currentCodeKey))
            {
                this._preventDirty = true;
                this.LoadCodeRecord();
                // Resets the flags after loading so the form opens clean and Save starts disabled.
                this._isDirty = false;
                this.UpdateFormTitle();
            }
        }
        /// <summary>
        /// Syncs the Save button and the title with _isDirty. The suffix checks keep the marker
        /// from being added twice or trimmed when absent: "Favorites Library... (Unsaved)" loses
        /// its last 13 characters and becomes "Favorites Library" again.
        /// </summary>
        private void UpdateFormTitle()
        {
            if (this._isDirty)
            {
                this.btnSave.Enabled = true;
                if (!this.Text.EndsWith("... (Unsaved)"))
                {
                    this.Text += "... (Unsaved)";
                }
            }
            else
            {
                this.btnSave.Enabled = false;
                if (this.Text.EndsWith("... (Unsaved)"))
                {
                    this.Text = this.Text.Substring(0, this.Text.Length - "... (Unsaved)".Length);
                }
            }
            if (this.checkEdit1.Checked)
            {
                this.checkEdit1.Text = "Valid!";
                return;
            }
            this.checkEdit1.Text = "Non Valid!";
        }
        /// <summary>
        /// Shared by every editor except the hidden TextIDNum. While _preventDirty is set, a change
        /// resets the dirty state instead of setting it.
        /// </summary>
        private void FormValueChanged(object sender, EventArgs e)
        {
            if (!this._preventDirty)
            {
                this._isDirty = true;
                this.btnSave.Enabled = true;
            }
            else
            {
                this._isDirty = false;
                this.btnSave.Enabled = false;
            }
            this.UpdateFormTitle();
        }
        private void LoadCodeRecord()
        {
            try
            {
                // Single quotes in the key are doubled so it stays inside the SQL string literal;
                // only the first returned row is used.
                DataSet ds = BioToolsDLL.DataIntel.GetDataSet("SELECT * FROM [tblCustomCodes] WHERE Code = '" + this._currentCodeKey.Replace("'", "''") + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.TextIDNum.Text = ds.Tables[0].Rows[0]["IDNum"].ToString();
                    this.TextCode.Text = ds.Tables[0].Rows[0]["Code"].ToString();
                    this.textDescription.Text = ds.Tables[0].Rows[0]["Description"].ToString();
                    this.textEditType.Text = ds.Tables[0].Rows[0]["Type"].ToString();
                    try
                    {
                        // Fee is parsed from its text; any conversion failure, such as an empty
                        // value, falls back to 0.
                        this.textEditFee.EditValue = Convert.ToDouble(ds.Tables[0].Rows[0]["Fee"].ToString());
                    }
                    catch
                    {
                        this.textEditFee.EditValue = 0;
                    }
                    this.textLevelA.Text = ds.Tables[0].Rows[0]["Level1"].ToString();
                    this.textLevelB.Text = ds.Tables[0].Rows[0]["Level2"].ToString();
                    this.textCustom.Text = ds.Tables[0].Rows[0]["CustomInfo1"].ToString();
                    // Validation must parse as an integer: 1 checks the box and any other number
                    // clears it, while non-numeric text throws into the outer catch.
                    if (Convert.ToInt32(ds.Tables[0].Rows[0]["Validation"].ToString()) == 1)
                    {
                        this.checkEdit1.Checked = true;
                        this.checkEdit1.Text = "Valid!";
                    }
                    else
                    {
                        this.checkEdit1.Checked = false;
                        this.checkEdit1.Text = "Non Valid!";
                    }
                    this._preventDirty = false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, BioToolsDLL.PrivateBrandDetails.ApplicationName);
                // The constructor is still running, so the form cannot close yet; closing is
                // attached to Shown, and the form shuts as soon as it appears after the message.
                base.Shown += delegate { base.Close(); };
            }
        }
        public bool IsRecordSaved()
        {
            return this.IsRecordSaved(false);
        }
        /// <summary>
        /// Returns true when nothing is pending or the changes were saved or discarded, and false
        /// on Cancel or a failed save, which ThisFormClosing turns into a cancelled close. Passing
        /// true skips the prompt and acts as Yes.
        /// </summary>
        public bool IsRecordSaved(bool saveIfPossible)
        {
            if (!this._isDirty)
            {
                return true;
            }
            DialogResult dialogResult = DialogResult.Yes;
            if (!saveIfPossible)
            {
                dialogResult = XtraMessageBox.Show("You haven't saved the changes made to the code you were viewing." + Environment.NewLine + Environment.NewLine + "Would you like to Save these changes before closing?", "Save Changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            switch (dialogResult)
            {
                case DialogResult.Yes:
                    if (!this.Save())
                    {
                        return false;
                    }
                    this._isDirty = false;
                    base.DialogResult = DialogResult.OK;
                    // After a successful save the form is marked OK and disposed directly.
                    base.Dispose();
                    return true;
                case DialogResult.No:
                    // Discards edits only by clearing the flag so the close can go ahead; the
                    // record is not reloaded.
                    this._isDirty = false;
                    return true;
                default:
                    return false;
            }
        }
        private bool Save()
        {
            // The checked state goes in as its "True"/"False" text, and the integer returned is
            // written to Validation.
            int validation = BioToolsDLL.Utilities.checkedValueInt(this.checkEdit1.Checked.ToString());
            int idNum = 0;
            try
            {
                // IDNum comes from the hidden field set by LoadCodeRecord. If it does not parse,
                // the error is shown and Close is requested, and idNum stays 0.
                idNum = int.Parse(this.TextIDNum.Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Error: " + ex.Message, BioToolsDLL.PrivateBrandDetails.ApplicationName);
                base.Close();
            }
            string code = "";
            try
            {
                // Quotes are stripped rather than escaped, so "O'Neil" is stored as "ONeil".
                code = this.TextCode.Text.Replace("'", "");
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Error: " + ex.Message, BioToolsDLL.PrivateBrandDetails.ApplicationName);
                base.Close();
            }
            string description = "";
            string type = "";
            string level1 = "";
            string level2 = "";
            string customInfo1 = "";
            try
            {
                description = this.textDescription.Text.Replace("'", "");
                // Type also loses forward and back slashes.
                type = this.textEditType.Text.Replace("'", "").Replace("/", "").Replace("\\", "");
                level1 = this.textLevelA.Text.Replace("'", "");
                level2 = this.textLevelB.Text.Replace("'", "");
                customInfo1 = this.textCustom.Text.Replace("'", "");
            }
            catch
            {
            }
            try
            {
                // Fee is formatted with the invariant culture so the decimal separator is a
                // period, giving 12.5 instead of 12,5 on comma-decimal systems.
                BioToolsDLL.DataIntel.ExecuteNonQuery("UPDATE [tblCustomCodes] SET [Code] = '" + code
                    + "', [Description] = '" + description
                    + "', [Type] = '" + type
                    + "', [Fee] = " + Convert.ToString(this.textEditFee.EditValue, System.Globalization.CultureInfo.InvariantCulture)
                    + ", [Level1] = '" + level1
                    + "', [Level2] = '" + level2
                    + "', [Validation] = " + validation
                    + ", CustomInfo1 = '" + customInfo1
                    + "' WHERE [IDNum] = " + idNum);
                XtraMessageBox.Show("Modifications Saved!  ", BioToolsDLL.PrivateBrandDetails.ApplicationName);
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Error: " + ex.Message, BioToolsDLL.PrivateBrandDetails.ApplicationName);
                return false;
            }
        }
        /// <summary>
        /// Reuses the no-prompt path, so a successful save also closes the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.IsRecordSaved(true);
        }
        /// <summary>
        /// Hooked to FormClosing in InitializeComponent; any false result keeps the form open.
        /// </summary>
        public void ThisFormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.IsRecordSaved())
            {
                e.Cancel = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. All editors except TextIDNum report to FormValueChanged; checkEdit1
        /// starts checked, Fee starts at "0" with a numeric currency mask, and btnSave starts
        /// disabled as the AcceptButton, so Enter saves once it is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ICD10Solution.XtraCustomCodeDetails));
            this.TextCode = new TextEdit();
            this.textDescription = new TextEdit();
            this.btnSave = new SimpleButton();
            this.checkEdit1 = new CheckEdit();
            this.textLevelA = new TextEdit();
            this.textLevelB = new TextEdit();
            this.groupControl1 = new GroupControl();
            this.textCustom = new MemoEdit();
            this.TextIDNum = new TextEdit();
            this.labelControl7 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.textEditFee = new TextEdit();
            this.textEditType = new TextEdit();
            Label mainID4Label = new Label();
            Label textLabel = new Label();
            Label level1CategoryTextLabel = new Label();
            Label level2CategoryTextLabel = new Label();
            Label descriptionL2Label = new Label();
            ((System.ComponentModel.ISupportInitialize)this.TextCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textLevelA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textLevelB.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.textCustom.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.TextIDNum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditFee.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditType.Properties).BeginInit();
            base.SuspendLayout();
            mainID4Label.AutoSize = true;
            mainID4Label.Location = new Point(24, 25);
            mainID4Label.Name = "mainID4Label";
            mainID4Label.Size = new Size(53, 13);
            mainID4Label.TabIndex = 1;
            mainID4Label.Text = "Main ID4:";
            textLabel.AutoSize = true;
            textLabel.Location = new Point(44, 61);
            textLabel.Name = "textLabel";
            textLabel.Size = new Size(33, 13);
            textLabel.TabIndex = 2;
            textLabel.Text = "Text:";
            level1CategoryTextLabel.AutoSize = true;
            level1CategoryTextLabel.Location = new Point(24, 92);
            level1CategoryTextLabel.Name = "level1CategoryTextLabel";
            level1CategoryTextLabel.Size = new Size(112, 13);
            level1CategoryTextLabel.TabIndex = 4;
            level1CategoryTextLabel.Text = "Level1Category Text:";
            level2CategoryTextLabel.AutoSize = true;
            level2CategoryTextLabel.Location = new Point(24, 129);
            level2CategoryTextLabel.Name = "level2CategoryTextLabel";
            level2CategoryTextLabel.Size = new Size(112, 13);
            level2CategoryTextLabel.TabIndex = 6;
            level2CategoryTextLabel.Text = "Level2Category Text:";
            descriptionL2Label.AutoSize = true;
            descriptionL2Label.Location = new Point(24, 181);
            descriptionL2Label.Name = "descriptionL2Label";
            descriptionL2Label.Size = new Size(78, 13);
            descriptionL2Label.TabIndex = 8;
            descriptionL2Label.Text = "Description L2:";
            this.TextCode.Location = new Point(80, 29);
            this.TextCode.Name = "TextCode";
            this.TextCode.Properties.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.TextCode.Properties.Appearance.Options.UseFont = true;
            this.TextCode.Size = new Size(111, 20);
            this.TextCode.TabIndex = 1;
            this.TextCode.EditValueChanged += new EventHandler(this.FormValueChanged);
            this.textDescription.Location = new Point(80, 55);
            this.textDescription.Name = "textDescription";
            this.textDescription.Size = new Size(519, 20);
            this.textDescription.TabIndex = 3;
            this.textDescription.EditValueChanged += new EventHandler(this.FormValueChanged);
            this.btnSave.Appearance.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Enabled = false;
            this.btnSave.Image = ICD10Solution.Properties.Resources.check;
            this.btnSave.ImageLocation = ImageLocation.MiddleLeft;
            this.btnSave.Location = new Point(499, 289);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new Point(511, 29);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.checkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit1.Properties.Caption = "Valid?";
            this.checkEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style13;
            this.checkEdit1.Size = new Size(88, 22);
            this.checkEdit1.TabIndex = 2;
            this.checkEdit1.EditValueChanged += new EventHandler(this.FormValueChanged);
            this.textLevelA.Location = new Point(80, 81);
            this.textLevelA.Name = "textLevelA";
            this.textLevelA.Size = new Size(519, 20);
            this.textLevelA.TabIndex = 4;
            this.textLevelA.EditValueChanged += new EventHandler(this.FormValueChanged);
            this.textLevelB.Location = new Point(80, 107);
            this.textLevelB.Name = "textLevelB";
            this.textLevelB.Size = new Size(519, 20);
            this.textLevelB.TabIndex = 5;
            this.textLevelB.EditValueChanged += new EventHandler(this.FormValueChanged);
            this.groupControl1.Controls.Add(this.textCustom);
            this.groupControl1.Controls.Add(this.TextIDNum);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.textLevelB);
            this.groupControl1.Controls.Add(this.textLevelA);
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.btnSave);
            this.groupControl1.Controls.Add(this.textDescription);
            this.groupControl1.Controls.Add(this.textEditFee);
            this.groupControl1.Controls.Add(this.textEditType);
            this.groupControl1.Controls.Add(this.TextCode);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.LookAndFeel.SkinName = "Dark Side";
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(613, 324);
            this.groupControl1.TabIndex = 0;
            this.textCustom.Location = new Point(80, 133);
            this.textCustom.Name = "textCustom";
            this.textCustom.Size = new Size(519, 145);
            this.textCustom.TabIndex = 10;
            this.textCustom.EditValueChanged += new EventHandler(this.FormValueChanged);
            this.TextIDNum.Location = new Point(17, 189);
            this.TextIDNum.Name = "TextIDNum";
            this.TextIDNum.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.TextIDNum.Properties.Appearance.Options.UseForeColor = true;
            this.TextIDNum.Size = new Size(22, 20);
            this.TextIDNum.TabIndex = 9;
            this.TextIDNum.Visible = false;
            this.labelControl7.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.labelControl7.Location = new Point(197, 32);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(22, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Fee:";
            this.labelControl6.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.labelControl6.Location = new Point(342, 32);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(28, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Type:";
            this.labelControl5.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.labelControl5.Location = new Point(45, 32);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(29, 13);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "Code:";
            this.labelControl4.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.labelControl4.Location = new Point(17, 58);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(57, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Description:";
            this.labelControl1.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.labelControl1.Location = new Point(31, 84);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(43, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Chapter:";
            this.labelControl2.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.labelControl2.Location = new Point(46, 110);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(28, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Block:";
            this.labelControl3.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            this.labelControl3.Location = new Point(42, 136);
            this.labelControl3.LookAndFeel.SkinName = "Dark Side";
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(32, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Notes:";
            this.textEditFee.EditValue = "0";
            this.textEditFee.Location = new Point(225, 29);
            this.textEditFee.Name = "textEditFee";
            this.textEditFee.Properties.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textEditFee.Properties.Appearance.Options.UseFont = true;
            this.textEditFee.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditFee.Properties.Mask.EditMask = "c";
            this.textEditFee.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditFee.Size = new Size(111, 20);
            this.textEditFee.TabIndex = 1;
            this.textEditFee.EditValueChanged += new EventHandler(this.FormValueChanged);
            this.textEditType.Location = new Point(376, 29);
            this.textEditType.Name = "textEditType";
            this.textEditType.Properties.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textEditType.Properties.Appearance.Options.UseFont = true;
            this.textEditType.Size = new Size(111, 20);
            this.textEditType.TabIndex = 1;
            this.textEditType.EditValueChanged += new EventHandler(this.FormValueChanged);
            base.AcceptButton = this.btnSave;
            base.ClientSize = new Size(613, 324);
            base.Controls.Add(this.groupControl1);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.LookAndFeel.SkinName = "Dark Side";
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "XtraCustomCodeDetails";
            this.Text = "Favorites Library";
            base.FormClosing += new FormClosingEventHandler(this.ThisFormClosing);
            ((System.ComponentModel.ISupportInitialize)this.TextCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textLevelA.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textLevelB.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.textCustom.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.TextIDNum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditFee.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditType.Properties).EndInit();
            base.ResumeLayout(false);
        }
    }
}
