namespace AhpCtrl.CalRelative
{
	public enum MatrixAdjustAlgorithm
	{
		None,
		OptimalDirection,
		IntervalNumber,
		OptimalDirectionFailed
	}
}
