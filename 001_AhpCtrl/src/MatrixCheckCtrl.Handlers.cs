/*
 * Event handlers and helpers for the matrix-check panel. Switching result tabs checks the first
 * button in that tab's item panel and shows the check result stored in its Tag. The update-weights
 * button, once confirmed, syncs every expert whose IDNum matches a stored check result, refreshes
 * that expert's weight in the expert panel, then rebuilds the results. Export asks for a file path
 * and writes the current checkResults.
 */
using AhpCtrl.Document;
using AhpCtrl.Interface;
using DevComponents.DotNetBar;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AhpCtrl
{
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// Gives 1 for NT major version 6 or later and 0 for NT 5.1 up to 5.x. Anything else gives
        /// -1, so NT 5.0 gives -1.
        /// </summary>
        private int GetWindowsVersionLevel()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT && os.Version.Major >= 6)
            {
                return 1;
            }
            if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor >= 1)
            {
                return 0;
            }
            return -1;
        }

        private void resultTab_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            ItemPanel panel = null;
            // Each known tab uses its own panel. Any other tab falls back to the
            // interval-consistent panel.
            if (e.NewTab == tabIntervalConsistent)
            {
                if (panelIntervalConsistent.Items.Count > 0)
                {
                    panel = panelIntervalConsistent;
                }
            }
            else if (e.NewTab == tabIntervalInconsistent)
            {
                if (panelIntervalInconsistent.Items.Count > 0)
                {
                    panel = panelIntervalInconsistent;
                }
            }
            else if (e.NewTab == tabConsistent)
            {
                if (panelConsistent.Items.Count > 0)
                {
                    panel = panelConsistent;
                }
            }
            else if (e.NewTab == tabAdjusted)
            {
                if (panelAdjusted.Items.Count > 0)
                {
                    panel = panelAdjusted;
                }
            }
            else if (e.NewTab == tabFailed)
            {
                if (panelFailed.Items.Count > 0)
                {
                    panel = panelFailed;
                }
            }
            else if (panelIntervalConsistent.Items.Count > 0)
            {
                panel = panelIntervalConsistent;
            }

            // A null panel means the chosen panel is empty, or an unlisted tab met an empty
            // fallback, so nothing is selected.
            if (panel == null || panel.Items.Count <= 0)
            {
                return;
            }
            (panel.Items[0] as ButtonItem).Checked = true;
            // The Tag is cast with `as`, so a Tag of another type passes null on to
            // ShowMatrixCheckResult.
            MatrixCheckResult matrixCheckResult = (panel.Items[0] as ButtonItem).Tag as MatrixCheckResult;
            ShowMatrixCheckResult(matrixCheckResult, true);
        }

        private void btnUpdateWeights_Click(object sender, EventArgs e)
        {
            // Stops before asking for confirmation when GetMatrixCheckResults(true) returns no
            // results.
            if (GetMatrixCheckResults(true).Count == 0)
            {
                MessageBoxEx.Show(this, "计算全部权重结果中有不一致现象!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBoxEx.Show(this, "是否更新专家指标的权重?", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Counts experts, not results. The break after a match counts each expert once even if
            // several results share its IDNum.
            int num = 0;
            foreach (Expert val in document.Experts)
            {
                foreach (MatrixCheckResult item in checkResults)
                {
                    if (val.IDNum != item.ExpertId)
                    {
                        continue;
                    }
                    val.SyncData(false);
                    expertPanelWindow.UpdateExpertWeight(val.ID, false);
                    num++;
                    break;
                }
            }
            // Runs once after all experts are synced, so the results reflect the updated weights.
            RefreshCheckResults();
            MessageBoxEx.Show(this, string.Format("总共更新了{0}个专家指标的权重", num.ToString()), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ExportResults()
        {
            SaveFileDialog saveFileDialog2 = new SaveFileDialog();
            saveFileDialog2.Filter = LangModelManager.GetLanguageString("brgWpQpC4qrZ4n2Vlj");
            saveFileDialog2.FileName = LangModelManager.GetLanguageString("bauWYVphxwyPUZlpXh");
            saveFileDialog2.AddExtension = true;
            // The dialog opens in the process's current working directory.
            saveFileDialog2.InitialDirectory = Directory.GetCurrentDirectory();
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // Writes the file only when the user confirms the dialog.
                ExportResult(saveFileDialog2.FileName, checkResults);
            }
        }
    }
}
