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
				strTitle = "正在导出报告";
				strSr = Res.StrExportResult;
			}
			// 英文版
			else
			{
				strTitle = "Exporting report";
				strSr = Res.StrExportResult;
			}

			if (!OfficeEquipment.ExportJudgeMatrix(this, -1, -1, -1, strTitle, strSr, (object)frYi3XfFjL))
			{
				ExportMatrix();
			}
		}

		private void comboBoxItemCA_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (nfpSqprwq6.SelectedIndex == 3)
            {
                SVfSz4KpGW.Checked = false;
                CHmVhtc1rk.Checked = false;
            }
            else
            {
                SVfSz4KpGW.Checked = true;
                CHmVhtc1rk.Checked = true;
            }
		}

		private void zoomInButton_Click(object sender, EventArgs e)
		{
			if (lZrSX7X4VL.Zoom < 3)
			{
				lZrSX7X4VL.Zoom += (float)0.2;
			}
		}

		private void zoomOutButton_Click(object sender, EventArgs e)
		{
			if (lZrSX7X4VL.Zoom > 0.3f)
			{
				lZrSX7X4VL.Zoom -= (float)0.1;
			}
		}

		private void zoom100_Click(object sender, EventArgs e)
		{
			lZrSX7X4VL.Zoom = (float)1.0;
		}

		private void showGridButton_Click(object sender, EventArgs e)
		{
			lZrSX7X4VL.ShowGrid = xJiSb8DRBi.Checked;
		}

        private void checkBoxItemR_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (SVfSz4KpGW.Checked)
            {
                CHmVhtc1rk.Checked = true;
            }
            else
            {
                CHmVhtc1rk.Checked = false;
            }
        }

		private void RecoAllHide_Click(object sender, EventArgs e)
		{
            long fShapeId;
            bool bFind;
            Expert selExpert;

            if (lZrSX7X4VL.Shapes.Count <= 0)
            {
                return;
            }

            fShapeId = -1;
            bFind = false;

            foreach (Shape sp in lZrSX7X4VL.Shapes)
            {
                foreach (DevComponents.DotNetBar.ButtonItem bItem in gZ1SVSLYXm.Items)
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

            if (fShapeId == -1)
            {
                return;
            }

            foreach (DevComponents.DotNetBar.ButtonItem bItem in gZ1SVSLYXm.Items)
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

            if (QNjvsHr97s)
            {
                for (int i = 0; i < AtTSSXe1cA.Items.Count; i++)
                {
                    if ((AtTSSXe1cA.Items[i] as DevComponents.DotNetBar.ButtonItem).Checked)
                    {
                        selExpert = (AtTSSXe1cA.Items[i] as DevComponents.DotNetBar.ButtonItem).Tag as Expert;
                        break;
                    }
                }
            }

            ewIvIDKvbi(selExpert, fShapeId);

            F8kilXRFKY.SelectedTabIndex = 1;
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
			tempEx = (Expert)LC5v2nGwQ7.Experts[factor];

			for (j = 0; j < tempEx.MatrixCalculate.JudgementMatrixs.Count; j++)
			{
				tempMat = (global::AhpCtrl.CalRelative.JudgeMatrix)tempEx.MatrixCalculate.JudgementMatrixs[j];

				if (tempEx.Weight == -1.0 || Vu4vyBtLly)
				{
					validCount = 0;
					for (i = 0; i < LC5v2nGwQ7.ExpertNumber; i++)
					{
						if (TestExpertFactor((Expert)LC5v2nGwQ7.Experts[i]))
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

				if (tgDvRAxSs3)
				{
					strCR = "";
				}
				else
				{
					strCR = "::" + Res.StrCR + tempMat.CR.ToString("F4");
				}

				group = uP1vcS3tKl("Expert" + factor.ToString() + " " + j.ToString(),
					factorOrder.ToString() + " " + (j + 1).ToString() + "::" + Res.StrExpert + tempEx.ID
					+ "::" + Res.StrWeight + temp.ToString("F4")
					+ "::" + frYi3XfFjL.GetElementName(tempMat.UpperShapeID)
					+ "<<" + Res.StrCalWeight + tempMat.CalWeightiness(tgDvRAxSs3, kcxvmeK4Ic, vtcvjKrfDo, bPxvXiH346).ToString("F4")
					+ "::" + Res.StrMethod + kK7iM6at4F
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

			temp.Add(frYi3XfFjL.GetElementName(refMat.UpperShapeID));
			for (i = 0; i < refMat.DimenseOfMatrix; i++)
			{
				temp.Add(frYi3XfFjL.GetElementName(refMat.GetLowerShapeIDByIndex(i)));
			}
			temp.Add("Weight");
			InsertListRow(temp, tempGroup, true, ListRowDataType.Matrix);

			for (i = 0; i < refMat.DimenseOfMatrix; i++)
			{
				temp.Clear();
				temp.Add(frYi3XfFjL.GetElementName(refMat.GetLowerShapeIDByIndex(i)));

				for (j = 0; j < refMat.DimenseOfMatrix; j++)
				{
					if (Math.Abs(refMat.GetMatrixValueByIndex(i, j) + 1) < 0.00001)
					{
						temp.Add("-");
						continue;
					}

					temp.Add(refMat.GetMatrixValueByIndex(i, j).ToString("F4"));
				}

				temp.Add(refMat.Weights[i].ToString("F4"));
				InsertListRow(temp, tempGroup, false, ListRowDataType.Matrix);
			}
		}

		#endregion 私有成员函数
    }
}
