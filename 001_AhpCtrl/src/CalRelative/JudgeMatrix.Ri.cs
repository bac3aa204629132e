using System;
using System.IO;

namespace AhpCtrl.CalRelative
{
    public partial class JudgeMatrix
    {
        private static Ri shippedRi;

        /// <summary>
        /// 随 AhpCtrl 发布的随机一致性RI表(程序目录下的 Ri.xml，与 AhpCtrl.dll 同在)，未给出RI表的判断矩阵使用它
        /// </summary>
        public static Ri ShippedRi
        {
            get
            {
                if (shippedRi == null)
                {
                    Ri ri = new Ri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ri.xml"));
                    ri.LoadRis();
                    shippedRi = ri;
                }
                return shippedRi;
            }
        }

        /// <summary>
        /// 按阶数取随机一致性指标RI(RI表中的值)；无效时返回-1
        /// </summary>
        /// <param name="n">矩阵阶数</param>
        public double GetRandomConsistenceIndexByOrder(int n)
        {
            if (n < 1 || n > this._RI.ArrayRi.Length)
            {
                return -1;
            }
            return this._RI.GetRiByNFromMem(n);
        }
    }
}
