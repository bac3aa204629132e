namespace AhpCtrl.Pso
{
    /// <summary>
    /// 调整或填充判断矩阵时评价函数所需的数据
    /// </summary>
    public class PsoAhpAdjustFillData
    {
        public double[][] MatrixData;
        public int InnerPrecision;
        public double InnerPsoC1;
        public double InnerPsoC2;
        public PositionOfMatrix[] Position;
        public int DimenseMatrix;
        public int DimenseOptimize;
    }
}
