/*
 * Computes the overall weight of each bottom-level element of an analytic-hierarchy model,
 * starting from one top element and walking down a TreeView whose node Tags hold long shape IDs.
 * Each JudgeMatrix keyed by an upper shape ID holds the scales of its lower shapes and a weight
 * toward the goal. CalculateTheFinalResult seeds the top matrix's goal weight with 1.0, then
 * visits tree descendants breadth-wise. Each visited ID gets the sum of scale times goal weight
 * over every matrix that lists it as a lower shape. Intermediate IDs store that sum back into
 * their own matrix, and IDs without a matrix become ResultItem entries that are finally normalized
 * to sum to 1.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using OblaNex;

namespace AhpCtrl.CalRelative
{
	/// <summary>
	/// 层次分析法的判断矩阵类
	/// 以一个顶层元素为顶点，包括相关的底层元素集，
	/// 及每个元素影响的矩阵权重和判断矩阵
	/// </summary>
	public class JudgeMatrixs
	{
		ArrayList _itemJudgeMatrixStat;	//各判断矩阵
		long _UpperShapeID;				//顶层元素的ID
		TreeView _treeView;				//反映当前最底层的TreeView
		ArrayList _itemComprehensiveWeight;	//最终的权重值
		/// <summary>
		/// Filled instead of _itemComprehensiveWeight when CalculateTheFinalResult is called with
		/// isResultSensitive set, so two result sets can coexist.
		/// </summary>
		ArrayList _itemComprehensiveWeightSensitive;
		/// <summary>
		/// IDs treated as leaves by GetIndex, which visits them only after every non-leaf ID
		/// waiting in the work list.
		/// </summary>
		long[] _bottomItemIDs;			//底层元素的ID


		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="count">所构造的判断矩阵的数量</param>
		/// <param name="shapeID">顶层元素的ID</param>
		/// <param name="tv">反映当前最底层的TreeView</param>
		public JudgeMatrixs(int count,long shapeID,TreeView tv,long[] bottomItemIDs)
		{
			// count is only the initial capacity; matrices are added later through AddMatrix.
			_itemJudgeMatrixStat = new ArrayList(count);
			_UpperShapeID = shapeID;
			_treeView = tv;
			_itemComprehensiveWeight = new ArrayList();
			_itemComprehensiveWeightSensitive = new ArrayList();
			_bottomItemIDs = bottomItemIDs;
		}

		/// <summary>
		/// 返回顶层元素的ID
		/// </summary>
		public long TopShapeID
		{
			get {return _UpperShapeID;}
		}

		/// <summary>
		/// 属性：底层元素的ID
		/// </summary>
		public long[] BottomItemIDs
		{
			get {return _bottomItemIDs;}
		}
		/// <summary>
		/// 索引器：根据索引得到某判断矩阵
		/// </summary>
		public JudgeMatrix this[int index]
		{
			get
			{
				return (JudgeMatrix) _itemJudgeMatrixStat[index];
			}
		}
		/// <summary>
		/// 属性：判断矩阵的数量
		/// </summary>
		public int Count
		{
			get {return _itemJudgeMatrixStat.Count;}
		}
		/// <summary>
		/// 属性：返回判断矩阵集
		/// </summary>
		public ArrayList JudgementMatrixs
		{
			get {return _itemJudgeMatrixStat;}
		}
		/// <summary>
		/// 增加一个判断矩阵
		/// </summary>
		/// <param name="jm">判断矩阵</param>
		public void AddMatrix(JudgeMatrix jm)
		{
			_itemJudgeMatrixStat.Add(jm);	//增加一个判断矩阵

		}
		/// <summary>
		/// （只读）属性：最终的结果
		/// </summary>
		/// <remarks>其中的每个元素都是：索引0：ID ;索引1：权重值</remarks>
		public ArrayList FinalResults
		{
			get
			{
				return _itemComprehensiveWeight;
			}
		}
		/// <summary>
		/// （只读）属性：最终的结果
		/// </summary>
		/// <remarks>其中的每个元素都是：索引0：ID ;索引1：权重值</remarks>
		public ArrayList FinalResultsSensitive
		{
			get
			{
				return _itemComprehensiveWeightSensitive;
			}
		}
		/// <summary>
		/// 设置某元素所对应矩阵的目标权重
		/// </summary>
		/// <param name="e">元素的ID</param>
		/// <param name="l">当前权重</param>
		void GetItemMatrix(long e,double l)
		{
			// Every matrix with a matching upper ID is updated, not just the first.
			for(int i=0;i<this._itemJudgeMatrixStat.Count;i++) //对每一矩阵进行查找
			{
				if(e == ((JudgeMatrix)this._itemJudgeMatrixStat[i]).UpperShapeID) //如果找到
				{
					((JudgeMatrix)this._itemJudgeMatrixStat[i]).WeightinessToGoal = l; //得到某相关元素的权重
				}
			}
		}
		/// <summary>
		/// 得到某元素的上一级影响因素集
		/// </summary>
		/// <param name="shapeID">元素的ID</param>
		/// <param name="items">得到的上级元素集(ArrayList,索引值long)</param>
		public void AddInfluencingShapeIDs(long shapeID,ArrayList items)
		{
			if(items == null)
				return;

			// Adds the direct child nodes only, one tree level, skipping IDs already in items; a
			// null list or an unknown ID leaves items unchanged.
			TreeNode tn = GetTreeNodeByID(shapeID);	//根据节点ID得到树型节点

			if(tn == null)
				return;

			tn = tn.FirstNode;
			while(tn != null)
			{
				if(!ArrayListContains(items,(long)tn.Tag))	//如果元素尚未列入
					items.Add((long)tn.Tag);	//将此元素列入集合

				tn = tn.NextNode;
			}
		}
		/// <summary>
		/// 判断集合中是否已包含某ID
		/// </summary>
		bool ArrayListContains(ArrayList den, long j) 
		{
			for(int i = 0; i < den.Count; i++)
				if(j == (long)den[i])
					return true;
			return false;
		}
		/// <summary>
		/// 根据ID，返回树型结点
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		TreeNode GetTreeNodeByID(long id)
		{
			// Only the first root node and its subtree are searched.
			return ExchangeFind(_treeView.Nodes[0],id);
		}
		/// <summary>
		/// 交换法查找树型节点
		/// </summary>
		/// <param name="tn"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		TreeNode ExchangeFind(TreeNode tn,long id)
		{
			TreeNode te = null;
			if(tn == null)
				return null;
			// The unboxing cast requires every Tag to be a boxed long.
			if(id == (long)tn.Tag)
				return tn;
			tn = tn.FirstNode;
			while(tn != null)
			{
				// Depth-first, pre-order: the first match in a child's subtree ends the search.
				te = ExchangeFind(tn,id);
				if(te != null)
					return te;
				tn = tn.NextNode;
			}
			return null;
		}
		/// <summary>
		/// 进行最终权重值求解
		/// 
		/// </summary>
		public void CalculateTheFinalResult(bool isSpecialWeightOfMatrix = false, long specialUpperId = -1, List<ShapeIDWeightPair> lowerShapeIDWeightPairs = null, bool isResultSensitive = false)
		{
			int i = 0;
			int j = 0;
			JudgeMatrix jm = null;
			double[] dWeightinessScales = null;
			// dWeightinessScales keeps the original scales so the override below can be undone
			// after the calculation.
			if (lowerShapeIDWeightPairs != null)
				dWeightinessScales = new double[lowerShapeIDWeightPairs.Count];

			if (isSpecialWeightOfMatrix == true)
			{
				jm = GetMatrixByShapeID(specialUpperId);
				if (jm != null && lowerShapeIDWeightPairs != null)
				{
					for (i = 0; i < lowerShapeIDWeightPairs.Count; i++)
					{
						dWeightinessScales[i] = jm.GetWeightinessScaleByShapeID(lowerShapeIDWeightPairs[i].ShapeID);
						jm.SetWeightinessScaleByShapeID(lowerShapeIDWeightPairs[i].ShapeID, lowerShapeIDWeightPairs[i].Weight);
					}
				}
			}

			// The top element's matrix is the root of the weighting, so its goal weight is fixed
			// at 1.0 before anything else reads it.
			GetItemMatrix(_UpperShapeID, 1.0); //得到顶层元素影响的因素矩阵

			ArrayList els = new ArrayList();
			AddInfluencingShapeIDs(_UpperShapeID, els); //得到某元素的上一级影响因素集

			// With no children under the top node, the override is undone and the result lists are
			// left untouched.
			if (els.Count == 0)
			{
				if (isSpecialWeightOfMatrix == true)
				{
					jm = GetMatrixByShapeID(specialUpperId);
					if (jm != null && dWeightinessScales != null)
					{
						for (i = 0; i < dWeightinessScales.Length; i++)
						{
							jm.SetWeightinessScaleByShapeID(lowerShapeIDWeightPairs[i].ShapeID, dWeightinessScales[i]);
						}
					}
				}

				return;
			}

			JudgeMatrix jme = GetMatrixByShapeID(_UpperShapeID);

			ArrayList ale = new ArrayList();
			int iIndex = 0;
			long UpperID = 0;

			// Example: top T has matrix scales A=.6 and B=.4, matrix A has X=.5 and Y=.5, and
			// matrix B has X=.2 and Y=.8. A gets .6 and B gets .4, and both are written to their
			// matrices. X then gets .5*.6+.2*.4=.38 and Y gets .62, and these become results.
			while (els.Count > 0)
			{
				ale.Clear();
				StringBuilder sb = new StringBuilder();
				for (i = 0; i < els.Count; i++)
				{
					TreeNode tn = GetTreeNodeByID((long)els[i]);
					sb.Append(tn.Text + ";");
				}

				// Non-leaf IDs go first, so by the time a leaf is summed, the goal weights of
				// intermediate matrices above it have been set.
				iIndex = GetIndex(els);
				UpperID = (long)els[iIndex];

				for (j = 0; j < _itemJudgeMatrixStat.Count; j++)
				{
					JudgeMatrix jmTemp = (JudgeMatrix)_itemJudgeMatrixStat[j];

					if (GetContainUpperID(jmTemp, UpperID))
						ale.Add(jmTemp);
				}

				double wItem = 0;

				for (j = 0; j < ale.Count; j++)
				{
					if (((JudgeMatrix)ale[j]).WeightinessToGoal < 0)
					{
						// The warning does not stop the loop; a negative weight still enters the
						// sum.
						MessageBoxEx.Show("ItemMatrixWeightIsNegative");
					}
					wItem += ((JudgeMatrix)ale[j]).GetWeightinessScaleByShapeID(UpperID) * ((JudgeMatrix)ale[j]).WeightinessToGoal;
				}

				// An ID that owns a matrix is intermediate: its sum becomes that matrix's goal
				// weight and is not reported as a result.
				if (false == GetExistItemCompWeight(UpperID, wItem))
				{
					ResultItem ri = new ResultItem(UpperID, wItem);
					if (isResultSensitive)
						_itemComprehensiveWeightSensitive.Add(ri);
					else
						_itemComprehensiveWeight.Add(ri);
				}

				els.RemoveAt(iIndex);

				// Children of the visited ID join the work list, which is how the walk moves down
				// one level at a time.
				AddInfluencingShapeIDs(UpperID, els); //得到某元素的上一级影响因素集
			}

			// The original scales are put back, so the override affects only this calculation.
			if (isSpecialWeightOfMatrix == true)
			{
				jm = GetMatrixByShapeID(specialUpperId);
				if (jm != null && dWeightinessScales != null)
				{
					for (i = 0; i < dWeightinessScales.Length; i++)
					{
						jm.SetWeightinessScaleByShapeID(lowerShapeIDWeightPairs[i].ShapeID, dWeightinessScales[i]);
					}
				}
			}

			// Neither result list is cleared here, so items from earlier calls remain and are part
			// of this sum. A sum of zero yields NaN or infinity values.
			double dSum = 0;
			if (isResultSensitive)
			{
				for (i = 0; i < _itemComprehensiveWeightSensitive.Count; i++)
				{
					dSum += ((ResultItem)_itemComprehensiveWeightSensitive[i]).Value;
				}

				for (i = 0; i < _itemComprehensiveWeightSensitive.Count; i++)
				{
					((ResultItem)_itemComprehensiveWeightSensitive[i]).Value = ((ResultItem)_itemComprehensiveWeightSensitive[i]).Value / dSum;
				}
			}
			else
			{
				for (i = 0; i < _itemComprehensiveWeight.Count; i++)
				{
					dSum += ((ResultItem)_itemComprehensiveWeight[i]).Value;
				}

				for (i = 0; i < _itemComprehensiveWeight.Count; i++)
				{
					((ResultItem)_itemComprehensiveWeight[i]).Value = ((ResultItem)_itemComprehensiveWeight[i]).Value / dSum;
				}
			}
		}

		/// <summary>
		/// Returns the index of the first ID not found in _bottomItemIDs, or 0 when every ID is a
		/// bottom item.
		/// </summary>
		int GetIndex(ArrayList alesTemp)
		{
			long lShapeID = 0;
			int i = 0;
			int j = 0;

			for (i = 0; i < alesTemp.Count; i++)
			{
				lShapeID = (long)alesTemp[i];
				for (j = 0; j < _bottomItemIDs.Length; j++)
				{
					if (lShapeID == _bottomItemIDs[j])
						break;
				}

				if (j >= _bottomItemIDs.Length)
					return i;
			}

			return 0;
		}

		/// <summary>
		/// Returns true when the ID owns a matrix, and stores dValue as the goal weight of the
		/// first such matrix.
		/// </summary>
		bool GetExistItemCompWeight(long lShapeID, double dValue)
		{
			int i = 0;

			for (i = 0; i < _itemJudgeMatrixStat.Count; i++)
			{
				if (lShapeID == ((JudgeMatrix)_itemJudgeMatrixStat[i]).UpperShapeID)
				{
					((JudgeMatrix)_itemJudgeMatrixStat[i]).WeightinessToGoal = dValue;

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// True when lUpperID is among the lower shapes of jmTemp, which means jmTemp contributes
		/// to that ID's weight.
		/// </summary>
		bool GetContainUpperID(JudgeMatrix jmTemp, long lUpperID)
		{
			int i = 0;

			for (i = 0; i < jmTemp.LowerShapeCount; i++)
			{
				if (lUpperID == jmTemp.GetLowerShapeIDByIndex(i))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// First matrix whose upper ID matches, or null if none does.
		/// </summary>
		public JudgeMatrix GetMatrixByShapeID(long shapeID)
		{
			int i = 0;

			for (i = 0; i < _itemJudgeMatrixStat.Count; i++)
			{
				if (shapeID == ((JudgeMatrix)_itemJudgeMatrixStat[i]).UpperShapeID)
				{
					return (JudgeMatrix)_itemJudgeMatrixStat[i];
				}
			}
			return null;
		}
	}
}
