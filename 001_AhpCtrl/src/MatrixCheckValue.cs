namespace AhpCtrl
{
	/// <summary>
	/// 存储判别矩阵所有判别的流程上参数
	/// </summary>
	public class MatrixCheckValue
	{
	}
}
