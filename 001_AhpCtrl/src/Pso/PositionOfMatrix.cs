namespace AhpCtrl.Pso
{
    /// <summary>
    /// 判断矩阵中元素的位置
    /// </summary>
    public class PositionOfMatrix
    {
        public int Row;
        public int Column;
    }
}
