/*
 * A modal dialog that gathers the settings for an Excel survey export: sheet name, title, summary,
 * output path, a list of grade names typed into a one-column grid, a single-testee flag, a comment
 * read-only flag and a date/time. The caller creates the form, shows it modally and, once it
 * returns DialogResult.OK, reads the public properties. Most properties read their controls on
 * demand and return trimmed text. customDateTime and isCommentReadonly are instead fields that
 * control events keep up to date. OnOkClick checks all inputs before it sets the result, so an OK
 * result means those checks passed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors.DateTimeAdv;

namespace AhpCtrl
{
    public class FormFceXlsSurveyOptions : MetroForm
    {
        /// <summary>
        /// Set to the current time by both constructors, then kept in step with dateTimeInput1 by
        /// its ValueChanged and LockUpdateChanged handlers.
        /// </summary>
        private DateTime customDateTime;
        /// <summary>
        /// Starts true and is written only by OnCommentsReadonlyCheckedChanged, which stores the
        /// inverse of the check box, so the box left unchecked means read-only.
        /// </summary>
        private bool isCommentReadonly;

        private System.ComponentModel.IContainer components;
        private ButtonX buttonXOk;
        private ButtonX buttonXCancel;
        private TextBoxX textBoxPath;
        private SuperGridControl gridControlLevels;
        private TextBoxX textBoxName;
        private TextBoxX textBoxTitle;
        private TextBoxX textBoxSummary;
        private CheckBoxX checkBoxSingle;
        private SuperTooltip superTooltip;
        private GridColumn columnHeaderText;
        private CheckBoxX checkBoxCommentsReadonly;
        private LabelX labelDateTimeFormat;
        private DateTimeInput dateTimeInput1;

        public string SheetName
        {
            get { return textBoxName.Text.Trim(); }
        }

        public string TitleName
        {
            get { return textBoxTitle.Text.Trim(); }
        }

        public string SummaryName
        {
            get { return textBoxSummary.Text.Trim(); }
        }

        public string FilePathname
        {
            get { return textBoxPath.Text.Trim(); }
        }

        public bool IsSingleTestee
        {
            get { return checkBoxSingle.Checked; }
        }

        public DateTime CustomDateTime
        {
            get { return customDateTime; }
        }

        public bool IsCommentReadonly
        {
            get { return isCommentReadonly; }
        }

        public List<string> LevelTexts
        {
            // Returns the non-blank grade names from first cells of rows that are not deleted, in
            // grid order and untrimmed. It returns null when fewer than two are found, so callers
            // must test for null. For example, rows "A", "  ", "B" give ["A","B"], while "A" alone
            // gives null. Duplicates are not removed here; OnOkClick rejects them before the
            // dialog closes.
            get
            {
                List<string> texts = new List<string>();

                if (gridControlLevels.PrimaryGrid.Rows.Count <= 1)
                    return null;

                foreach (GridRow row in gridControlLevels.PrimaryGrid.Rows)
                {
                    if (row.IsDeleted)
                        continue;

                    if (row.Cells[0].Value == null)
                        continue;

                    if (row.Cells[0].Value.ToString().Trim().Length > 0)
                        texts.Add(row.Cells[0].Value.ToString());
                }

                if (texts.Count <= 1)
                    return null;

                return texts;
            }
        }

        /// <summary>
        /// InitializeComponent must run before RefreshLanguage and the value assignments, because
        /// those write to controls it creates. Setting isCommentReadonly first is safe because
        /// InitializeComponent never changes the check box state, so the CheckedChanged handler
        /// does not fire and overwrite it.
        /// </summary>
        public FormFceXlsSurveyOptions()
        {
            isCommentReadonly = true;   // default is readonly

            InitializeComponent();

            RefreshLanguage();

            textBoxName.Text = "";

            dateTimeInput1.Value = DateTime.Now;

            customDateTime = DateTime.Now;
        }

        public FormFceXlsSurveyOptions(string sheetName)
        {
            isCommentReadonly = true;   // default is readonly

            InitializeComponent();

            RefreshLanguage();

            textBoxName.Text = sheetName;
            // If sheetName is null, the title falls back to an empty string, which OnOkClick later
            // rejects as an empty title.
            textBoxTitle.Text = sheetName ?? "";

            customDateTime = DateTime.Now;

            dateTimeInput1.Value = DateTime.Now;
        }

        /// <summary>
        /// textBoxPath is read-only, so this handler, hooked to the box's custom button, is the
        /// only way to set the path. The file name offered first is the trimmed title. The path
        /// changes only when the user confirms the dialog, and cancelling keeps the previous value.
        /// </summary>
        private void OnFileSelect(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            // default file name
            saveFileDialog.FileName = textBoxTitle.Text.Trim();

            saveFileDialog.DefaultExt = "xlsx";
            saveFileDialog.Filter = @"Excel file (*.xlsx)|*.xlsx";
            saveFileDialog.Title = @"Save an Excel File";

            if (DialogResult.OK == saveFileDialog.ShowDialog(this))
            {
                textBoxPath.Text = saveFileDialog.FileName;
            }

            saveFileDialog.Dispose();
        }

        private void OnCommentsSelect(object sender, EventArgs s)
        {
        }

        /// <summary>
        /// The checks run in a fixed order: grade count, duplicate grades, sheet name, title, then
        /// path. The first check that fails shows its message and returns, leaving the dialog open.
        /// The OK button has no DialogResult of its own, so setting DialogResult at the end is what
        /// closes the modal form.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            List<string> levelNames = new List<string>();

            if (gridControlLevels.PrimaryGrid.Rows.Count <= 1)
            {
                MessageBoxEx.Show(FceEvaForm.NumberMustLargeThan2, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (GridRow row in gridControlLevels.PrimaryGrid.Rows)
            {
                if (row.IsDeleted)
                    continue;

                if (row.Cells[0].Value == null)
                    continue;

                if (row.Cells[0].Value.ToString().Trim().Length <= 0)
                    continue;

                // Names are compared trimmed, so "A" and " A " count as duplicates, although the
                // untrimmed text is what gets stored.
                foreach (string name in levelNames)
                {
                    if (name.Trim() == row.Cells[0].Value.ToString().Trim())
                    {
                        MessageBoxEx.Show(FceEvaForm.DupGradeName + name.Trim(), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                levelNames.Add(row.Cells[0].Value.ToString());
            }

            // The row-count test above only sees raw rows. This second test counts names that are
            // actually usable, so blank or deleted rows cannot satisfy the minimum of two.
            if (levelNames.Count <= 1)
            {
                MessageBoxEx.Show(FceEvaForm.NumberMustLargeThan2, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (textBoxName.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(FceEvaForm.EmptySheetName, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (textBoxTitle.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(FceEvaForm.EmptyTitle, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (textBoxPath.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(FceEvaForm.EmptyFilePathname, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void OnLevelsEndEdit(object sender, GridEditEventArgs e)
        {
            List<string> texts = new List<string>();

            if (gridControlLevels.PrimaryGrid.Rows.Count <= 1)
                return;

            foreach (GridRow row in gridControlLevels.PrimaryGrid.Rows)
            {
                if (row.IsDeleted)
                    continue;

                if (row.Cells[0].Value == null)
                    continue;

                if (row.Cells[0].Value.ToString().Trim().Length > 0)
                    texts.Add(row.Cells[0].Value.ToString());
            }
        }

        /// <summary>
        /// Fills every visible caption, watermark and tooltip from the static strings on
        /// FceEvaForm. The culture name is lowercased, so "zh-CN" matches. In that culture the
        /// path, name, title and summary tooltips use default sizes; other cultures give every
        /// tooltip an explicit size, which replaces the empty tooltips set in InitializeComponent.
        /// </summary>
        private void RefreshLanguage()
        {
            string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

            Text = FceEvaForm.LanguageXlsSurveyOptions;

            labelDateTimeFormat.Text = FceEvaForm.LanguageTimeFormat;

            columnHeaderText.HeaderText = FceEvaForm.LanguageTwoLevelFourUnlimited;

            checkBoxSingle.Text = FceEvaForm.LanguageShowIndividuals;
            checkBoxCommentsReadonly.Text = FceEvaForm.LanguageCommentsReadonly;

            textBoxName.WatermarkText = "";
            textBoxTitle.WatermarkText = FceEvaForm.TitleNote;
            textBoxSummary.WatermarkText = FceEvaForm.SummaryNote;

            textBoxPath.WatermarkText = FceEvaForm.PathNote;

            buttonXOk.Text = FceEvaForm.LanguageOK;
            buttonXCancel.Text = FceEvaForm.LanguageCancel;

            if (culture == "zh-cn")
            {
                superTooltip.SetSuperTooltip(textBoxPath, new SuperTooltipInfo(FceEvaForm.LanguageFilePath, "", FceEvaForm.PathNote, null, null, eTooltipColor.System));
                superTooltip.SetSuperTooltip(gridControlLevels, new SuperTooltipInfo(FceEvaForm.LanguageGradeNames, "", FceEvaForm.TextHintNote, null, null, eTooltipColor.System, true, true, new Size(215, 136)));
                superTooltip.SetSuperTooltip(textBoxName, new SuperTooltipInfo(FceEvaForm.LanguageSheetName, "", "", null, null, eTooltipColor.System));
                superTooltip.SetSuperTooltip(textBoxTitle, new SuperTooltipInfo(FceEvaForm.LanguageTitleName, "", FceEvaForm.TitleNote, null, null, eTooltipColor.System));
                superTooltip.SetSuperTooltip(textBoxSummary, new SuperTooltipInfo(FceEvaForm.LanguageSummaryOnReport, "", FceEvaForm.SummaryNote, null, null, eTooltipColor.System));
            }
            else
            {
                superTooltip.SetSuperTooltip(textBoxPath, new SuperTooltipInfo(FceEvaForm.LanguageFilePath, "", FceEvaForm.PathNote, null, null, eTooltipColor.System, true, true, new Size(285, 66)));
                superTooltip.SetSuperTooltip(gridControlLevels, new SuperTooltipInfo(FceEvaForm.LanguageGradeNames, "", FceEvaForm.TextHintNote, null, null, eTooltipColor.System, true, true, new Size(355, 145)));
                superTooltip.SetSuperTooltip(textBoxName, new SuperTooltipInfo(FceEvaForm.LanguageSheetName, "", "", null, null, eTooltipColor.System, true, true, new Size(215, 46)));
                superTooltip.SetSuperTooltip(textBoxTitle, new SuperTooltipInfo(FceEvaForm.LanguageTitleName, "", FceEvaForm.TitleNote, null, null, eTooltipColor.System, true, true, new Size(215, 46)));
                superTooltip.SetSuperTooltip(textBoxSummary, new SuperTooltipInfo(FceEvaForm.LanguageSummaryOnReport, "", FceEvaForm.SummaryNote, null, null, eTooltipColor.System, true, true, new Size(275, 46)));
            }
        }

        private void OnCommentsReadonlyCheckedChanged(object sender, EventArgs e)
        {
            // you should revert the value obtained
            isCommentReadonly = !checkBoxCommentsReadonly.Checked;
        }

        /// <summary>
        /// Runs when the date input's own check box is toggled. When it is cleared, the setting
        /// falls back to the current time. When it is set, the value shown in the picker is used.
        /// </summary>
        private void OnDropdownTimeCheckedChanged(object sender, EventArgs e)
        {
            if (!dateTimeInput1.LockUpdateChecked)
            {
                customDateTime = DateTime.Now;
                return;
            }

            customDateTime = dateTimeInput1.Value;
        }

        /// <summary>
        /// Copies the picked value on every change, whatever the check box state. A later toggle of
        /// the check box decides the value again through OnDropdownTimeCheckedChanged.
        /// </summary>
        private void OnCustomDateTimeChanged(object sender, EventArgs e)
        {
            customDateTime = dateTimeInput1.Value;
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then defers to the base form,
        /// which disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. Those events cover the OK
        /// click, the path button, the grid's EndEdit, the comment check box, the date input's
        /// value and lock changes, and form Load. buttonXCancel carries DialogResult.Cancel and is
        /// the form's CancelButton, so Esc or Cancel closes the dialog without validation. Captions
        /// and tooltips are left empty here for RefreshLanguage to fill.
        /// </summary>
        private void InitializeComponent()
        {
            columnHeaderText = new GridColumn();
            buttonXOk = new ButtonX();
            buttonXCancel = new ButtonX();
            textBoxPath = new TextBoxX();
            gridControlLevels = new SuperGridControl();
            textBoxName = new TextBoxX();
            textBoxTitle = new TextBoxX();
            textBoxSummary = new TextBoxX();
            checkBoxSingle = new CheckBoxX();
            superTooltip = new SuperTooltip();
            checkBoxCommentsReadonly = new CheckBoxX();
            labelDateTimeFormat = new LabelX();
            dateTimeInput1 = new DateTimeInput();
            ((System.ComponentModel.ISupportInitialize)dateTimeInput1).BeginInit();
            SuspendLayout();
            // 
            // columnHeaderText
            // 
            columnHeaderText.HeaderText = "";
            columnHeaderText.Name = "";
            columnHeaderText.Width = 155;
            // 
            // buttonXOk
            // 
            buttonXOk.AccessibleRole = AccessibleRole.PushButton;
            buttonXOk.ColorTable = eButtonColor.OrangeWithBackground;
            buttonXOk.Location = new Point(357, 323);
            buttonXOk.Margin = new Padding(2);
            buttonXOk.Name = "buttonXOk";
            buttonXOk.Size = new Size(82, 29);
            buttonXOk.Style = eDotNetBarStyle.StyleManagerControlled;
            buttonXOk.TabIndex = 0;
            buttonXOk.Text = "";
            buttonXOk.Click += new EventHandler(OnOkClick);
            // 
            // buttonXCancel
            // 
            buttonXCancel.AccessibleRole = AccessibleRole.PushButton;
            buttonXCancel.ColorTable = eButtonColor.OrangeWithBackground;
            buttonXCancel.DialogResult = DialogResult.Cancel;
            buttonXCancel.Location = new Point(443, 323);
            buttonXCancel.Margin = new Padding(2);
            buttonXCancel.Name = "buttonXCancel";
            buttonXCancel.Size = new Size(82, 29);
            buttonXCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            buttonXCancel.TabIndex = 1;
            buttonXCancel.Text = "";
            // 
            // textBoxPath
            // 
            textBoxPath.BackColor = Color.White;
            textBoxPath.Border.Class = "TextBoxBorder";
            textBoxPath.Border.CornerType = eCornerType.Square;
            textBoxPath.ButtonCustom.Visible = true;
            textBoxPath.DisabledBackColor = Color.White;
            textBoxPath.ForeColor = Color.Black;
            textBoxPath.Location = new Point(11, 237);
            textBoxPath.Margin = new Padding(2);
            textBoxPath.Name = "textBoxPath";
            textBoxPath.ReadOnly = true;
            textBoxPath.Size = new Size(513, 21);
            superTooltip.SetSuperTooltip(textBoxPath, new SuperTooltipInfo("", "", "", null, null, eTooltipColor.System));
            textBoxPath.TabIndex = 2;
            textBoxPath.WatermarkText = "";
            textBoxPath.ButtonCustomClick += new EventHandler(OnFileSelect);
            // 
            // gridControlLevels
            // 
            gridControlLevels.BackColor = Color.White;
            gridControlLevels.FilterExprColors.SysFunction = Color.DarkRed;
            gridControlLevels.ForeColor = Color.Black;
            gridControlLevels.LicenseKey = "<license-key>";
            gridControlLevels.Location = new Point(330, 11);
            gridControlLevels.Margin = new Padding(2);
            gridControlLevels.Name = "gridControlLevels";
            gridControlLevels.PrimaryGrid.AllowRowDelete = true;
            gridControlLevels.PrimaryGrid.AllowRowInsert = true;
            gridControlLevels.PrimaryGrid.ColumnHeader.RowHeaderText = "";
            gridControlLevels.PrimaryGrid.ColumnHeaderClickBehavior = ColumnHeaderClickBehavior.None;
            gridControlLevels.PrimaryGrid.Columns.Add(columnHeaderText);
            gridControlLevels.PrimaryGrid.MultiSelect = false;
            gridControlLevels.PrimaryGrid.RowHeaderWidth = 25;
            gridControlLevels.PrimaryGrid.ShowInsertRow = true;
            gridControlLevels.Size = new Size(194, 222);
            superTooltip.SetSuperTooltip(gridControlLevels, new SuperTooltipInfo("", "", "", null, null, eTooltipColor.System, true, true, new Size(215, 136)));
            gridControlLevels.TabIndex = 3;
            gridControlLevels.Text = "";
            gridControlLevels.EndEdit += new EventHandler<GridEditEventArgs>(OnLevelsEndEdit);
            // 
            // textBoxName
            // 
            textBoxName.BackColor = Color.White;
            textBoxName.Border.Class = "TextBoxBorder";
            textBoxName.Border.CornerType = eCornerType.Square;
            textBoxName.DisabledBackColor = Color.White;
            textBoxName.ForeColor = Color.Black;
            textBoxName.Location = new Point(11, 11);
            textBoxName.Margin = new Padding(2);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(315, 21);
            superTooltip.SetSuperTooltip(textBoxName, new SuperTooltipInfo("", "", "", null, null, eTooltipColor.System));
            textBoxName.TabIndex = 4;
            textBoxName.WatermarkText = "";
            // 
            // textBoxTitle
            // 
            textBoxTitle.BackColor = Color.White;
            textBoxTitle.Border.Class = "TextBoxBorder";
            textBoxTitle.Border.CornerType = eCornerType.Square;
            textBoxTitle.DisabledBackColor = Color.White;
            textBoxTitle.ForeColor = Color.Black;
            textBoxTitle.Location = new Point(11, 36);
            textBoxTitle.Margin = new Padding(2);
            textBoxTitle.Name = "textBoxTitle";
            textBoxTitle.Size = new Size(315, 21);
            superTooltip.SetSuperTooltip(textBoxTitle, new SuperTooltipInfo("", "", "", null, null, eTooltipColor.System));
            textBoxTitle.TabIndex = 5;
            textBoxTitle.WatermarkText = "";
            // 
            // textBoxSummary
            // 
            textBoxSummary.BackColor = Color.White;
            textBoxSummary.Border.Class = "TextBoxBorder";
            textBoxSummary.Border.CornerType = eCornerType.Square;
            textBoxSummary.DisabledBackColor = Color.White;
            textBoxSummary.ForeColor = Color.Black;
            textBoxSummary.Location = new Point(11, 61);
            textBoxSummary.Margin = new Padding(2);
            textBoxSummary.Multiline = true;
            textBoxSummary.Name = "textBoxSummary";
            textBoxSummary.Size = new Size(315, 88);
            superTooltip.SetSuperTooltip(textBoxSummary, new SuperTooltipInfo("", "", "", null, null, eTooltipColor.System));
            textBoxSummary.TabIndex = 6;
            textBoxSummary.WatermarkText = "";
            // 
            // checkBoxSingle
            // 
            checkBoxSingle.BackColor = Color.White;
            checkBoxSingle.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxSingle.Font = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            checkBoxSingle.ForeColor = Color.Black;
            checkBoxSingle.Location = new Point(12, 273);
            checkBoxSingle.Name = "checkBoxSingle";
            checkBoxSingle.Size = new Size(512, 33);
            checkBoxSingle.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxSingle.TabIndex = 7;
            checkBoxSingle.Text = "";
            // 
            // superTooltip
            // 
            superTooltip.DefaultTooltipSettings = new SuperTooltipInfo("", "", "", null, null, eTooltipColor.System);
            superTooltip.LicenseKey = "<license-key>";
            // 
            // checkBoxCommentsReadonly
            // 
            checkBoxCommentsReadonly.BackColor = Color.White;
            checkBoxCommentsReadonly.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxCommentsReadonly.Font = new Font("SimSun", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            checkBoxCommentsReadonly.ForeColor = Color.Black;
            checkBoxCommentsReadonly.Location = new Point(11, 182);
            checkBoxCommentsReadonly.Name = "checkBoxCommentsReadonly";
            checkBoxCommentsReadonly.Size = new Size(314, 51);
            checkBoxCommentsReadonly.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxCommentsReadonly.TabIndex = 8;
            checkBoxCommentsReadonly.Text = "";
            checkBoxCommentsReadonly.CheckedChanged += new EventHandler(OnCommentsReadonlyCheckedChanged);
            // 
            // labelDateTimeFormat
            // 
            labelDateTimeFormat.BackColor = Color.White;
            labelDateTimeFormat.BackgroundStyle.CornerType = eCornerType.Square;
            labelDateTimeFormat.ForeColor = Color.Black;
            labelDateTimeFormat.Location = new Point(11, 154);
            labelDateTimeFormat.Name = "labelDateTimeFormat";
            labelDateTimeFormat.Size = new Size(101, 23);
            labelDateTimeFormat.TabIndex = 9;
            labelDateTimeFormat.Text = "";
            // 
            // dateTimeInput1
            // 
            dateTimeInput1.BackColor = Color.White;
            dateTimeInput1.BackgroundStyle.Class = "DateTimeInputBackground";
            dateTimeInput1.BackgroundStyle.CornerType = eCornerType.Square;
            dateTimeInput1.ButtonDropDown.Shortcut = eShortcut.AltDown;
            dateTimeInput1.ButtonDropDown.Visible = true;
            dateTimeInput1.ForeColor = Color.Black;
            dateTimeInput1.IsPopupCalendarOpen = false;
            dateTimeInput1.Location = new Point(119, 155);
            dateTimeInput1.LockUpdateChecked = false;
            dateTimeInput1.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
            dateTimeInput1.MonthCalendar.CalendarDimensions = new Size(1, 1);
            dateTimeInput1.MonthCalendar.ClearButtonVisible = true;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.BarDockedBorder;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
            dateTimeInput1.MonthCalendar.DisplayMonth = new DateTime(2018, 3, 1, 0, 0, 0, 0);
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
            dateTimeInput1.MonthCalendar.TodayButtonVisible = true;
            dateTimeInput1.Name = "dateTimeInput1";
            dateTimeInput1.ShowCheckBox = true;
            dateTimeInput1.Size = new Size(124, 21);
            dateTimeInput1.Style = eDotNetBarStyle.StyleManagerControlled;
            dateTimeInput1.TabIndex = 10;
            dateTimeInput1.Value = new DateTime(2018, 3, 5, 12, 22, 28, 0);
            dateTimeInput1.ValueChanged += new EventHandler(OnCustomDateTimeChanged);
            dateTimeInput1.LockUpdateChanged += new EventHandler(OnDropdownTimeCheckedChanged);
            // 
            // FormFceXlsSurveyOptions
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonXCancel;
            ClientSize = new Size(536, 377);
            ControlBox = false;
            Controls.Add(dateTimeInput1);
            Controls.Add(labelDateTimeFormat);
            Controls.Add(checkBoxCommentsReadonly);
            Controls.Add(checkBoxSingle);
            Controls.Add(textBoxSummary);
            Controls.Add(textBoxTitle);
            Controls.Add(textBoxName);
            Controls.Add(gridControlLevels);
            Controls.Add(textBoxPath);
            Controls.Add(buttonXCancel);
            Controls.Add(buttonXOk);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(2);
            Name = "FormFceXlsSurveyOptions";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            Load += new EventHandler(OnCommentsSelect);
            ((System.ComponentModel.ISupportInitialize)dateTimeInput1).EndInit();
            ResumeLayout(false);
        }
    }
}
