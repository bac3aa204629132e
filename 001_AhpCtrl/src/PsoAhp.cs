/*
 * Offers four static calculations that pass their arguments unchanged to
 * HmEOt1DGDO6C2PjfAb.KIB51m8ZAcltfQjfiX and return its double result. InitializeType runs once
 * before the type is first used. Each new instance runs InitializeInstance and then
 * OnjuYXnYiO78GdX9rR.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MatrixInputCtrls;
using System.Runtime.CompilerServices;

public partial class psoahp
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double ahp_calc_em(int dimense, double[] matrix, double[] weights)
	{
		// Nothing here checks dimense against the array lengths.
		return HmEOt1DGDO6C2PjfAb.KIB51m8ZAcltfQjfiX.x3sKBNET8(dimense, matrix, weights);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double ahp_ci(int dimense, double[] matrix, double[] weights, int precision, double pso_c1, double pso_c2)
	{
		// Takes the same arguments as ahp_calc_em, with precision and the two pso coefficients
		// added.
		return HmEOt1DGDO6C2PjfAb.KIB51m8ZAcltfQjfiX.yoE4uKPQq(dimense, matrix, weights, precision, pso_c1, pso_c2);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double ahp_adjust(int dimense, double[] matrix_in, double val_max, double val_min, double[] weights, int precision, int scale_type, int is_optim_min_change,double pso_c1,double pso_c2,double break_condition,int using_pso_calc_ci)
	{
		// The twelve arguments are passed by position, so this order must match the callee's.
		return HmEOt1DGDO6C2PjfAb.KIB51m8ZAcltfQjfiX.Q22w1AtHU(dimense, matrix_in, val_max, val_min, weights, precision, scale_type, is_optim_min_change, pso_c1, pso_c2,break_condition,using_pso_calc_ci);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double ahp_fill(int dimense, double[] matrix_in, double val_max, double val_min,  double[] weights, int precision, double pso_c1, double pso_c2, double break_condition, int using_pso_calc_ci)
	{
		// Takes ahp_adjust's arguments without scale_type and is_optim_min_change.
		return HmEOt1DGDO6C2PjfAb.KIB51m8ZAcltfQjfiX.tFYPIq6Zy(dimense, matrix_in, val_max, val_min, weights, precision, pso_c1, pso_c2, break_condition, using_pso_calc_ci);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public psoahp()
	{
		InitializeInstance();
		OnjuYXnYiO78GdX9rR(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static psoahp()
	{
		// Calls the same target as ModuleInitializer.Initialize, so that target can run more than
		// once.
		InitializeType();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool AlwaysTrue()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool AlwaysFalse()
	{
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeInstance()
	{
		MS2DMXW11laWNg0rvN.TH718SvugAgKWK60lt.an4I79xztcyVs();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeType()
	{
		hggyA95wKvYJnCQidN.OxvcDH0ZJHwueQIlGW.kLjw4iIsCLsZtxc4lksN0j();
	}
}
