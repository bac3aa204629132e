using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AhpCtrl;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 001 FormResultDetail (the result view) and its exports, on a hand-made model:
    /// goal 1; criteria 11, 12; alternatives 21, 22; two experts of equal weight.
    /// Expert A: 11:12 = 3 -> criteria 0.75/0.25; expert B: 11:12 = 1 -> 0.5/0.5; under 11 21:22 = 2, under 12 21:22 = 1/2.
    /// Group result (mean of the experts' results): 21 = 13/24, 22 = 11/24; criteria 0.625/0.375.
    /// </summary>
    public class ResultDetailTests
    {
        // the host tests' model, opened in a host (the file is removed once open)
        private static global::AhpCtrl.AhpCtrl OpenModel()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ahpml");
            global::AhpCtrl.AhpCtrl host = AhpHostTests.OpenModel(path);
            File.Delete(path);
            return host;
        }

        /// <summary>The result view as the host opens it: group decision, the experts' results aggregated.</summary>
        private static FormResultDetail OpenResultView(global::AhpCtrl.AhpCtrl host)
        {
            JudgeMatrixs jms = host.CalWeighingForSubTree(1, true, false, false, -1L, null, false);
            ArrayList eids = new ArrayList { "expert A", "expert B" };
            FormResultDetail form = new FormResultDetail(host, host.ModelGraphic, host.MainDoc, jms, true, false, eids,
                AggregateType.ResultAggregateGeo, false, 2, 2, 1e-5, false, -1);
            form.Show();
            return form;
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static string[] Rows(ListView list)
        {
            return list.Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void ResultViewShowsTheWeightsTheLayersAndEachExpertsMatricesWithCr()
        {
            using (global::AhpCtrl.AhpCtrl host = OpenModel())
            using (FormResultDetail form = OpenResultView(host))
            {
                string[] rows = Rows(Field<ListView>(form, "listResult"));
                Assert.Contains("plan A|0.5417", rows);                 // 13/24
                Assert.Contains("plan B|0.4583", rows);                 // 11/24
                Assert.Contains("cost|0.625", rows);                    // middle layer (format: hidden string)
                Assert.Contains("quality|0.375", rows);
                Assert.Contains("cost|1.0000|3.0000|0.7500", rows);     // expert A's goal matrix with its weights
                Assert.Contains("cost|1.0000|1.0000|0.5000", rows);     // expert B's
                ListViewGroup[] groups = Field<ListView>(form, "listResult").Groups.Cast<ListViewGroup>().ToArray();
                Assert.Contains(groups, g => g.Header.Contains("expert A") && g.Header.Contains("StrCR0.0000"));

                // the experts and the matrices to choose; the first expert's goal matrix is shown with its chart
                DevComponents.DotNetBar.ItemPanel experts = Field<DevComponents.DotNetBar.ItemPanel>(form, "expertItems");
                Assert.Equal(2, experts.Items.Count);
                string[] matrix = Rows(Field<ListView>(form, "listMatrix"));
                Assert.Equal("goal|cost|quality|", matrix[0]);
                Assert.Equal("cost|1|3|0.75", matrix[1]);          // (format: hidden string)
                Assert.Equal(2, Field<ZedGraph.ZedGraphControl>(form, "zedGraphControl").GraphPane.CurveList.Count);
                // the diagram copy
                Assert.Equal(5, Field<GraphControl>(form, "graphCopy").Shapes.Count);
            }
        }

        private static string Export(FormResultDetail form, string method, string extension)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { path });
            return path;
        }

        [Fact]
        public void EachExportWritesAFileWithTheResults()
        {
            // the PDF/RTF/HTML writer takes the font SIMHEI.TTF from the fonts folder
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", Path.Combine(Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Fonts)).FullName, "SIMHEI.TTF"), true);
            try
            {
                ExportAll();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        private static void ExportAll()
        {
            using (global::AhpCtrl.AhpCtrl host = OpenModel())
            using (FormResultDetail form = OpenResultView(host))
            {
                string xls = Export(form, "SaveExcelFile", ".xls");
                using (FileStream fs = File.OpenRead(xls))
                {
                    NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
                    string cells = string.Join("|", Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow)
                        .Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()));
                    Assert.Contains("plan A|0.5417", cells);
                }

                string pdf = Export(form, "exportMatrix2Pdf", ".pdf");
                var reader = new iTextSharp.text.pdf.PdfReader(pdf);
                Assert.True(reader.NumberOfPages >= 1);
                reader.Close();

                string html = File.ReadAllText(Export(form, "exportMatrix2Html", ".html"));
                Assert.Contains("0.5417", html);

                string txt = File.ReadAllText(Export(form, "SaveTextFile", ".txt"));
                Assert.Contains("plan A", txt);
                Assert.Contains("0.5417", txt);

                string rtf = File.ReadAllText(Export(form, "SaveRtfFile", ".rtf"));
                Assert.StartsWith("{\\rtf1", rtf);
                Assert.Contains("0.5417", rtf);
            }
        }

        /// <summary>
        /// The result panel (ResultDetailCtrl) on the same model: the alternatives' rows, each expert's matrices (as
        /// fractions) under a header with the expert, the matrix and its consistency, and the chosen matrix's weights in
        /// the chart. Its numbers are written with a format whose prefix is a hidden string (empty), so the chart is
        /// where the weights can be read as numbers.
        /// </summary>
        [Fact]
        public void ResultPanelShowsTheAlternativesEachExpertsMatricesAndTheWeights()
        {
            using (global::AhpCtrl.AhpCtrl host = OpenModel())
            using (Form form = new Form())
            {
                JudgeMatrixs jms = host.CalWeighingForSubTree(1, true, false, false, -1L, null, false);
                ResultDetailCtrl panel = new ResultDetailCtrl(host, host.ModelGraphic, host.MainDoc, jms, true, false,
                    new ArrayList { "expert A", "expert B" }, AggregateType.ResultAggregateGeo, false, 2, 2, 1e-5, false, -1, "goal");
                form.Controls.Add(panel);
                form.Show();
                ListView list = Field<ListView>(panel, "listResult");
                string[] rows = Rows(list);
                Assert.Contains(rows, r => r.StartsWith("plan A|"));
                Assert.Contains(rows, r => r.StartsWith("plan B|"));
                Assert.Contains(rows, r => r.StartsWith("cost|1|3|"));       // expert A's goal matrix
                Assert.Contains(rows, r => r.StartsWith("cost|1|1|"));       // expert B's
                Assert.Contains(rows, r => r.StartsWith("quality|1/3|1|"));
                string[] headers = list.Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray();
                Assert.Contains(headers, h => h.Contains("expert A") && h.Contains("_goal_") && h.Contains("ConsistencyCaption"));
                Assert.Contains(headers, h => h.Contains("expert B") && h.Contains("_quality_") && h.Contains("ConsistencyCaption"));

                ZedGraph.CurveList bars = Field<ZedGraph.ZedGraphControl>(panel, "weightChart").GraphPane.CurveList;   // one bar per element
                Assert.Equal(0.75, bars[0].Points[0].Y, 4);
                Assert.Equal(0.25, bars[1].Points[0].Y, 4);
            }
        }

        /// <summary>The panel's exports (Excel, PDF, the "Word" RTF, TXT, the diagram picture) write their files.</summary>
        [Fact]
        public void ResultPanelExportsWriteTheirFiles()
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", Path.Combine(Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Fonts)).FullName, "SIMHEI.TTF"), true);
            try
            {
                using (global::AhpCtrl.AhpCtrl host = OpenModel())
                using (Form form = new Form())
                {
                    JudgeMatrixs jms = host.CalWeighingForSubTree(1, true, false, false, -1L, null, false);
                    ResultDetailCtrl panel = new ResultDetailCtrl(host, host.ModelGraphic, host.MainDoc, jms, true, false,
                        new ArrayList { "expert A", "expert B" }, AggregateType.ResultAggregateGeo, false, 2, 2, 1e-5, false, -1, "goal");
                    form.Controls.Add(panel);
                    form.Show();
                    Func<string, string, string> export = (method, extension) =>
                    {
                        string path = Path.Combine(Environment.CurrentDirectory, method + extension);
                        panel.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { path });
                        return path;
                    };
                    using (FileStream fs = File.OpenRead(export("ExportToExcel", ".xls")))
                    {
                        NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
                        string cells = string.Join("|", Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow)
                            .Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()));
                        Assert.Contains("goal|cost|quality|W|cost|1|3|", cells);
                    }
                    var reader = new iTextSharp.text.pdf.PdfReader(export("SavePdfFile", ".pdf"));
                    Assert.True(reader.NumberOfPages >= 1);
                    reader.Close();
                    Assert.StartsWith("{\\rtf", File.ReadAllText(export("SaveDocumentFile", ".doc")));
                    string txt = File.ReadAllText(export("ExportToTxt", ".txt"));
                    Assert.Contains("plan A", txt);
                    Assert.Contains("quality\t1/3\t1\t", txt);
                    Assert.True(new FileInfo(export("SaveGraphImage", ".png")).Length > 0);
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
