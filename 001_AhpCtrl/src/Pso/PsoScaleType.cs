namespace AhpCtrl.Pso
{
	public enum PsoScaleType
	{
		Complementation,
		Reciprocal,
		EqualsNotOne,
		Difference
	}
}
