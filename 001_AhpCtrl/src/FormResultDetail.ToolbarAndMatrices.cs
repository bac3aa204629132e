/*
 * Handles the toolbar and menu events of the result-detail form and fills its list view with each
 * expert's judgement matrices. Report export first calls OfficeEquipment.ExportJudgeMatrix and
 * falls back to ExportMatrix when that call returns false. The zoom and grid buttons act on the
 * graphCopy diagram. RecoAllHide_Click finds the first diagram shape that has a matching matrix
 * button, shows only that button and displays its matrix. ShowExpertMatrices adds one titled list
 * group per matrix of an expert, and MatrixToListView writes the rows of each group.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using DevComponents.DotNetBar;
using Netron.GraphLib;
using AhpCtrl.Document;
using AhpCtrl.CalRelative;
using DevComponents.DotNetBar.Metro;
using Res = AhpCtrl.Properties.Resources;

namespace AhpCtrl
{
	/// <summary>
	/// 层次分析结果详细窗口
	/// </summary>
	public partial class FormResultDetail : DevComponents.DotNetBar.Metro.MetroForm
    {
		#region 事件处理

		private void mi_结果报告_Click(object sender, EventArgs e)
		{
            string strTitle, strSr;

			// 中文版
			if (_language == "zh-CN")
			{
				// Only the title changes with the language; both branches use the same resource
				// text.
				strTitle = "正在导出报告";
				strSr = Res.StrExportResult;
			}
			// 英文版
			else
			{
				strTitle = "Exporting report";
				strSr = Res.StrExportResult;
			}

			// A false result from the office export makes ExportMatrix run as the fallback.
			if (!OfficeEquipment.ExportJudgeMatrix(this, -1, -1, -1, strTitle, strSr, (object)ahpCtrl))
			{
				ExportMatrix();
			}
		}

		private void comboBoxItemCA_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Selection index 3 clears both the R and chart options, and every other index checks
            // both.
            if (comboBoxItemCA.SelectedIndex == 3)
            {
                checkBoxItemR.Checked = false;
                checkBoxItemChart.Checked = false;
            }
            else
            {
                checkBoxItemR.Checked = true;
                checkBoxItemChart.Checked = true;
            }
		}

		private void zoomInButton_Click(object sender, EventArgs e)
		{
			// Each step adds 0.2 while the zoom is below 3, so a zoom of 2.9 becomes 3.1.
			if (graphCopy.Zoom < 3)
			{
				graphCopy.Zoom += (float)0.2;
			}
		}

		private void zoomOutButton_Click(object sender, EventArgs e)
		{
			// Each step subtracts 0.1 while the zoom is above 0.3, so a zoom of 0.35 becomes 0.25.
			if (graphCopy.Zoom > 0.3f)
			{
				graphCopy.Zoom -= (float)0.1;
			}
		}

		private void zoom100_Click(object sender, EventArgs e)
		{
			graphCopy.Zoom = (float)1.0;
		}

		private void showGridButton_Click(object sender, EventArgs e)
		{
			graphCopy.ShowGrid = showGridButton.Checked;
		}

        private void checkBoxItemR_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // Keeps the chart option in step with the R option.
            if (checkBoxItemR.Checked)
            {
                checkBoxItemChart.Checked = true;
            }
            else
            {
                checkBoxItemChart.Checked = false;
            }
        }

		private void RecoAllHide_Click(object sender, EventArgs e)
		{
            long fShapeId;
            bool bFind;
            Expert selExpert;

            // An empty diagram leaves the buttons and the matrix view unchanged.
            if (graphCopy.Shapes.Count <= 0)
            {
                return;
            }

            fShapeId = -1;
            bFind = false;

            // The shapes are scanned in diagram order, and the first one whose Id equals a button
            // Tag wins. Each Tag must hold a boxed long, or the unboxing cast throws.
            foreach (Shape sp in graphCopy.Shapes)
            {
                foreach (DevComponents.DotNetBar.ButtonItem bItem in matrixItems.Items)
                {
                    if (sp.Id == (long)bItem.Tag)
                    {
                        fShapeId = sp.Id;
                        bFind = true;
                        break;
                    }
                }

                if (bFind)
                {
                    break;
                }
            }

            // With no matching shape, the button visibility is left as it was.
            if (fShapeId == -1)
            {
                return;
            }

            foreach (DevComponents.DotNetBar.ButtonItem bItem in matrixItems.Items)
            {
                if (fShapeId == (long)bItem.Tag)
                {
                    bItem.Visible = true;
                }
                else
                {
                    bItem.Visible = false;
                }
            }

            selExpert = null;

            // In group decision mode the first checked expert button supplies the expert.
            // Otherwise null is passed.
            if (groupDecision)
            {
                for (int i = 0; i < expertItems.Items.Count; i++)
                {
                    if ((expertItems.Items[i] as DevComponents.DotNetBar.ButtonItem).Checked)
                    {
                        selExpert = (expertItems.Items[i] as DevComponents.DotNetBar.ButtonItem).Tag as Expert;
                        break;
                    }
                }
            }

            ShowMatrix(selExpert, fShapeId);

            // Switches to the second tab, where ShowMatrix has put the matrix.
            tabControlResult.SelectedTabIndex = 1;
		}

		#endregion 事件处理

		#region 私有成员函数

		private void ShowExpertMatrices(int factor, int factorOrder)
		{
			int i, j, validCount;
			double temp;
			string strCR;
			Expert tempEx;

			global::AhpCtrl.CalRelative.JudgeMatrix tempMat;
			ListViewGroup group;

			tempMat = null;
			// factor indexes ahpDoc.Experts, and factorOrder only appears in the group captions.
			tempEx = (Expert)ahpDoc.Experts[factor];

			for (j = 0; j < tempEx.MatrixCalculate.JudgementMatrixs.Count; j++)
			{
				tempMat = (global::AhpCtrl.CalRelative.JudgeMatrix)tempEx.MatrixCalculate.JudgementMatrixs[j];

				// A weight of -1.0, or averaging mode, gives the expert an equal share,
				// 1/validCount. With 4 experts passing TestExpertFactor the caption shows 0.2500.
				// With none, the division gives infinity and does not throw.
				if (tempEx.Weight == -1.0 || averageExpertWeight)
				{
					validCount = 0;
					for (i = 0; i < ahpDoc.ExpertNumber; i++)
					{
						if (TestExpertFactor((Expert)ahpDoc.Experts[i]))
						{
							validCount++;
						}
					}
					temp = 1.0 / validCount;
				}
				else
				{
					temp = tempEx.Weight;
				}

				// Under PSO the consistency ratio is left out of the caption.
				if (usePso)
				{
					strCR = "";
				}
				else
				{
					strCR = "::" + Res.StrCR + tempMat.CR.ToString("F4");
				}

				// The key is "Expert" plus the factor and the zero-based matrix index, for example
				// "Expert2 0". The caption starts with factorOrder and the one-based matrix
				// number.
				group = AddDetailGroup("Expert" + factor.ToString() + " " + j.ToString(),
					factorOrder.ToString() + " " + (j + 1).ToString() + "::" + Res.StrExpert + tempEx.ID
					+ "::" + Res.StrWeight + temp.ToString("F4")
					+ "::" + ahpCtrl.GetElementName(tempMat.UpperShapeID)
					+ "<<" + Res.StrCalWeight + tempMat.CalWeightiness(usePso, psoPreciseLevel, weightCalcMethod, eigenPrecision).ToString("F4")
					+ "::" + Res.StrMethod + goalText
					+ Res.StrCI + tempMat.CI.ToString("F4") + strCR,
					ListRowDataType.Matrix);

				MatrixToListView(tempMat, group);
			}
		}

		private void MatrixToListView(global::AhpCtrl.CalRelative.JudgeMatrix refMat, ListViewGroup tempGroup)
		{
            int i, j;
            ArrayList temp;

			temp = new System.Collections.ArrayList(16);

			// The header row lists the upper element, then each lower element, then "Weight".
			temp.Add(ahpCtrl.GetElementName(refMat.UpperShapeID));
			for (i = 0; i < refMat.DimenseOfMatrix; i++)
			{
				temp.Add(ahpCtrl.GetElementName(refMat.GetLowerShapeIDByIndex(i)));
			}
			temp.Add("Weight");
			InsertListRow(temp, tempGroup, true, ListRowDataType.Matrix);

			for (i = 0; i < refMat.DimenseOfMatrix; i++)
			{
				temp.Clear();
				temp.Add(ahpCtrl.GetElementName(refMat.GetLowerShapeIDByIndex(i)));

				for (j = 0; j < refMat.DimenseOfMatrix; j++)
				{
					// A cell holding -1, within 0.00001, is shown as "-" instead of a number.
					if (Math.Abs(refMat.GetMatrixValueByIndex(i, j) + 1) < 0.00001)
					{
						temp.Add("-");
						continue;
					}

					temp.Add(refMat.GetMatrixValueByIndex(i, j).ToString("F4"));
				}

				// The last column holds the computed weight of row i's element.
				temp.Add(refMat.Weights[i].ToString("F4"));
				InsertListRow(temp, tempGroup, false, ListRowDataType.Matrix);
			}
		}

		#endregion 私有成员函数
    }
}
