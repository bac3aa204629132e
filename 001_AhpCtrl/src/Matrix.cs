using System;

using Netron.GraphLib;

using AhpCtrl.CalRelative;
using AhpCtrl.Pso;
using AhpCtrl.UndoRedo;

namespace AhpCtrl
{
	public enum AggregateAlgorithm
	{
		ResultWeightedGeoMean,
		ResultWeightedAriMean,
		MatrixWeightedGeoMean,
		MatrixWeightedAriMean
	}

	/// <summary>
	/// Used for aggregate algorithm
	/// </summary>
	public enum AggregateType
	{
		ResultAggregateAri,
		ResultAggregateGeo,
		MatrixAggregateAri,
		MatrixAggregateGeo,
		Single
	}

	/// <summary>
	/// Group calc pre process result
	/// </summary>
	public enum GroupCalcPreProcessResult
	{
		SelfFillAndAdjustMatrix,
		GlobalFillAndAdjustMatrix,
		AdjustMatrixOnly,
		SelfFillOnly,
		GlobalFillOnly,
		Failed,
	}
	/// <summary>
	/// Group calc pre process condition
	/// </summary>
	public enum GroupCalcPreProcessCondition
	{
		Continue,
		Failed,
		ToCheck,
	}

	/// <summary>
	/// Matrix fill mode
	/// </summary>
	public enum MatrixFillMode
	{
		NeedNotFill,
		NeedFill,
		NeedFillButCannot,
	}
}
