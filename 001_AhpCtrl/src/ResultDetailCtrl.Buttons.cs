/*
 * Fills a result panel's matrix list and builds its two button strips. InsertAMatrixListRow adds
 * one row to listMatrix under a group created on first use. BuildMatrixButtons makes one button
 * per judge matrix, and BuildExpertButtons makes a leading summary button plus one weighted button
 * per listed expert. Clicking a matrix button runs SelectMatrix, which reads the checked expert
 * button, stores the matrix ID in selectedMatrixId and calls ShowMatrix. The cached
 * systemVersionFlag, whose values GetSystemVersionFlag defines, decides whether buttons get colour
 * hot tracking.
 */
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AhpCtrl
{
	public partial class ResultDetailCtrl : SlidePanel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertAMatrixListRow(ArrayList cols, bool isFirstRow, ListRowDataType dataType, ArrayList noAdjustedMarix = null, ArrayList arrayRowNoAdjustShowFlag = null)
		{
			// The group is created once and every later row joins the same one.
			if (matrixGroup == null)
			{
				matrixGroup = new ListViewGroup(string.Empty, string.Empty);
				listMatrix.Groups.Add(matrixGroup);
			}
			// A row with more than 128 columns is refused with a message box and nothing is added.
			if (cols.Count > 128)
			{
				MessageBox.Show(this, "对应的列表项不存在！", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			ListViewItem listViewItem = listMatrix.Items.Add((string)cols[0]);
			// Without this, the item's own style would override the per-cell back colours set
			// below.
			listViewItem.UseItemStyleForSubItems = false;
			listViewItem.BackColor = firstRowBackColor;
			for (int num = 1; num < cols.Count; num++)
			{
				ListViewItem.ListViewSubItem listViewSubItem = listViewItem.SubItems.Add((string)cols[num]);
				if (isFirstRow)
				{
					listViewSubItem.BackColor = firstRowBackColor;
				}
				else
				{
					listViewSubItem.BackColor = otherRowBackColor;
				}
				// Cells get an adjusted-value note only when both comparison lists are supplied.
				if (noAdjustedMarix == null || arrayRowNoAdjustShowFlag == null)
				{
					continue;
				}
				// The last column and any column past the end of noAdjustedMarix are left as they
				// are; with five columns, only cells 1 to 3 can be annotated.
				if (num >= cols.Count - 1 || num >= noAdjustedMarix.Count)
				{
					continue;
				}
				if ((string)cols[num] == "权重" || (string)noAdjustedMarix[num] == (string)cols[num])
				{
					continue;
				}
				listViewSubItem.Text = string.Concat((string)cols[num], "：调整值为", (string)noAdjustedMarix[num], "");
				// The flag list is read at the same index, so it needs a bool at every annotated
				// position.
				if ((bool)arrayRowNoAdjustShowFlag[num])
				{
					listViewSubItem.BackColor = Color.Red;
				}
			}
			listViewItem.Group = matrixGroup;
			listViewItem.Tag = dataType;
			// In WinForms, a small image list makes each row at least as tall as its images.
			listMatrix.SmallImageList = rowHeightImages;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ContainsName(string value)
		{
			// Linear scan with ordinal string equality; an empty expertIds always gives false.
			for (int num = 0; num < expertIds.Count; num++)
			{
				if ((string)expertIds[num] == value)
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildMatrixButtons()
		{
			matrixItems.Items.Clear();
			JudgeMatrixs judgeMatrixs;
			// Group mode takes matrices from the first enabled expert; with none enabled, the
			// strip stays empty after the message.
			if (groupDecision)
			{
				Expert expert = null;
				foreach (Expert item in ahpDoc.Experts)
				{
					if (item.Enable)
					{
						expert = item;
						break;
					}
				}
				if (expert == null)
				{
					MessageBox.Show(this, Application.ProductName, "请先点击表格", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				judgeMatrixs = expert.MatrixCalculate;
			}
			else
			{
				judgeMatrixs = resultMatrixs;
			}
			for (int num = 0; num < judgeMatrixs.Count; num++)
			{
				string name = ahpCtrl.GetElementName(judgeMatrixs[num].UpperShapeID);
				ButtonItem buttonItem = new ButtonItem();
				buttonItem.Name = "" + judgeMatrixs[num].UpperShapeID.ToString();
				buttonItem.Text = name;
				buttonItem.Click += MatrixButton_Click;
				buttonItem.AutoCheckOnClick = true;
				buttonItem.ButtonStyle = eButtonStyle.ImageAndText;
				buttonItem.OptionGroup = "";
				buttonItem.Tooltip = "";
				if (systemVersionFlag == 0)
				{
					buttonItem.HotTrackingStyle = eHotTrackingStyle.Color;
				}
				// The Tag keeps the boxed UpperShapeID that SelectMatrix unboxes as long, so its
				// type must stay long.
				buttonItem.Tag = judgeMatrixs[num].UpperShapeID;
				matrixItems.Items.Add(buttonItem);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildExpertButtons()
		{
			matrixExpertItems.Items.Clear();
			string name;
			if (aggregateType == AggregateType.MatrixAggregateAri || aggregateType == AggregateType.MatrixAggregateGeo)
			{
				if (cultureName == "Prority")
				{
					name = "有体系结构时的子叶节点权重";
				}
				else
				{
					name = "无体系结构时的子叶节点判断矩阵";
				}
			}
			else if (cultureName == "Prority")
			{
				name = "调整前矩阵";
			}
			else
			{
				name = "无体系结构时的子叶节点判断矩阵";
			}
			ButtonItem buttonItem = new ButtonItem();
			buttonItem.Name = "";
			buttonItem.Text = name;
			buttonItem.Click += MatrixExpertItem_Click;
			buttonItem.AutoCheckOnClick = true;
			buttonItem.ButtonStyle = eButtonStyle.ImageAndText;
			buttonItem.OptionGroup = "";
			buttonItem.Tooltip = "";
			if (systemVersionFlag == 0)
			{
				buttonItem.HotTrackingStyle = eHotTrackingStyle.Color;
			}
			// A null Tag makes SelectMatrix pass a null expert when this summary button is
			// checked.
			buttonItem.Tag = null;
			matrixExpertItems.Items.Add(buttonItem);
			for (int num = 0; num < ahpDoc.Experts.Count; num++)
			{
				Expert expert = (Expert)ahpDoc.Experts[num];
				if (!ContainsName(expert.ID))
				{
					continue;
				}
				double weight;
				// Equal shares are split over all enabled experts, not just listed ones: four
				// enabled give 0.25 each, and none enabled gives positive infinity from double
				// division.
				if (expert.Weight == -1.0 || averageExpertWeight)
				{
					int count = 0;
					for (int num2 = 0; num2 < ahpDoc.Experts.Count; num2++)
					{
						if (((Expert)ahpDoc.Experts[num2]).Enable)
						{
							count++;
						}
					}
					weight = 1.0 / count;
				}
				else
				{
					weight = expert.Weight;
				}
				name = string.Concat(expert.ID, "", weight.ToString(numberFormat), "");
				buttonItem = new ButtonItem();
				buttonItem.Name = "" + expert.ID;
				buttonItem.Text = name;
				buttonItem.Click += MatrixExpertItem_Click;
				buttonItem.AutoCheckOnClick = true;
				buttonItem.ButtonStyle = eButtonStyle.ImageAndText;
				buttonItem.OptionGroup = "";
				buttonItem.Tooltip = "";
				if (systemVersionFlag == 0)
				{
					buttonItem.HotTrackingStyle = eHotTrackingStyle.Color;
				}
				buttonItem.Tag = expert;
				matrixExpertItems.Items.Add(buttonItem);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetSystemVersionFlag()
		{
			// NT 6.0 or later returns 1, NT 5.1 to 5.x returns 0, and NT 5.0 or any other platform
			// returns -1.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
			{
				return 1;
			}
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				return -1;
			}
			if (Environment.OSVersion.Version.Major != 5)
			{
				return -1;
			}
			if (Environment.OSVersion.Version.Minor < 1)
			{
				return -1;
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MatrixButton_Click(object sender, EventArgs e)
		{
			SelectMatrix(sender as ButtonItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectMatrix(ButtonItem sender)
		{
			Expert expert = null;
			if (groupDecision)
			{
				// Takes the first checked expert button; outside group mode the expert stays null.
				for (int num = 0; num < matrixExpertItems.Items.Count; num++)
				{
					if ((matrixExpertItems.Items[num] as ButtonItem).Checked)
					{
						expert = (matrixExpertItems.Items[num] as ButtonItem).Tag as Expert;
						break;
					}
				}
			}
			// The selected ID is stored before ShowMatrix runs.
			selectedMatrixId = (long)sender.Tag;
			ShowMatrix(expert, (long)sender.Tag);
		}
	}
}
