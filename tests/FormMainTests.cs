using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AhpCtrl;
using FuzzyComprehensiveEvaluation.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using zalnotia;

namespace Tests
{
    public class FormMainTests : IDisposable
    {
        private readonly string dir;
        private readonly FormMain form;

        public FormMainTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "fce-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            form = new FormMain();      // as Program.Main does
            form.Show();                // Load → LoadForm
            Application.DoEvents();
        }

        public void Dispose()
        {
            SetField("isDirty", false);
            if (!form.IsDisposed)
                form.Close();
            form.Dispose();
            Directory.Delete(dir, true);
        }

        #region helpers
        private object Field(string name)
        {
            return typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void SetField(string name, object value)
        {
            typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        private object Call(string name, params object[] args)
        {
            return typeof(FormMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(form, args);
        }

        private T Ctl<T>(string name)
        {
            return (T)Field(name);
        }

        private FCEModel Model
        {
            get { return (FCEModel)Field("evaluationModel"); }
        }

        // answers the next modal message box with the given result; records its text
        private static List<string> AnswerMessageBox(DialogResult answer)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.GetType().Name.Contains("MessageBox"))
                    {
                        timer.Stop();
                        FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(message == null ? f.Text : (string)message.GetValue(f));
                        f.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
            return texts;
        }

        // a click on the control that shows the item in its panel
        private static void ClickItem(DevComponents.DotNetBar.BaseItem item)
        {
            Control view = (Control)typeof(DevComponents.DotNetBar.BaseItem).GetProperty("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { EventArgs.Empty });
        }

        private static void HiddenRow(ISheet sheet, int index, params string[] values)
        {
            IRow row = sheet.CreateRow(index);
            row.ZeroHeight = true;
            for (int i = 0; i < values.Length; i++)
                row.CreateCell(i).SetCellValue(values[i]);
        }

        // one workbook per expert, one sheet per testee: grades[testee][indicator] is 1 (Good) .. 3 (Poor)
        private string MakeWorkbook(string expert, string uuid, params int[][] grades)
        {
            string[] testees = { "Alpha", "Beta" };
            HSSFWorkbook book = new HSSFWorkbook();
            for (int t = 0; t < grades.Length; t++)
            {
                ISheet sheet = book.CreateSheet(testees[t]);
                HiddenRow(sheet, 0, FceExcelHiddenRowIdentityString.Title, uuid, "Staff survey");
                HiddenRow(sheet, 1, FceExcelHiddenRowIdentityString.GenDate, "2026-12-18");
                HiddenRow(sheet, 2, FceExcelHiddenRowIdentityString.ExpertInfo, expert);
                HiddenRow(sheet, 3, FceExcelHiddenRowIdentityString.TesteeInfo, (t + 1).ToString(), testees[t]);
                HiddenRow(sheet, 4, FceExcelHiddenRowIdentityString.End);
                IRow header = sheet.CreateRow(5);
                string[] titles = { "ID", "Indicator", "Weight", "Good", "Fair", "Poor" };
                for (int i = 0; i < titles.Length; i++)
                    header.CreateCell(i).SetCellValue(titles[i]);
                IRow values = sheet.CreateRow(6);
                values.CreateCell(3).SetCellValue(90);
                values.CreateCell(4).SetCellValue(70);
                values.CreateCell(5).SetCellValue(50);
                string[] indicators = { "Quality", "Service" };
                double[] weights = { 0.6, 0.4 };
                for (int k = 0; k < indicators.Length; k++)
                {
                    IRow row = sheet.CreateRow(7 + k);
                    row.CreateCell(0).SetCellValue(101 + k);
                    row.CreateCell(1).SetCellValue(indicators[k]);
                    row.CreateCell(2).SetCellValue(weights[k]);
                    row.CreateCell(2 + grades[t][k]).SetCellValue("x");
                }
            }
            string path = Path.Combine(dir, expert + ".xls");
            using (FileStream fs = new FileStream(path, FileMode.Create))
                book.Write(fs);
            return path;
        }

        private void Import(params string[] files)
        {
            FCEModel before = Model;
            Call("StartXlsImport", new List<string>(files));
            DateTime end = DateTime.Now.AddSeconds(30);
            while (Model == before && !form.IsDisposed && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        // two experts rate Alpha and Beta on Quality (0.6) and Service (0.4)
        private void ImportTwoExperts()
        {
            Import(MakeWorkbook("Expert1", "m-1", new[] { 1, 1 }, new[] { 2, 1 }),
                   MakeWorkbook("Expert2", "m-1", new[] { 1, 1 }, new[] { 3, 2 }));
        }

        private void Compute()
        {
            DevComponents.DotNetBar.Metro.MetroShell shell = Ctl<DevComponents.DotNetBar.Metro.MetroShell>("metroShell");
            shell.SelectedTab = Ctl<DevComponents.DotNetBar.Metro.MetroTabItem>("extraTab");
            Application.DoEvents();
        }

        private double Score(int row)
        {
            return Convert.ToDouble(Ctl<DataGridView>("criteriaGrid").Rows[row].Cells[1].Value);
        }
        #endregion

        [Fact]
        public void StartsWithEmptyModelOnMainTab()
        {
            Assert.True(form.Visible);
            Assert.Null(Model);
            Assert.False((bool)Field("isDirty"));
            Assert.Equal(3, (int)Field("maxImportCount"));     // no licence: trial limit
            Assert.Equal("FormCaptionPrefixFormCaptionNewFile", form.Text);
            Assert.True(Ctl<Control>("inputPanel").Visible);
            Assert.False(Ctl<Control>("criteriaGrid").Visible);
            Assert.Equal(3, Ctl<DataGridView>("examinerGrid").Columns.Count);
        }

        [Fact]
        public void ImportMergesExpertsPerTestee()
        {
            ImportTwoExperts();
            Assert.NotNull(Model);
            Assert.Equal(2, Model.Testees.Length);
            Assert.All(Model.Testees, t => Assert.Equal(2, t.ExaminerScores.Length));
            Assert.Equal(2, Ctl<DevComponents.DotNetBar.ItemPanel>("inputPanel").Items.Count);
            Assert.True((bool)Field("isDirty"));
            Assert.False(((Form)Field("processForm")).Visible);
            // a further import, not replacing the open model ("No"), merges into it
            FCEModel open = Model;
            SetField("isDirty", false);
            List<string> shown = AnswerMessageBox(DialogResult.No);
            Call("StartXlsImport", new List<string> { MakeWorkbook("Expert3", "m-1", new[] { 1, 1 }, new[] { 2, 2 }) });
            for (DateTime end = DateTime.Now.AddSeconds(10); Model.Testees[0].ExaminerScores.Length < 3 && DateTime.Now < end; Application.DoEvents())
                System.Threading.Thread.Sleep(10);
            Assert.Single(shown);
            Assert.Same(open, Model);
            Assert.All(Model.Testees, t => Assert.Equal(3, t.ExaminerScores.Length));
        }

        [Fact]
        public void ImportOverTheLicenceLimitIsRefused()
        {
            List<string> files = new List<string>();
            for (int i = 0; i < 4; i++)
                files.Add(MakeWorkbook("Expert" + i, "m-1", new[] { 1, 1 }));
            List<string> shown = AnswerMessageBox(DialogResult.OK);
            Call("StartXlsImport", files);
            Assert.Single(shown);
            Assert.Null(Model);
            Assert.True(form.IsDisposed || !form.Visible);  // the code closes the window when nothing is open
        }

        [Fact]
        public void ImportOfAnotherModelsWorkbookIsReported()
        {
            string first = MakeWorkbook("Expert1", "m-1", new[] { 1, 1 });
            string other = MakeWorkbook("Expert2", "m-2", new[] { 1, 1 });
            List<string> shown = AnswerMessageBox(DialogResult.OK);
            Call("StartXlsImport", new List<string> { first, other });
            DateTime end = DateTime.Now.AddSeconds(30);
            while (shown.Count == 0 && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.Contains("Expert2.xls", Assert.Single(shown));
            Assert.Null(Model);
        }

        [Fact]
        public void ComputeShowsScoresLevelsAndWeights()
        {
            ImportTwoExperts();
            Compute();
            Assert.Equal(2, Ctl<DataGridView>("criteriaGrid").Rows.Count);
            Assert.Equal(90, Score(0), 4);
            Assert.Equal(68, Score(1), 4);
            Assert.Equal(3, Ctl<DataGridView>("levelGrid").Rows.Count);
            Assert.Equal(2, Ctl<DataGridView>("membershipGrid").Rows.Count);
        }

        [Fact]
        public void TesteeDetailShowsMembershipAndIndicatorScores()
        {
            ImportTwoExperts();
            Compute();
            DataGridView grid = Ctl<DataGridView>("criteriaGrid");
            grid.Rows[1].Selected = true;
            Call("ResetCalculation", grid, new DataGridViewCellEventArgs(0, 1));
            DevComponents.DotNetBar.SuperGrid.GridPanel membership = Ctl<DevComponents.DotNetBar.SuperGrid.SuperGridControl>("scoreGrid").PrimaryGrid;
            Assert.Equal(5, membership.Rows.Count);      // 3 grades, a blank row, the top grade
            Assert.Contains("Fair", Ctl<Control>("scoreLabel").Text);
        }

        [Fact]
        public void EditingALevelValueRecomputes()
        {
            ImportTwoExperts();
            Compute();
            Ctl<DataGridView>("levelGrid").Rows[0].Cells[1].Value = "100";
            Assert.Equal(100, Score(0), 4);
            Assert.Equal(100, Model.LevelValues[0].Value);
        }

        [Fact]
        public void EditingAWeightReportsASumOtherThanOne()
        {
            ImportTwoExperts();
            Compute();
            DataGridView weights = Ctl<DataGridView>("membershipGrid");
            weights.Rows[0].Cells[1].Value = "0.5";
            Assert.Contains("0.9", Ctl<Control>("statusLabel").Text);
            Assert.Equal(0.6, Model.WeightVectors[0].Value);     // not taken
            weights.Rows[1].Cells[1].Value = "0.5";
            Assert.Equal(0.5, Model.WeightVectors[0].Value);
            Assert.Equal(70, Score(1), 4);
        }

        [Fact]
        public void GradeGridIsGroupedByLayer()
        {
            ImportTwoExperts();
            Compute();
            DataGridView grid = Ctl<DataGridView>("criteriaGrid");
            grid.Rows[0].Selected = true;
            Call("ResetCalculation", grid, new DataGridViewCellEventArgs(0, 0));
            DevComponents.DotNetBar.SuperGrid.GridPanel grades = Ctl<DevComponents.DotNetBar.SuperGrid.SuperGridControl>("gradeGrid").PrimaryGrid;
            Assert.Single(grades.Rows);
            DevComponents.DotNetBar.SuperGrid.GridGroup group = Assert.IsType<DevComponents.DotNetBar.SuperGrid.GridGroup>(grades.Rows[0]);
            Assert.Equal(2, group.Rows.Count);
            Assert.Equal("", group.Text);     // HandleColumnGrouped named the bottom layer (a hidden string)
        }

        [Fact]
        public void SelectingTesteeAndExpertShowsTheExpertsGrades()
        {
            ImportTwoExperts();
            DevComponents.DotNetBar.ItemPanel testees = Ctl<DevComponents.DotNetBar.ItemPanel>("inputPanel");
            DevComponents.DotNetBar.ItemPanel experts = Ctl<DevComponents.DotNetBar.ItemPanel>("resultPanel");
            ClickItem(testees.Items[1]);
            Assert.Equal(2, experts.Items.Count);
            ClickItem(experts.Items[1]);
            DataGridView grid = Ctl<DataGridView>("examinerGrid");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Poor", grid.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void SavedModelOpensAgain()
        {
            ImportTwoExperts();
            string path = Path.Combine(dir, "model.ffce");
            SetField("currentPath", path);
            Call("SaveFile", form, EventArgs.Empty);
            Assert.False((bool)Field("isDirty"));
            Call("ResetModel", new object[] { null });
            Call("OpenModelFile", path);
            Assert.Equal(2, Model.Testees.Length);
            Assert.Equal(2, Ctl<DevComponents.DotNetBar.ItemPanel>("inputPanel").Items.Count);
        }

        [Fact]
        public void ExportWritesReportStatisticsAndOneSheetPerTestee()
        {
            ImportTwoExperts();
            Compute();
            string path = Path.Combine(dir, "report.xls");
            List<string> shown = AnswerMessageBox(DialogResult.OK);
            Call("ExportEvaluationReport", path);
            Assert.Equal(path, Assert.Single(shown));     // the success message names the file
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                HSSFWorkbook book = new HSSFWorkbook(fs);
                Assert.Equal(4, book.NumberOfSheets);
                Assert.Equal(68, book.GetSheetAt(0).GetRow(5).GetCell(2).NumericCellValue, 4);   // Beta, under the header row
            }
        }

        [Fact]
        public void ClearEmptiesModelAndLists()
        {
            ImportTwoExperts();
            Call("ClearResults", form, EventArgs.Empty);
            Assert.Null(Model);
            Assert.Empty(Ctl<DevComponents.DotNetBar.ItemPanel>("inputPanel").Items);
        }

        [Fact]
        public void ClosingAModifiedModelAsksAndSaves()
        {
            ImportTwoExperts();
            string path = Path.Combine(dir, "closed.ffce");
            SetField("currentPath", path);
            List<string> shown = AnswerMessageBox(DialogResult.Yes);
            form.Close();
            Assert.Single(shown);
            Assert.True(File.Exists(path));
            Assert.Equal(2, FCEModel.Read(path).Testees.Length);
        }
    }
}
